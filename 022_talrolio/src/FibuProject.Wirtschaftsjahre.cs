namespace talrolio
{
    using System;
    using System.Runtime.InteropServices;
    using WeldeVia.Definitions;
    using WeldeVia.Definitions.Fibu;

    public partial class FibuProject
    {
        /// <summary>
        /// Öffnet die Fibu des Mandanten für das Jahr vj (0: das Jahr, in dem das Programm arbeitet);
        /// false, wenn er keine hat (die Bibliothek gibt dann das abstrakte Projekt aus).
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool LoadMandant(IMandant mandant, int prj, int vj)
        {
            this.__Destroy();
            this.m_pCurrent = null;
            if (mandant == null)
            {
                return false;
            }
            TMandant* pMandant = Module1.GetMandant(mandant.MandantNr);
            this.m_pProject = Module1.TFibuProject_Open(pMandant, vj);
            if (this.m_pProject == null)
            {
                Native.Store.Free(pMandant);
                return false;
            }
            TObject_IncRefCount((RTwelfth.TObject*)this.m_pProject);
            GC.KeepAlive(this);
            return true;
        }

        protected unsafe int GetAnzahlWJ()
        {
            int result = 0;
            var pProject = this.m_pProject;
            if (null != pProject)
            {
                result = Module1.TFibuProject_GetAnzahlWJ(pProject);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Das aktuelle Wirtschaftsjahr (Index aus GetAktuellesWJ), beim ersten Aufruf angelegt
        /// und dann behalten; null, wenn es keins gibt.
        /// </summary>
        protected Wirtschaftsjahr GetCurrent()
        {
            if (this.m_pCurrent == null)
            {
                this.m_pCurrent = (Wirtschaftsjahr)this.GetWJAt(this.GetAktuellesWJ());
            }
            return this.m_pCurrent;
        }

        /// <summary>Das Wirtschaftsjahr an der Stelle pos (0 = erstes); null außerhalb.</summary>
        public virtual unsafe IWirtschaftsjahr GetWJAt(int pos)
        {
            Wirtschaftsjahr result = null;
            var pProject = this.m_pProject;
            if (null != pProject)
            {
                TFibuWJ* pWJ = Module1.TFibuProject_GetWJ(pProject, pos);
                if (null != pWJ)
                {
                    result = new Wirtschaftsjahr(pWJ);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        protected unsafe IBuchung GetBuchung(Guid buchungsId)
        {
            Buchung result = null;
            var pProject = this.m_pProject;
            if (null != pProject)
            {
                FibuBelegI* pBeleg = Module1.TFibuProject_GetBuchung(pProject, buchungsId);
                if (null != pBeleg)
                {
                    result = new Buchung(pBeleg);
                }
            }
            GC.KeepAlive(this);
            return result;
        }
    }
}
