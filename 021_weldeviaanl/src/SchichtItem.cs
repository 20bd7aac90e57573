/*
 * Holds one ISchichtItem entry as plain managed values: a start date, an optional end date, a
 * usage kind and a rate, each exposed read-only. No native object is held, so the private Dispose
 * has nothing to release and disposal reduces to the base class cleanup.
 */
using System;

using ANL;
using WeldeVia.Definitions.Anl;

namespace weldeviaanl
{
    public partial class SchichtItem : weldevia.DorrinexConnectObject, WeldeVia.Definitions.Anl.ISchichtItem
    {
        private System.DateTime _von;
        /// <summary>
        /// May be null, so callers of Bis must check HasValue before reading the date.
        /// </summary>
        private System.Nullable<System.DateTime> _bis;
        private WeldeVia.Definitions.Anl.SchichtNutzungArt _schichtNutzungArt;
        /// <summary>
        /// Rate that the Satz property returns.
        /// </summary>
        double m_dSatz;


        private void Dispose(bool bDisposing, bool bCalledFromFinalizer)
        {
        }

        virtual public System.DateTime Von
        {
            get
            {
                return _von;
            }
        }

        virtual public System.Nullable<System.DateTime> Bis
        {
            get
            {
                return _bis;
            }
        }

        virtual public WeldeVia.Definitions.Anl.SchichtNutzungArt Nutzung
        {
            get
            {
                return _schichtNutzungArt;
            }
        }

        virtual public double Satz
        {
            get
            {
                return m_dSatz;
            }
        }


        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        override protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Both branches finish with the base Dispose in a finally block, passing the matching
            // disposing flag.
            if (disposing)
            {
                try
                {
                    this.Dispose(true, false);
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.Dispose(false, true);
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
