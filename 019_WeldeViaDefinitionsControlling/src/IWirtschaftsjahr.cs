/*
 * A business year with fixed Beginn and Ende, a current period and a plan-year flag. IsBebucht is
 * asked per cost circle. The type is disposable.
 */
using System;

namespace WeldeVia.Definitions.Controlling
{
    public interface IWirtschaftsjahr : IDisposable
    {
        /// <summary>
        /// Beginn des Wirtschaftsjahres
        /// </summary>
        DateTime Beginn
        {
            get;
        }

        /// <summary>
        /// Ende des Wirtschaftsjahres
        /// </summary>
        DateTime Ende
        {
            get;
        }

        Int32 AktuellePeriode
        {
            get;
        }

        Boolean Planjahr
        {
            get;
        }

        Boolean IsBebucht(IKostkreis kostkreis);
    }
}
