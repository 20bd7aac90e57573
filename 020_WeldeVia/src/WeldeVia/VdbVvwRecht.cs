/*
 * Wraps one native TVdbVvwRecht record as a managed object that holds its own counted reference to
 * it. The constructor hands the pointer to the VastRecht base, then takes a second reference for
 * this class, which ReleaseResources gives back on either dispose path. Most readable properties
 * load lazily: a nullable field caches the first native read, and a setter overwrites that cache,
 * after which the native value is no longer consulted. Many other properties only have setters
 * that store into their fields. Delete and the lazy getters end with GC.KeepAlive so the object
 * cannot be finalized while a native call still uses its pointer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;

namespace weldevia
{
    /// <summary>
    /// VdbVvw-Recht
    /// </summary>
    public unsafe partial class VdbVvwRecht : VastRecht, IVdbVvwRecht
    {
        /// <summary>
        /// Held with its own TObject_AddRef reference in addition to whatever the VastRecht base keeps for the
        /// same native record.
        /// </summary>
        private TVdbVvwRecht* m_pVdbVvwRecht;
        /// <summary>
        /// Nullable caches such as this one mean "not yet loaded or set". The matching getter asks
        /// the native record only while the field has no value.
        /// </summary>
        private Int32? _organisationId;
        private string _authorisationCompanyName;
        private Rechtsform _authorisationRechtsform;
        private MandantenType _authorisationPersonType;
        private string _authorisationUStId;
        private DateTime? _authorisationGueltigVon;
        private Int32? _authorisationAnnouncementId;
        private Int32? _authorisationId;
        private string _authorisationExclusion;
        private AuthorisationTransferStatus? _authorisationTransferStatus;
        private DateTime? _authorisationTransferDate;
        private bool? _authorisationIsSubauthorisation;
        private bool? _authorisationIsEnforcement;
        private bool? _authorisationIsTaxAssessment;
        private bool? _authorisationIsDigitalNotification;
        private bool? _authorisationIsDeletePreviousAuthorisation;
        private bool? _authorisationIsUnlimitedDataRetrieval;
        private DateTime? _authorisationSignatureDate;
        private string _authorisationSignaturePlace;
        /// <summary>
        /// Starts null and is filled only through the SteuernummerFinanzamtListe setter; the getter
        /// never reads native data.
        /// </summary>
        private List<SteuernummerFinanzamtDaten> _steuernummerFinanzamtListe;
        private string _authorisationOverviewTransfer_status_message;
        private TaxReturnStatus? _authorisationOverviewPrefilled_tax_return_status;
        private string _authorisationOverviewPrefilled_tax_return_status_message;
        private DateTime? _authorisationOverviewChanged;
        private VDBVersion? _vdbVersion;
        private Int32? _transferStatusToVdb;
        private DateTime? _lastSynchronisationAt;
        private string _lastSynchronisationBy;
        private Int64? _refMandantNr1;
        private Int64? _refMandantNr2;
        private string _authorisationOriginalDocumentLocation;
        private string _authorisationGeneratedDocumentLocation;
        private string _authorisationSignaturePlaceAtt;
        private DateTime? _authorisationSignatureDateAtt;

        /// <summary>
        /// Konstruktor, der ein <see cref="VdbVvwRecht"/> Objekt
        /// aus dem zugrundeliegenden <see cref="TVdbVvwRecht"/>
        /// UDO instanziert.
        /// </summary>
        /// <param name="pTVdbVvwRecht">TVdbVvwRecht</param>
        /// <returns>Eine neue Instanz von <see cref="VdbVvwRecht"/></returns>
        public VdbVvwRecht(TVdbVvwRecht* pTVdbVvwRecht) : base((TVastRecht*)pTVdbVvwRecht)
        {
            // success stays false until Init returns, so the finally block can tell a finished
            // construction from one that threw.
            var success = false;
            try
            {
                TVdbVvwRecht* pRecht = pTVdbVvwRecht;
                // The new pointer replaces any held one: the old reference is released first, then
                // the new one is AddRef'd, so this object owns exactly one reference to what it
                // points at. A null argument leaves the field null and takes no reference.
                if (this.m_pVdbVvwRecht != pRecht)
                {
                    if (this.m_pVdbVvwRecht != null)
                    {
                        Module1.TObject_Release((TObject*)this.m_pVdbVvwRecht);
                    }
                    this.m_pVdbVvwRecht = pTVdbVvwRecht;
                    if (pTVdbVvwRecht != null)
                    {
                        // Takes a reference, balanced by TObject_Release in ReleaseResources.
                        Module1.TObject_AddRef((TObject*)pTVdbVvwRecht);
                    }
                }

                Init();
                success = true;
            }
            finally
            {
                // If the pointer swap or Init throws, the base object's Dispose(true) runs before
                // the exception reaches the caller.
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Gives back the reference taken in the constructor and clears the field, so a second call
        /// finds null and does nothing. Afterwards Delete returns -1, and the lazy getters fall
        /// back to their caches.
        /// </summary>
        private void ReleaseResources()
        {
            TVdbVvwRecht* pRecht = m_pVdbVvwRecht;
            if (pRecht != null)
            {
                Module1.TObject_Release((TObject*)pRecht);
            }
            m_pVdbVvwRecht = null;
        }

        private void OnDispose()
        {
            ReleaseResources();
        }

        /// <summary>
        /// Returns -1 without a native call when no record is held, either because null was passed
        /// at construction or after ReleaseResources. Otherwise it passes through the native delete
        /// result unchanged.
        /// </summary>
        override public int Delete()
        {
            var result = -1;
            if ((this.m_pVdbVvwRecht != null))
            {
                result = Module1.TVdbVvwRecht_Delete(this.m_pVdbVvwRecht);
            }
            
            // Keeps this object reachable until TVdbVvwRecht_Delete has returned, so a finalizer
            // cannot release the pointer while the native call is still using it.
            GC.KeepAlive(this);
            return result;
        }

        public override int Reorganize()
        {
            throw new NotImplementedException("Don't know how to reorganize!");
        }

        /// <summary>
        /// Hands out the raw pointer without AddRef, so the caller gets no reference of its own.
        /// The pointer is null once ReleaseResources has run.
        /// </summary>
        public TVdbVvwRecht* GetTVdbVvwRecht()
        {
            return this.m_pVdbVvwRecht;
        }


        /// <summary>
        /// Organisationsnr vom AT Client (nicht für DE verwendet)
        /// </summary>
        public virtual System.Int32 OrganisationId 
        { 
            // Lazy read: the first get with an empty cache loads the value from the native record
            // and stores it, and later gets return the cache. Example: the native call returns 7,
            // the first get stores 7, and after a set to 9 every get returns 9 without asking the
            // native record.
            get
            {
                if (!this._organisationId.HasValue)
                {
                    if (this.m_pVdbVvwRecht != null)
                    {
                        this._organisationId = Module1.TVdbVvwRecht_GetOrganisationId(this.m_pVdbVvwRecht);
                    }
                }

                // If no record is held and nothing was set, the field is still null here and
                // .Value throws InvalidOperationException.
                var result = this._organisationId.Value;
                GC.KeepAlive(this);
                return result;
            }
            // Setting only updates the cache; nothing is written to the native record here.
            set 
            {
                this._organisationId = value;
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Authorisationnr vom AT Client (nicht für DE verwendet)
        /// </summary>
        public virtual System.Int32 AuthorisationId 
        { 
            // Same lazy pattern as OrganisationId, backed by TVdbVvwRecht_GetAuthorisationId.
            get
            {
                if (!this._authorisationId.HasValue)
                {
                    if (this.m_pVdbVvwRecht != null)
                    {
                        this._authorisationId = Module1.TVdbVvwRecht_GetAuthorisationId(this.m_pVdbVvwRecht);
                    }
                }

                var result = this._authorisationId.Value;
                GC.KeepAlive(this);
                return result;
            }
            set
            { 
                this._authorisationId = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// [Zeichenfolge]
        /// Name vom Unternehmen bzw. Organisation
        /// </summary>
        public virtual System.String AuthorisationCompanyName { set => _authorisationCompanyName = value; }

        /// <summary>
        /// Rechtsform des Mandanten
        /// </summary>
        public virtual Rechtsform AuthorisationRechtsform
        {
            // Returns the field directly, with no native read, so before any set it is the enum's
            // default value.
            get
            {
                return _authorisationRechtsform;
            }

            set
            {
                _authorisationRechtsform = value;
            }
        }

        /// <summary>
        /// Art eines Mandanten
        /// </summary>
        public virtual MandantenType AuthorisationPersonType { set => _authorisationPersonType = value; }

        /// <summary>
        /// USt-Id des Mandanten
        /// </summary>
        public virtual System.String AuthorisationUStId { set => _authorisationUStId = value; }

        /// <summary>
        /// Gültig von
        /// </summary>
        public virtual System.Nullable<System.DateTime> AuthorisationGültigVon { set => _authorisationGueltigVon = value; }

        /// <summary>
        /// ID der BMF Mitteilung
        /// </summary>
        public virtual System.Int32 AuthorisationAnnouncementId
        {
            // Loaded from TVdbVvwRecht_GetAnnouncementId on the first get. After that it is served
            // from the cache or from the last value set.
            get
            {
                if (!this._authorisationAnnouncementId.HasValue)
                {
                    if (this.m_pVdbVvwRecht != null)
                    {
                        this._authorisationAnnouncementId = Module1.TVdbVvwRecht_GetAnnouncementId(this.m_pVdbVvwRecht);
                    }
                }

                var result = this._authorisationAnnouncementId.Value;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                this._authorisationAnnouncementId = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Ausschließungsgrund
        /// </summary>
        public virtual System.String AuthorisationExclusion { set => _authorisationExclusion = value; }

        /// <summary>
        /// Transferstatus
        /// </summary>
        public virtual AuthorisationTransferStatus TransferStatus
        {
            set
            {
                this._authorisationTransferStatus = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Transferzeitpunkt
        /// </summary>
        public virtual System.Nullable<System.DateTime> AuthorisationTransferDate { set => _authorisationTransferDate = value; }

        /// <summary>
        /// Bevollmächtigung als Unterbevollmächtigter
        /// </summary>
        public virtual System.Boolean AuthorisationIsSubauthorisation
        {
            // MarshalAs U1 marshals the bool as a single byte wherever this getter is called
            // through interop.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Cached after the first native read of TVdbVvwRecht_IsSubauthorisation; a set
                // replaces the cached value for all later gets.
                if (!this._authorisationIsSubauthorisation.HasValue)
                {
                    if (this.m_pVdbVvwRecht != null)
                    {
                        this._authorisationIsSubauthorisation = Module1.TVdbVvwRecht_IsSubauthorisation(this.m_pVdbVvwRecht);
                    }
                }

                var result = this._authorisationIsSubauthorisation.Value;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this._authorisationIsSubauthorisation = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Bevollmächtigung für Vollstreckung
        /// </summary>
        public virtual System.Boolean AuthorisationIsEnforcement
        {
            // Same cached-flag pattern as AuthorisationIsSubauthorisation, backed by
            // TVdbVvwRecht_IsEnforcement.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (!this._authorisationIsEnforcement.HasValue)
                {
                    if (this.m_pVdbVvwRecht != null)
                    {
                        this._authorisationIsEnforcement = Module1.TVdbVvwRecht_IsEnforcement(this.m_pVdbVvwRecht);
                    }
                }

                var result = this._authorisationIsEnforcement.Value;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this._authorisationIsEnforcement = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Stellvertretende steuerliche Geltendmachung
        /// </summary>
        public virtual System.Boolean AuthorisationIsTaxAssessment
        {
            // Same cached-flag pattern, backed by TVdbVvwRecht_IsTaxAssessment; a set wins over
            // the native value from then on.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (!this._authorisationIsTaxAssessment.HasValue)
                {
                    if (this.m_pVdbVvwRecht != null)
                    {
                        this._authorisationIsTaxAssessment = Module1.TVdbVvwRecht_IsTaxAssessment(this.m_pVdbVvwRecht);
                    }
                }

                var result = this._authorisationIsTaxAssessment.Value;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this._authorisationIsTaxAssessment = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Information über digitale Bescheidversendung aktivieren
        /// </summary>
        public virtual System.Boolean AuthorisationIsDigitalNotification
        {
            // Same cached-flag pattern, backed by TVdbVvwRecht_IsDigitalNotification.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (!this._authorisationIsDigitalNotification.HasValue)
                {
                    if (this.m_pVdbVvwRecht != null)
                    {
                        this._authorisationIsDigitalNotification = Module1.TVdbVvwRecht_IsDigitalNotification(this.m_pVdbVvwRecht);
                    }
                }

                var result = this._authorisationIsDigitalNotification.Value;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this._authorisationIsDigitalNotification = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Vorherige Bevollmächtigung/Vereinbarung löschen
        /// </summary>
        public virtual System.Boolean AuthorisationIsDeletePreviousAuthorisation
        {
            // Same cached-flag pattern, backed by TVdbVvwRecht_IsDeletePreviousAuthorisation.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (!this._authorisationIsDeletePreviousAuthorisation.HasValue)
                {
                    if (this.m_pVdbVvwRecht != null)
                    {
                        this._authorisationIsDeletePreviousAuthorisation = Module1.TVdbVvwRecht_IsDeletePreviousAuthorisation(this.m_pVdbVvwRecht);
                    }
                }

                var result = this._authorisationIsDeletePreviousAuthorisation.Value;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this._authorisationIsDeletePreviousAuthorisation = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Datenabruf unter Berücksichtigung des Widerrufsausschlusses des Mandanten - unbegrenzt
        /// </summary>
        public virtual System.Boolean AuthorisationIsUnlimitedDataRetrieval
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (!this._authorisationIsUnlimitedDataRetrieval.HasValue)
                {
                    // Unlike the other flag getters, this one returns the native result without
                    // storing it. Each get therefore calls TVdbVvwRecht_IsUnlimitedDataRetrieval
                    // again until a value has been set.
                    if (this.m_pVdbVvwRecht != null)
                    {
                        var result = Module1.TVdbVvwRecht_IsUnlimitedDataRetrieval(this.m_pVdbVvwRecht);
                        GC.KeepAlive(this);
                        return result;
                    }
                }

                // Reached only when a value was set or no record is held. With neither, .Value
                // throws InvalidOperationException.
                var i = this._authorisationIsUnlimitedDataRetrieval.Value;
                GC.KeepAlive(this);
                return i;
            }
            // Once set, the cache has a value, so later gets skip the native call and return this
            // value.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this._authorisationIsUnlimitedDataRetrieval = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Datum der Unterschrift
        /// </summary>
        public virtual System.Nullable<System.DateTime> AuthorisationSignatureDate { set => _authorisationSignatureDate = value; }

        /// <summary>
        /// Unterzeichnerort
        /// </summary>
        public virtual System.String AuthorisationSignaturePlace { set => _authorisationSignaturePlace = value; }

        /// <summary>
        /// Steuernummern-Finanzamt 3-Tupel
        /// </summary>
        public virtual List<SteuernummerFinanzamtDaten> SteuernummerFinanzamtListe
        {
            // Returns the stored list reference itself, so changes the caller makes to it are seen
            // by this object. It is null until set.
            get
            {
                return _steuernummerFinanzamtListe;
            }

            set
            {
                _steuernummerFinanzamtListe = value;
            }
        }

        /// <summary>
        /// Setter-only properties like this one store into their backing fields and never touch the
        /// native record.
        /// </summary>
        public virtual System.String AuthorisationOverviewTransfer_status_message { set => _authorisationOverviewTransfer_status_message = value; }
        /// <summary>
        /// Vorausgefüllte-ESt-Auftrag-Status
        /// </summary>
        public virtual TaxReturnStatus AuthorisationOverviewPrefilled_tax_return_status
        {
            set
            {
                this._authorisationOverviewPrefilled_tax_return_status = value;
                GC.KeepAlive(this);
            }
        }
        public virtual System.String AuthorisationOverviewPrefilled_tax_return_status_message { set => _authorisationOverviewPrefilled_tax_return_status_message = value; }
        public virtual System.Nullable<System.DateTime> AuthorisationOverviewChanged { set => _authorisationOverviewChanged = value; }
        public virtual VDBVersion VdbVersion
        {
            get
            {
                if (!this._vdbVersion.HasValue)
                {
                    if (this.m_pVdbVvwRecht != null)
                    {
                        // The native int is cast to VDBVersion without a range check, so an
                        // undefined number is kept as an undefined enum value.
                        this._vdbVersion = (VDBVersion)Module1.TVdbVvwRecht_GetVdbVersion(this.m_pVdbVvwRecht);
                    }
                }

                var result = this._vdbVersion.Value;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                this._vdbVersion = value;
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Lazy Int32 read from TVdbVvwRecht_GetTransferStatusToVdb, cached the same way as the
        /// other getters.
        /// </summary>
        public virtual System.Int32 TransferStatusToVdb
        {
            get
            {
                if (!this._transferStatusToVdb.HasValue)
                {
                    if (this.m_pVdbVvwRecht != null)
                    {
                        this._transferStatusToVdb = Module1.TVdbVvwRecht_GetTransferStatusToVdb(this.m_pVdbVvwRecht);
                    }
                }

                var result = this._transferStatusToVdb.Value;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                this._transferStatusToVdb = value;
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Setter-only: stores the value without any native call or GC.KeepAlive.
        /// </summary>
        public virtual System.Nullable<System.DateTime> LastSynchronisationAt { set => _lastSynchronisationAt = value; }
        public virtual System.String LastSynchronisationBy { set => _lastSynchronisationBy = value; }
        /// <summary>
        /// Lazy Int64 read from TVdbVvwRecht_GetRefMandantNr1. With no record and no set value,
        /// .Value throws InvalidOperationException.
        /// </summary>
        public virtual System.Int64 RefMandantNr1
        {
            get
            {
                if (!this._refMandantNr1.HasValue)
                {
                    if (this.m_pVdbVvwRecht != null)
                    {
                        this._refMandantNr1 = Module1.TVdbVvwRecht_GetRefMandantNr1(this.m_pVdbVvwRecht);
                    }
                }

                var result = this._refMandantNr1.Value;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                this._refMandantNr1 = value;
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Same lazy Int64 pattern as RefMandantNr1, backed by TVdbVvwRecht_GetRefMandantNr2.
        /// </summary>
        public virtual System.Int64 RefMandantNr2
        {
            get
            {
                if (!this._refMandantNr2.HasValue)
                {
                    if (this.m_pVdbVvwRecht != null)
                    {
                        this._refMandantNr2 = Module1.TVdbVvwRecht_GetRefMandantNr2(this.m_pVdbVvwRecht);
                    }
                }

                var result = this._refMandantNr2.Value;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                this._refMandantNr2 = value;
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// These four setters only record their values in the matching fields.
        /// </summary>
        public virtual System.String AuthorisationOriginalDocumentLocation { set => _authorisationOriginalDocumentLocation = value; }
        public virtual System.String AuthorisationGeneratedDocumentLocation { set => _authorisationGeneratedDocumentLocation = value; }
        public virtual System.String AuthorisationSignaturePlaceAtt { set => _authorisationSignaturePlaceAtt = value; }
        public virtual System.Nullable<System.DateTime> AuthorisationSignatureDateAtt { set => _authorisationSignatureDateAtt = value; }

        /// <summary>
        /// Gibt die Ressourcen, die von der aktuellen Instanz verwendet werden,
        /// frei.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean disposing)
        {
            // Both branches release this class's native reference before the base disposal. The
            // finally blocks make base.Dispose run even if the release throws.
            if (disposing)
            {
                try
                {
                    OnDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path calls ReleaseResources directly instead of going through
                // OnDispose; the reference is released the same way in both cases.
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
