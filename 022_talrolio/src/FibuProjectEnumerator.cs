/*
 * Enumerates a project's fiscal years by index. Enumeration starts at position -1, before the
 * first year; MoveNext checks against AnzahlWJ on every call, and Current fetches the year through
 * GetWJAt.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;

namespace talrolio
{
    public class FibuProjectEnumerator : IEnumerator
    {
        private int m_CurrentPos;
        private FibuProject _fibuProject;

        public FibuProjectEnumerator(FibuProject fibuProject)
        {
            this._fibuProject = fibuProject;
            this.m_CurrentPos = -1;
        }

        public virtual object Current
        {
            get
            {
                IWirtschaftsjahr wjAt = this._fibuProject.GetWJAt(this.m_CurrentPos);
                GC.KeepAlive(this);
                return wjAt;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool MoveNext()
        {
            // The position advances before the bounds check. With AnzahlWJ 2, calls return true at
            // 0 and 1 and false at 2; further calls keep incrementing and stay false.
            int nextPos = this.m_CurrentPos + 1;
            this.m_CurrentPos = nextPos;
            if (0 <= nextPos && this.m_CurrentPos < this._fibuProject.AnzahlWJ)
            {
                GC.KeepAlive(this);
                return true;
            }
            return false;
        }

        public virtual void Reset()
        {
            this.m_CurrentPos = -1;
        }
    }
}
