/*
 * Wraps a native project object behind the IFibuProject interface and exposes its fiscal years,
 * booking import, open items, open-item rings and document management. m_pProject is the native
 * pointer read by GetAktuellesWJ, GetFibuDokumentVerwaltung and __Destroy; it starts null, and
 * each of these checks for null before use. Enumerating fiscal years goes through
 * FibuProjectEnumerator, which asks this object for the count and for each year by index. Dispose
 * passes m_pProject to TObject_Destroy once, nulls it, then lets the base class finish.
 */
namespace talrolio
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using WeldeVia.Definitions;
    using WeldeVia.Definitions.Fibu;

    using weldevia;

    public partial class FibuProject : DorrinexConnectObject, IFibuProject
    {
        protected unsafe TFibuProjectImp* m_pProject;
        /// <summary>
        /// Current fiscal year wrapper; the constructor sets it to null.
        /// </summary>
        protected Wirtschaftsjahr m_pCurrent;

        /// <summary>
        /// The index of the fiscal year the native project has as its current one; -1 if none.
        /// </summary>
        protected unsafe int GetAktuellesWJ()
        {
            // With no native project attached this returns 0 without calling into native code.
            // GC.KeepAlive keeps the wrapper reachable until the native call has returned, so a
            // finalizer cannot release m_pProject while the call still uses it.
            int result = null == this.m_pProject ? 0 : Module1.TFibuProject_GetAktuellesWJ(this.m_pProject);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe FibuProject()
        {
            // Turns true only after both fields are nulled. If the constructor throws first, the
            // finally block disposes the base object.
            bool disposing = false;
            try
            {
                this.m_pCurrent = null;
                this.m_pProject = null;
                disposing = true;
            }
            finally
            {
                if (!disposing)
                {
                    base.Dispose(true);
                }
            }
        }

        unsafe void __Destroy()
        {
            // The pointer goes to TObject_Destroy once, and the field is then nulled. A repeated
            // dispose or a later finalizer call finds null and does nothing.
            var pTheObject = this.m_pProject;
            if (null != pTheObject)
            {
                TObject_Destroy((RTwelfth.TObject*)pTheObject);
            }
            this.m_pProject = null;
        }

        void __Dispose()
        {
            this.__Destroy();
        }

        virtual public string ProjektName
        {
            get
            {
                return "Fibu";
            }
        }

        virtual public string ProjektKuerzel
        {
            get
            {
                return "Fibu";
            }
        }

        virtual public ProjektSachgebiet ProjectID
        {
            get
            {
                return ProjektSachgebiet.Fibu;
            }
        }

        /// <summary>
        /// This project type always reports 0.
        /// </summary>
        virtual public int Veranlagungsjahr
        {
            get
            {
                return 0;
            }
        }

        virtual public IWirtschaftsjahr AktuellesWJ
        {
            get
            {
                return this.GetCurrent();
            }
        }

        virtual public int AnzahlWJ
        {
            get
            {
                return this.GetAnzahlWJ();
            }
        }

        virtual public IBuchungsImport GetBuchungsImport()
        {
            return new Buchungsimport();
        }

        virtual public unsafe IOPs GetOPs()
        {
            // When there is no current fiscal year, OPs is built with a null native pointer;
            // otherwise it receives that year's TFibuWJ pointer. GetCurrent is evaluated twice
            // here.
            return new OPs(this.GetCurrent() == null ? null : this.GetCurrent().GetTFibuWJ());
        }

        virtual public IOPRinge GetOPRinge()
        {
            return new OPRinge(this);
        }

        virtual public bool IsAbstract
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        virtual public IEnumerator GetEnumerator()
        {
            return new FibuProjectEnumerator(this);
        }

        virtual public unsafe IFibuDokumentVerwaltung GetFibuDokumentVerwaltung()
        {
            TMandant* pMandant;
            var pProject = this.m_pProject;
            if (null != pProject)
            {
                // The TMandant pointer is read from a fixed byte offset inside the native project.
                // Null is returned if either the project pointer or this stored TMandant pointer
                // is null.
                pMandant = *(TMandant**)((byte*)pProject + 36);
                if (null != pMandant)
                {
                    GC.KeepAlive(this);
                    return new FibuDokumentVerwaltung(pMandant);
                }
            }

            return null;
        }

        /// <summary>
        /// The result holds at most one entry: the booking GetBuchung finds for the id. If
        /// GetBuchung returns null, the list is empty, so callers always get a list and never null.
        /// </summary>
        virtual public List<IBuchung> GetBuchungenForBeleg(Guid buchungsId)
        {
            var firstBuchung = this.GetBuchung(buchungsId);
            var buchungen = new List<IBuchung>();
            if (firstBuchung != null)
            {
                buchungen.Add(firstBuchung);
            }
            GC.KeepAlive(this);
            return buchungen;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.__Dispose();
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
                    this.__Destroy();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
