/*
 * Internal subclass of Bankverbindung that adds no members.
 */
using WeldeVia.Definitions;

namespace weldevia
{
    internal class BankverbindungsEx:Bankverbindung
    {
    }
}
