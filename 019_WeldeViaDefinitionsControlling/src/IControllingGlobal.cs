/*
 * Adds indexed access to model cost circles, counted by AnzahlModellKostkreise, to the global
 * factory.
 */
using System;

namespace WeldeVia.Definitions.Controlling
{
    public interface IControllingGlobal : IGlobalProjectDataFactory, IDisposable
    {
        IKostkreis GetModellKostkreisAt(Int32 index);
        Int32 AnzahlModellKostkreise
        {
            get;
        }
    }
}
