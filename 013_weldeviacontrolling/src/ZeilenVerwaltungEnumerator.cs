/*
 * Walks the rows of a ZeilenVerwaltung by index, fetching each through GetAt. The sequence ends at
 * the first null GetAt returns, so its length is whatever the ZeilenVerwaltung reports. The
 * enumerator keeps only a position, the current row and the ZeilenVerwaltung reference, and its
 * dispose hooks release nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Controlling;

namespace weldeviacontrolling
{
    internal class ZeilenVerwaltungEnumerator : IEnumerator<IZeile>
    {
        /// <summary>
        /// -1 until the first MoveNext, which then requests index 0.
        /// </summary>
        private int m_CurrentPos;
        private IZeile _current;
        private ZeilenVerwaltung _zeilenverwaltung;

        public ZeilenVerwaltungEnumerator(ZeilenVerwaltung zeilenverwaltung)
        {
            _zeilenverwaltung = zeilenverwaltung;
            m_CurrentPos = -1;
            _current = null;
        }
        private void DestroyManaged()
        {
        }
        private void DestroyUnmanaged()
        {
        }

        public virtual IZeile Current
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
            // The index is advanced before GetAt. With three rows, calls fetch indices 0, 1 and 2
            // and return true; the fourth gets null at index 3 and returns false.
            IZeile tmp_ = _zeilenverwaltung.GetAt(++m_CurrentPos);
            _current = tmp_;
            return tmp_ != null;
        }
        /// <summary>
        /// Rewinds only the index; Current still holds the last row until MoveNext runs.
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
        /// Runs the empty Dispose(true) and removes this instance from the finalization queue.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
