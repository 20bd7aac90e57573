using System.Runtime.CompilerServices;

// ERechnungHelper and OneClickShoppingFaktura are internal; the tests call them as their host would.
[assembly: InternalsVisibleTo("Dorrinex.Tests")]
