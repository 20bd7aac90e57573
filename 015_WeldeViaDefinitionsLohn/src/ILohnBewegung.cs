using System;

namespace WeldeVia.Definitions.Lohn
{
    /// <summary>
    /// One wage movement of a month (GetLohnBewegungen). No caller reads a member yet.
    /// </summary>
    public interface ILohnBewegung : IDisposable
    {
    }
}
