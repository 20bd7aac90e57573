/*
 * Wraps a native location record, exposing its number and an optional parent location number.
 * Unlike the other wrappers here, the constructor takes no hold of its own. The accessors read
 * through the base class pointer m_pTAnlObject, cast to TAnlStandort*. Dispose releases
 * m_pTSandort if it is set and then disposes the base class.
 */
using System;
using ANL;
using Dorrinex.BusinessModel.Anl.AnlConnect;

namespace Dorrinex.Cli.Anl
{
    public class CliAnlStandort : CliAnlObject, IAnlStandort
    {
        /// <summary>
        /// Released by Free and ErrFinalize when non-null; the accessors below read m_pTAnlObject
        /// instead.
        /// </summary>
        private unsafe TAnlStandort* m_pTSandort = null;

        public unsafe CliAnlStandort(AnlConnection connection, TAnlStandort* pTStandort)
            : base(connection, (TAnlObject*)pTStandort)
        {
        }

        private unsafe void Free()
        {
            if (m_pTSandort != null)
                TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTSandort);
            m_pTSandort = null;
        }

        private unsafe void ErrFinalize()
        {
            if (m_pTSandort != null)
                TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTSandort);
            m_pTSandort = null;
        }

        #region properties

        public virtual unsafe ulong Nummer
        {
            get
            {
                // The native uint widens to ulong without loss.
                uint r = MyExportedFunctions.AnlStandortGetNummer((TAnlStandort*)m_pTAnlObject);
                GC.KeepAlive(this);
                return r;
            }
        }

        public virtual unsafe ulong? ParentStandort
        {
            get
            {
                uint lStandortNummer;
                ulong? result = null;

                lStandortNummer = MyExportedFunctions.AnlStandortGetParent((TAnlStandort*)m_pTAnlObject);
                // A native 0 means no parent and is returned as null; any positive number, such as
                // 17, is returned as 17.
                if (lStandortNummer > 0)
                    result = (ulong)lStandortNummer;
                GC.KeepAlive(this);
                return result;
            }
        }

        public virtual unsafe void SetParentStandort(ulong? standort)
        {
            RequireUpdateMode();

            // null is sent as 0, which the getter reads back as null. In an unchecked context a
            // number above 4294967295 keeps only its low 32 bits.
            uint lStandortNummer = (uint)(standort ?? 0);

            MyExportedFunctions.AnlStandortSetParent((TAnlStandort*)m_pTAnlObject, lStandortNummer);
            GC.KeepAlive(this);
        }
        #endregion

        #region IDisposable Member

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            // Releases m_pTSandort first; finally guarantees base.Dispose even if the release
            // throws.
            if (disposing)
            {
                try
                {
                    Free();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                    ErrFinalize();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #endregion
    }
}
