/*
 * Contract for disposable global project data that only reports whether it is abstract.
 */
using System;

namespace WeldeVia.Definitions
{
    public interface IGlobalProjectDataFactory : IDisposable
    {
        bool IsAbstract
        {
            get;
        }
    }
}
