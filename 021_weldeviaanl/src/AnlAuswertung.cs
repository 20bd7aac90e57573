/*
 * Wraps an evaluation over native report objects in three classes. AnlAuswertungEbene pairs a
 * PositionsArt with an additional integer id. AnlAuswertung holds the native analyzer and
 * report-description pointers, the evaluation parameters and the root position. AnlAfAVorschau
 * derives from AnlAuswertung and passes its project, Wj and parameter arguments straight to that
 * constructor. Disposal runs down the hierarchy: each override does its own cleanup inside a try
 * and calls base.Dispose in the finally, so the base cleanup still runs if the derived step
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Diagnostics.CodeAnalysis;
using WeldeVia.Definitions.Anl;
using weldevia;
using WeldeVia.Definitions;

namespace weldeviaanl
{
    /// <summary>
    /// Both fields are public and are also exposed through read-write properties, so a value set
    /// either way is seen through the other.
    /// </summary>
    public class AnlAuswertungEbene : IDisposable
    {
        public PositionsArt _art;
        public Int32 _zusatzID;

        public AnlAuswertungEbene(PositionsArt posArt,
                                  Int32 nZusatzID)
        {
            _art = posArt;
            _zusatzID = nZusatzID;
        }

        private void InnerDispose()
        {
        }

        public PositionsArt Art
        {
            get
            {
                return _art;
            }

            set
            {
                _art = value;
            }
        }

        public Int32 ZusatzID
        {
            get
            {
                return _zusatzID;
            }

            set
            {
                _zusatzID = value;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                InnerDispose();
            }
        }

        /// <summary>
        /// Dispose(true) reaches InnerDispose, whose body is empty, so this call only has the
        /// effect of SuppressFinalize.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    } // AnlAuswertungEbene

    public unsafe partial class AnlAuswertung : DorrinexConnectObject,
                                                IAnlAuswertung
    {
        private void DisposeManaged()
        {
            InnerDispose();
        }

        /// <summary>
        /// The disposing path goes through DisposeManaged and the finalizer path calls InnerDispose
        /// directly, so both reach InnerDispose. The finally blocks make base.Dispose run with the
        /// same flag even if that call throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if ((disposing))
            {
                try {
                    DisposeManaged();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else
            {
                try {
                    InnerDispose();
                } finally {
                    base.Dispose(false);
                }
            }
        }

        protected WeldeVia.Definitions.Anl.AuswertungsParameter _parameter;
        protected bool m_bOwnReportDescription;
        protected ANL.TAnlReportDescription* m_pReportDescription;

        /// <summary>
        /// Read through WurzelPosition as its interface type; the shown class offers no public
        /// setter for it.
        /// </summary>
        protected AuswPosition _wurzelPosition;

        public virtual WeldeVia.Definitions.Anl.IAuswPosition WurzelPosition
        {
            get
            {
                return _wurzelPosition;
            }
        }

        protected ANL.TAnlWeldeViaRepAnalyzer* m_pAnalyzer;
        protected IList<UInt64> _fibuKontenOhneTaxonomie;
    } // AnlAuswertung

    public unsafe class AnlAfAVorschau : AnlAuswertung,
                                         IAnlAfAVorschau
    {
        /// <summary>
        /// All three arguments go unchanged to the AnlAuswertung constructor, and the body adds
        /// nothing.
        /// </summary>
        public AnlAfAVorschau(TAnlProjectImp* pTAnlProject,
                              ANL.TAnlWj* pTAnlWj,
                              AuswertungsParameter parameter)
            : base(pTAnlProject, pTAnlWj, parameter)
        {
        }

        private void DisposeManaged()
        {
        }

        /// <summary>
        /// DisposeManaged and Class_Destructor are empty here, so both paths only hand on to
        /// AnlAuswertung.Dispose with the same flag.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if ((disposing))
            {
                try {
                    DisposeManaged();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else
            {
                try {
                    Class_Destructor();
                } finally {
                    base.Dispose(false);
                }
            }
        }

        private void Class_Destructor()
        {
        }
    }
}
