/*
 * Stands for the beta-feature query on this platform. The query throws NotImplementedException for
 * every feature, client number and office flag.
 */
using System;
using WeldeVia.Definitions;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace weldevia
{
    public class DorrinexBetaFeatures : DorrinexConnectObject, IBetaFeatures
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IstFreigeschaltet(KnownBetaFeatures betaFeature, uint mandantNr, [MarshalAs(UnmanagedType.U1)] bool isKanzlei)
        {
            throw new NotImplementedException("Not implemented, yet only used by Akte implementations.");
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The empty try block makes base.Dispose(true) run in finally before the method
            // returns. When not disposing, base.Dispose(false) runs instead, so the base gets
            // exactly one call either way.
            if (disposing)
            {
                try
                {
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
    }
}
