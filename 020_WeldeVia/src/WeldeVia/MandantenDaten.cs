/*
 * Wraps a reference-counted native client record (Mandant) together with an optional reference
 * date. The constructor takes a reference, and Dispose gives it back through Resets. Most getters
 * read a named field from the native record through Kontakt.Feld, Kontakt.DatumFeld or
 * Module1.Zahl, and MandantTyp sorts the record into firm, small-business customer or ordinary
 * client. Derived classes such as KanzleiMandantDaten build on the same pointer and dispose
 * sequence.
 */
using System;
using System.Collections.Generic;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Common;
using WeldeVia.Definitions.Enums;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Dorrinex.CLI.Base;
using Dorrinex.CLI.BO;

namespace weldevia
{
    public unsafe partial class MandantenDaten : DorrinexConnectObject, IMandantenDaten
    {

        /// <summary>
        /// Reference date given to the constructor. It is null when the caller supplied none.
        /// </summary>
        protected DateTime? m_Datum = null;
        /// <summary>
        /// Owned reference to the native record: AddRef in the constructor, Release in Resets. The
        /// getters pass it straight to the native field readers.
        /// </summary>
        protected TMandant* m_pMandant = null;
        protected List<Gesellschafter> _FBListe = null;

        /// <summary>
        /// A null pMandant is accepted. No reference is taken, and the getters then receive a null
        /// pointer.
        /// </summary>
        public MandantenDaten(TMandant* pMandant, DateTime? datum)
        {
            try
            {
                this.m_Datum = datum;
                this.m_pMandant = pMandant;
                if (pMandant != null)
                {
                    pMandant->AddRef();
                }
                GC.KeepAlive(this);
            }
            catch
            {
                // If construction fails, the base part is disposed and the exception is rethrown.
                base.Dispose(true);
                throw;
            }
        }

        #region Aufraeumen
        /// <summary>
        /// Releases the Mandant once and clears the pointer, so a second dispose does not release
        /// it again.
        /// </summary>
        private void Resets()
        {
            TMandant* m = (TMandant*)this.m_pMandant;
            if (m != null)
            {
                m->Release();
            }
            this.m_pMandant = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
        {
            // Both paths run Resets first. finally then makes sure the base dispose runs even if
            // Release throws.
            if (fDisposing)
            {
                try
                {
                    this.Resets();
                }
                finally
                {
                    base.Dispose(true);
                }

                return;
            }
            else
            {
                try
                {
                    this.Resets();
                }
                finally
                {
                    base.Dispose(false);
                }

                return;
            }
        }
        #endregion

        #region Gemeinsame Members

        /// <summary>
        /// Reports true for every instance.
        /// </summary>
        public virtual Boolean IsAbstract
        {
            get
            {
                bool flag = true;
                return flag;
            }
        }

        //-------------------------------------------------
        /// <summary>
        /// Returns a contact interface for connecting to a specific types of the tax consulting contact.
        /// There are few types of contacts tax consulting client record can contain. For example, main
        /// address contact or current bank.
        /// </summary>
        /// <param name="eKontaktType">Specifies type of the contact. \a KontaktType type used.</param>
        /// <returns> Pointer to the contact connection interface to manipulate the contact. Or \a null.
        /// </returns>
        public virtual IKontakt GetKontaktInterface(KontaktType eKontaktType)
        {
            // Same as the two-argument overload called with KontaktInterfaceOptions.None.
            return GetKontaktInterface(eKontaktType, KontaktInterfaceOptions.None);
        }

        public virtual Rechtsform Rechtsform
        {
            get
            {
                // Reads the numeric field "Rechtsform" and casts it to the enum. A C# enum cast
                // does not check the value, so a number with no named member passes through
                // unchanged.
                return (Rechtsform)Module1.Zahl(this.m_pMandant, "Rechtsform");
            }
            set
            {
                throw new Exception("invalid operation, not (yet?) implemented");
            }
        }

        public virtual string UmsatzsteuerIdentnummer
        {
            get
            {
                // Returns the text field UStIdNr of the native record, as Kontakt.Feld delivers
                // it.
                return Kontakt.Feld(this.m_pMandant, "UStIdNr");
            }
            set
            {
                throw new Exception("invalid operation, not (yet?) implemented");
            }
        }

        public virtual List<IKontakt> GetStandorte()
        {
            throw new Exception("invalid operation, not (yet?) implemented");
        }

        public virtual List<IKontakt> GetSonstigeAdressen()
        {
            throw new Exception("invalid operation, not (yet?) implemented");
        }

        //--------------------------------------------------
        public virtual MandantenType MandantTyp
        {
            // The order of the checks sets the precedence. Kanzlei is tested first, and if it is
            // true, isMglKleinunternehmer is never called. So a record that is both comes out as
            // Kanzlei. A record that is neither comes out as Mandant, so Undefined is never
            // returned.
            get
            {
                bool fKanzlei = false;
                bool fMglKleinunternehmer = false;

                MandantenType ret = MandantenType.Undefined;

                if (TMandant.isKanzlei(this.m_pMandant))
                {
                    fKanzlei = true;
                    ret = MandantenType.Kanzlei;
                }

                if (!fKanzlei)
                {
                    if (TMandant.isMglKleinunternehmer(this.m_pMandant))
                    {
                        fMglKleinunternehmer = true;
                        ret = MandantenType.MgL_Kunden;
                    }
                }

                if (!fKanzlei && !fMglKleinunternehmer)
                {
                    ret = MandantenType.Mandant;
                }

                // Keeps the object reachable until the native checks are done, so a finalizer
                // cannot release m_pMandant while they run.
                GC.KeepAlive(this);
                return ret;
            }
        }

        public virtual String GlaeubigerId
        {
            get
            {
                return Kontakt.Feld(this.m_pMandant, "GlaeubigerId");
            }
            set
            {
                throw new Exception("invalid operation, not (yet?) implemented");
            }
        }

        public virtual DateTime? Gruendungsdatum
        {
            get
            {
                // Date field read from the native record. The result is nullable and can be null.
                return Kontakt.DatumFeld(this.m_pMandant, "Gruendungsdatum");
            }
            set
            {
                throw new Exception("invalid operation, not (yet?) implemented");
            }
        }
        #endregion

        public virtual List<IKalenderjahr> KalenderjahreAbJahr(int startJahr)
        {
            return this.Kalenderjahre;
        }

        public virtual List<ICpmFiscalYear> CpmFiscalYearsFromYear(int startYear)
        {
            return this.CpmFiscalYears;
        }

        /// <summary>
        /// Searches the list in order and returns the GUID of the first Fachbereich whose Name
        /// equals Bereich, using case-sensitive ordinal comparison. With duplicate names, the first
        /// one wins. An empty list or no match gives Guid.Empty, and a null list throws in the
        /// foreach.
        /// </summary>
        public Guid GetGuidFachbereich(List<Fachbereich> listFachbereiche, string Bereich)
        {
            foreach (Fachbereich fb in listFachbereiche)
            {
                if (fb.Name == Bereich)
                {
                    return fb.GUID;
                }
            }

            return Guid.Empty;
        }
    }
}
