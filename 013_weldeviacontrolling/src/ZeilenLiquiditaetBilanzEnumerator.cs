/*
 * Steps through the rows of a ZeilenLiquiditaetBilanz by index, asking the collection for each row
 * with GetAt. The walk ends at the first null that GetAt returns, so the collection decides where
 * the sequence stops. The enumerator keeps only a position, the last row and the collection
 * reference. Its dispose hooks release nothing.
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
    internal class ZeilenLiquiditaetBilanzEnumerator : IEnumerator<IZeile>
    {
        /// <summary>
        /// -1 before the first MoveNext, so the first lookup is at index 0.
        /// </summary>
        private int m_CurrentPos;
        private IZeile _current;
        private ZeilenLiquiditaetBilanz _ZeilenLiquiditaetBilanz;

        public ZeilenLiquiditaetBilanzEnumerator(ZeilenLiquiditaetBilanz ZeilenLiquiditaetBilanz)
        {
            _ZeilenLiquiditaetBilanz = ZeilenLiquiditaetBilanz;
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
            // The position is incremented before the lookup. If GetAt returns rows for 0 to 3 and
            // null at 4, the fifth call returns false.
            IZeile tmp_ = _ZeilenLiquiditaetBilanz.GetAt(++m_CurrentPos);
            _current = tmp_;
            return tmp_ != null;
        }
        /// <summary>
        /// Only rewinds the position; Current keeps its previous row until the next MoveNext.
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
        /// Runs the empty dispose hooks and removes this object from finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
