/*
 * Holds the settings for a booking import as plain fields behind virtual properties. Callers set
 * the driver, configuration file, default batch name, date, variant and abort behaviour before
 * starting an import. The constructor gives every field except m_BelegOrdner a value. Most
 * switches start false, while ExclusiveIfPossible, SofortAktualisieren and
 * BeiAktualisierungsfehlerAbbrechenDefault start true. The three-argument StartImport forwards to
 * a two-argument overload, and Fehlermeldungen exposes the message list this object owns. Disposal
 * runs the empty __Destroy hook and then the base class release.
 */
namespace talrolio
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using WeldeVia.Definitions;
    using WeldeVia.Definitions.Fibu;

    using weldevia;

    public partial class Buchungsimport : DorrinexConnectObject, IBuchungsImport
    {
        /// <summary>
        /// The constructor sets the string settings to empty strings rather than null, so readers
        /// can compare or concatenate them without a null check. m_BelegOrdner is the one string
        /// field left null until its setter runs.
        /// </summary>
        protected string m_Treibername;
        protected string m_ConfigDatei;
        protected DateTime m_DefaultDatum;
        protected string m_DefaultStapelname;
        protected bool m_AnhaengenAnDefaultStapelname;
        protected string m_Variante;
        protected bool m_ExclusiveIfPossible;
        protected bool m_SofortAktualisieren;
        protected bool m_Mandantenwechsel;
        protected bool m_NurNeueKonten;
        protected bool m_ASCIIFormat;
        protected bool m_BeiFehlernAbbrechenDefault;
        protected bool m_BeiAktualisierungsfehlerAbbrechenDefault;
        protected bool m_BeiTreiberfehlerAbbrechenDefault;
        protected bool m_WarnungenUnterdrueckenDefault;
        /// <summary>
        /// Starts at 0 and is exposed only through the read-only AbbruchPosition property.
        /// </summary>
        protected int m_AbbruchPosition;
        protected bool m_SichernUndLoeschen;
        protected string m_SicherungsPfad;
        protected string m_BelegOrdner;
        /// <summary>
        /// Created once in the constructor. Fehlermeldungen hands out this same instance, so
        /// entries added through any reference to it show up for every holder.
        /// </summary>
        protected List<string> m_ProtokollMeldungen;

        public Buchungsimport()
        {
            // Becomes true only after every field has been assigned. If any step throws, the
            // finally block sees false and disposes the base object before the exception leaves
            // the constructor, so a half-built instance does not keep base resources.
            bool disposing = false;
            try
            {
                this.m_Treibername = "";
                this.m_ConfigDatei = "";
                this.m_DefaultStapelname = "";
                this.m_AnhaengenAnDefaultStapelname = false;
                this.m_Variante = "";
                this.m_ExclusiveIfPossible = true;
                this.m_SofortAktualisieren = true;
                this.m_Mandantenwechsel = false;
                this.m_NurNeueKonten = false;
                this.m_ASCIIFormat = false;
                this.m_BeiFehlernAbbrechenDefault = false;
                this.m_BeiAktualisierungsfehlerAbbrechenDefault = true;
                this.m_BeiTreiberfehlerAbbrechenDefault = false;
                this.m_WarnungenUnterdrueckenDefault = false;
                this.m_AbbruchPosition = 0;
                // Until DefaultBuchungsdatum is set, the default booking date reads back as
                // DateTime.MinValue.
                this.m_DefaultDatum = DateTime.MinValue;
                this.m_SichernUndLoeschen = false;
                this.m_SicherungsPfad = "";
                this.m_ProtokollMeldungen = new List<string>();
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

        /// <summary>
        /// Teardown hook with nothing to release, because every field is a managed value. Dispose
        /// reaches it on both the explicit path and the finalizer path.
        /// </summary>
        void __Destroy()
        {
        }

        /// <summary>
        /// Explicit-dispose path; it only delegates to __Destroy.
        /// </summary>
        void __Dispose()
        {
            this.__Destroy();
        }

        virtual public string Treibername
        {
            get
            {
                return this.m_Treibername;
            }
            set
            {
                this.m_Treibername = value;
            }
        }

        virtual public string ConfigDatei
        {
            get
            {
                return this.m_ConfigDatei;
            }
            set
            {
                this.m_ConfigDatei = value;
            }
        }

        virtual public string DefaultStapelname
        {
            get
            {
                return this.m_DefaultStapelname;
            }
            set
            {
                this.m_DefaultStapelname = value;
            }
        }

        virtual public bool AnhaengenAnDefaultStapelname
        {
            // MarshalAs U1 makes the bool cross to native callers as a single byte. Every bool
            // property of this class uses the same attribute on getter and setter.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_AnhaengenAnDefaultStapelname;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_AnhaengenAnDefaultStapelname = value;
            }
        }

        virtual public DateTime DefaultBuchungsdatum
        {
            get
            {
                return this.m_DefaultDatum;
            }
            set
            {
                this.m_DefaultDatum = value;
            }
        }

        virtual public string Variante
        {
            get
            {
                return this.m_Variante;
            }
            set
            {
                this.m_Variante = value;
            }
        }

        virtual public bool ExclusiveIfPossible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_ExclusiveIfPossible;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_ExclusiveIfPossible = value;
            }
        }

        virtual public bool SofortAktualisieren
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_SofortAktualisieren;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_SofortAktualisieren = value;
            }
        }

        virtual public bool Mandantenwechsel
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_Mandantenwechsel;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_Mandantenwechsel = value;
            }
        }

        virtual public bool NurNeueKonten
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_NurNeueKonten;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_NurNeueKonten = value;
            }
        }

        virtual public bool ASCIIFormat
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_ASCIIFormat;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_ASCIIFormat = value;
            }
        }

        virtual public bool SichernUndLoeschen
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_SichernUndLoeschen;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_SichernUndLoeschen = value;
            }
        }

        virtual public string SicherungsPfad
        {
            get
            {
                return this.m_SicherungsPfad;
            }
            set
            {
                this.m_SicherungsPfad = value;
            }
        }

        /// <summary>
        /// Write-only: there is no getter. Because the constructor does not assign it,
        /// m_BelegOrdner holds null until this setter is called.
        /// </summary>
        virtual public string BelegOrdner
        {
            set
            {
                this.m_BelegOrdner = value;
            }
        }

        /// <summary>
        /// One of four abort and warning defaults. After construction only
        /// BeiAktualisierungsfehlerAbbrechenDefault is true; this one and the other two are false.
        /// </summary>
        virtual public bool BeiFehlernAbbrechenDefault
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_BeiFehlernAbbrechenDefault;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_BeiFehlernAbbrechenDefault = value;
            }
        }

        virtual public bool BeiAktualisierungsfehlerAbbrechenDefault
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_BeiAktualisierungsfehlerAbbrechenDefault;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_BeiAktualisierungsfehlerAbbrechenDefault = value;
            }
        }

        virtual public bool BeiTreiberfehlerAbbrechenDefault
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_BeiTreiberfehlerAbbrechenDefault;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_BeiTreiberfehlerAbbrechenDefault = value;
            }
        }

        virtual public bool WarnungenUnterdrueckenDefault
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_WarnungenUnterdrueckenDefault;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_WarnungenUnterdrueckenDefault = value;
            }
        }

        /// <summary>
        /// Read-only view of m_AbbruchPosition, which is 0 after construction.
        /// </summary>
        virtual public int AbbruchPosition
        {
            get
            {
                return this.m_AbbruchPosition;
            }
        }

        /// <summary>
        /// Drops isKanzlei and forwards only mandantNr and the file name to the two-argument
        /// StartImport. For the same client and file, both overloads therefore give the same result
        /// whatever isKanzlei is.
        /// </summary>
        virtual public int StartImport(uint mandantNr,
            [MarshalAs(UnmanagedType.U1)]
            bool isKanzlei,
            string importDateiName)
        {
            return this.StartImport(mandantNr, importDateiName);
        }

        /// <summary>
        /// Returns the live list, not a copy. Clearing it or adding entries through the returned
        /// reference changes what later callers of this property see.
        /// </summary>
        virtual public List<string> Fehlermeldungen
        {
            get
            {
                return this.m_ProtokollMeldungen;
            }
        }

        /// <summary>
        /// disposing is true for an explicit Dispose, which runs __Dispose, and false for
        /// finalization, which calls __Destroy directly. In both cases base.Dispose sits in a
        /// finally block and receives the same flag, so the base release happens even if the local
        /// teardown throws.
        /// </summary>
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
