/*
 * Models one evaluation row and the enumerator that walks the rows of an Auswertung.
 * AuswertungsZeile owns a managed list of EinzelWert entries. The list is created in the
 * constructor and exposed through Werte. Its dispose path runs its own cleanup hooks before
 * handing off to the DorrinexConnectObject base. AuswertungEnumerator keeps only a position, the
 * current row and the Auswertung it was given. It reads Zeilen.Count and the indexed row afresh on
 * every MoveNext. It holds no native resources, so its dispose hooks release nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using weldevia;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Controlling;

namespace weldeviacontrolling
{
    public class AuswertungsZeile : DorrinexConnectObject, IAuswertungsZeile
    {
        private List<EinzelWert> _werte;

        public AuswertungsZeile()
        {
            // disposeIt stays true unless the body completes, so an exception while allocating the
            // list still routes through Dispose(true) and the base class cleanup.
            bool disposeIt = true;
            try
            {
                _werte = new List<EinzelWert>();
                disposeIt = false;
            }
            finally
            {
                if (disposeIt) Dispose(true);
            }
        }
        private void DestroyManaged()
        {
            DestroyUnmanaged();
        }
        private void DestroyUnmanaged()
        {
        }

        public virtual List<EinzelWert> Werte
        {
            get
            {
                return _werte;
            }
        }
        /// <summary>
        /// Both branches run this class's cleanup inside try and call the base Dispose with the
        /// same flag in finally, so the base cleanup runs even if the local step throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyManaged();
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
                    DestroyUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    internal class AuswertungEnumerator : IEnumerator<IAuswertungsZeile>
    {
        /// <summary>
        /// Starts at -1 so the first MoveNext lands on index 0.
        /// </summary>
        private int m_CurrentPos;
        private IAuswertungsZeile _current;
        private Auswertung _auswertung;

        public AuswertungEnumerator(Auswertung auswertung)
        {
            _auswertung = auswertung;
            m_CurrentPos = -1;
            _current = null;
        }
        private void DestroyManaged()
        {
        }
        private void DestroyUnmanaged()
        {
        }

        public virtual IAuswertungsZeile Current
        {
            get
            {
                return _current;
            }
        }

        object IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public virtual bool MoveNext()
        {
            // The position is incremented before the bound check. With 3 rows, calls see positions
            // 0, 1 and 2, then 3 fails the check, sets _current to null and returns false. The
            // result is taken from _current rather than the index, so a null entry inside Zeilen
            // also ends the walk.
            if (++m_CurrentPos < _auswertung.Zeilen.Count)
                _current = _auswertung.Zeilen[m_CurrentPos];
            else
                _current = null;
            return _current != null;
        }
        /// <summary>
        /// Only rewinds the position; Current keeps its last value until the next MoveNext.
        /// </summary>
        public virtual void Reset()
        {
            m_CurrentPos = -1;
        }

        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyManaged();
                }
                finally
                {
                }
            }
            else
            {
                try
                {
                    DestroyUnmanaged();
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Runs Dispose(true), whose hooks are empty here, then asks the GC to skip finalization;
        /// KeepAlive keeps this instance reachable until the call returns.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
