/*
 * Wraps the details of one booking read from the native accounting layer. The public constructor
 * allocates and initialises a private native BuchungsInfo buffer and copies the caller's buffer
 * into it, so this object owns its data independently of the source; disposal destroys and frees
 * that buffer. Every getter reads one field of the buffer and converts it to a managed type. When
 * the buffer pointer is null, a getter falls back to 0, an empty string or false. The nested
 * enumerable only borrows the same buffer pointer, so it is tied to the lifetime of its detail.
 */
using System;
using System.Collections;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Dorrinex.CLI.Base;
using weldevia;

namespace talrolio
{
    /// <summary> Die Details einer Buchung (Konten, Beträge, Belege, Kostenstellen, Steuerschlüssel).</summary>
    ///
    public partial class BuchungsDetail : DorrinexConnectObject, WeldeVia.Definitions.Fibu.IBuchungsDetail
    {
        protected partial class KostaufteilungenEnumerable : System.Collections.IEnumerable, System.IDisposable
        {
            /// <summary>
            /// Borrowed pointer to the BuchungsInfo buffer of the detail that created this
            /// enumerable. It is never freed here, so it is only valid while that detail has not
            /// been disposed.
            /// </summary>
            protected unsafe TBuchungsAccess.BuchungsInfo* m_pBuchungsInfo;
            protected int m_nKreisNr;

            /// <summary>
            /// Stores the pointer and nKreisNr as given, with no copy and no reference counting.
            /// </summary>
            public unsafe KostaufteilungenEnumerable( TBuchungsAccess.BuchungsInfo* pBuchungsInfo, int nKreisNr )
            {
                m_pBuchungsInfo = pBuchungsInfo;
                m_nKreisNr = nKreisNr;
            }
            protected unsafe KostaufteilungenEnumerable()
            {
                m_pBuchungsInfo = null;
                m_nKreisNr = 0;
            }

            /// <summary>
            /// Cleanup only forgets the pointer. The buffer belongs to the BuchungsDetail, whose
            /// own cleanup destroys and deletes it.
            /// </summary>
            private unsafe void CleanManagedResources()
            {
                // "Eigentum" belassen: nur den Zeiger vergessen, KEINE Freigabe.
                m_pBuchungsInfo = null;
            }
            private void CleanUnmanagedResources() { CleanManagedResources(); }

            #region Implementation of interface IDisposable

            /// <summary>
            /// The function that shall really take care of releasing all resources (managed AND unmanaged.)
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
            {
                // Both branches end in the same pointer reset, so the explicit and the
                // non-disposing paths behave alike.
                if ( disposing )
                {
                    CleanUnmanagedResources();
                }
                else
                {
                    CleanManagedResources();
                }
            }

            /// <summary>
            /// Releases all resources and suppresses finalization.
            /// </summary>
            public void Dispose()
            {
                // Disposes all managed as well as all unmanaged resources and suppresses finalize:
                Dispose( true );

                // Suppressing finalization after the explicit cleanup keeps a later finalizer run
                // from repeating it.
                GC.SuppressFinalize( this );

                // Keeps this instance reachable until the dispose work above has finished.
                GC.KeepAlive( this );
            }
            #endregion
        }
        /// <summary>
        /// Back-reference returned by the Buchung property; the cleanup here never disposes it.
        /// </summary>
        protected Buchung _parentBuchung;
        /// <summary>
        /// Owned native buffer: allocated in the public constructor and released in
        /// CleanManagedResources.
        /// </summary>
        protected unsafe TBuchungsAccess.BuchungsInfo* m_pBuchungsInfo;

        /// <summary>
        /// Builds an owned copy in three steps: allocate, initialise, then copy from pBuchungsInfo.
        /// A null pBuchungsInfo leaves the freshly initialised buffer unchanged.
        /// </summary>
        public unsafe BuchungsDetail(
            Buchung parentBuchung,
            TBuchungsAccess.BuchungsInfo* pBuchungsInfo
        )
        {
            // Set only after every step has succeeded. If any step throws, the finally below calls
            // base.Dispose(true) so the base part is released.
            bool aFinallyIfConstructorThrowsException = false;
            try
            {
                // Speicherung der eingehenden Parameter:
                _parentBuchung = parentBuchung;

                // The size passed to @new must equal the size passed to delete here and in
                // CleanManagedResources, because the native delete is given the allocation size.
                TBuchungsAccess.BuchungsInfo* pNeuesBuchungsInfo = (TBuchungsAccess.BuchungsInfo*)Module1.@new( 528u );
                TBuchungsAccess.BuchungsInfo* pInitBuchungsInfo;
                bool aInitialisiert = false;
                // If TBuchungsInfo_Init throws, aInitialisiert stays false, and the finally
                // deletes the raw allocation so it does not leak.
                try
                {
                    // A failed allocation leaves a null buffer, which every getter treats as
                    // empty.
                    if ( pNeuesBuchungsInfo != null )
                        pInitBuchungsInfo = Module1.TBuchungsInfo_Init( pNeuesBuchungsInfo );
                    else
                        pInitBuchungsInfo = null;
                    aInitialisiert = true;
                }
                finally
                {
                    if ( !aInitialisiert )
                        Module1.delete( pNeuesBuchungsInfo, 528u );
                }
                // From here on the buffer is owned by this object and released by
                // CleanManagedResources.
                m_pBuchungsInfo = pInitBuchungsInfo;
                if ( pBuchungsInfo != null)
                {
                    // After the general field copy, UStId_ is copied with its own string-copy
                    // call; the UStId getter reads this copied field.
                    Module1.TBuchungsInfo_Util_CopyIntoFromNotSpecial( m_pBuchungsInfo, pBuchungsInfo );
                    Module1.PtString_CopyFrom( &m_pBuchungsInfo->UStId_, &pBuchungsInfo->UStId_ );
                }

                // Keeps this object alive until the native copying is done, so a finalizer cannot
                // run during the copy.
                GC.KeepAlive( this );

                aFinallyIfConstructorThrowsException = true;
            }
            finally
            {
                if ( !aFinallyIfConstructorThrowsException )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Protected constructor for derived classes: with no buffer and no parent, every getter
        /// returns its default and Buchung returns null.
        /// </summary>
        protected unsafe BuchungsDetail()
        {
            bool aFinallyIfConstructorThrowsException = false;
            try
            {
                _parentBuchung = null;
                m_pBuchungsInfo = null;

                aFinallyIfConstructorThrowsException = true;
            }
            finally
            {
                if ( !aFinallyIfConstructorThrowsException )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Destroys the native contents first, then frees the memory with the same size used at
        /// allocation. Nulling the field afterwards makes a second call a no-op.
        /// </summary>
        private unsafe void CleanManagedResources()
        {
            {
                TBuchungsAccess.BuchungsInfo* p = m_pBuchungsInfo;
                if ( p != null )
                {
                    Module1.TBuchungsInfo_Destroy( p );
                    Module1.delete( p, 528u );
                }
            }
            m_pBuchungsInfo = null;
        }
        private void CleanUnmanagedResources() { CleanManagedResources(); }

        #region Implementation of interface IBuchungsDetail
        /// <summary>
        /// Reads the number through KontoNummer_ToLongInt. Convert.ToUInt64 throws
        /// OverflowException if that value is negative. Returns 0 without a buffer.
        /// </summary>
        public virtual unsafe ulong KontoNr
        {
            get
            {
                ulong lnRetKontoNr = 0;
                {
                    TBuchungsAccess.BuchungsInfo* p = m_pBuchungsInfo;
                    if ( p != null)
                        lnRetKontoNr = System.Convert.ToUInt64( Module1.KontoNummer_ToLongInt( &p->Konto_ ) );
                }
                // KeepAlive after the native read stops the GC from finalizing this object, and so
                // freeing the buffer, while p is still in use. The same pattern follows every read
                // below.
                GC.KeepAlive( this );
                return lnRetKontoNr;
            }
        }

		/// <summary>
		/// Same conversion as KontoNr, applied to the GKonto_ field.
		/// </summary>
		public virtual unsafe ulong GegenKontoNr
		{
			get
			{
				ulong lnRetKontoNr = 0;
				{
					TBuchungsAccess.BuchungsInfo* p = m_pBuchungsInfo;
					if ( p != null)
						lnRetKontoNr = System.Convert.ToUInt64( Module1.KontoNummer_ToLongInt( &p->GKonto_ ) );
				}
				GC.KeepAlive( this );
				return lnRetKontoNr;
			}
		}

		/// <summary>
		/// Same conversion as KontoNr, applied to the UKonto_ field.
		/// </summary>
		public virtual unsafe ulong UnterKontoNr
		{
			get
			{
				ulong lnRetUKontoNr = 0;
				{
					TBuchungsAccess.BuchungsInfo* p = m_pBuchungsInfo;
					if ( p != null)
						lnRetUKontoNr = System.Convert.ToUInt64( Module1.KontoNummer_ToLongInt( &p->UKonto_ ) );
				}
				GC.KeepAlive( this );
				return lnRetUKontoNr;
			}
		}

		/// <summary>
		/// Convert.ToDecimal throws OverflowException if the native value lies outside the decimal
		/// range.
		/// </summary>
		public virtual unsafe decimal Betrag
		{
			get
			{
				decimal dRetBetrag = 0;
				{
					TBuchungsAccess.BuchungsInfo* p = m_pBuchungsInfo;
					if ( p != null)
						dRetBetrag = System.Convert.ToDecimal( p->Betrag_ );
				}
				GC.KeepAlive( this );
				return dRetBetrag;
			}
		}

		/// <summary>
		/// The StringConvert helper is disposed as soon as its text is taken. Without a buffer the
		/// result is an empty string, not null.
		/// </summary>
		public virtual unsafe string BelegNr1
		{
			get
			{
				string retStrBelegNr1 = "";
				{
					TBuchungsAccess.BuchungsInfo* p = m_pBuchungsInfo;
					if ( p != null)
						using ( var conv = new StringConvert( &p->Beleg1_ ) )
							retStrBelegNr1 = conv.ToString();
				}
				GC.KeepAlive( this );
				return retStrBelegNr1;
			}
		}

		public virtual unsafe string BelegNr2
		{
			get
			{
				string retStrBelegNr2 = "";
				{
					TBuchungsAccess.BuchungsInfo* p = m_pBuchungsInfo;
					if ( p != null)
						using ( var conv = new StringConvert( &p->Beleg2_ ) )
							retStrBelegNr2 = conv.ToString();
				}
				GC.KeepAlive( this );
				return retStrBelegNr2;
			}
		}

		public virtual unsafe string Buchungstext
		{
			get
			{
				string retStrBuchungstext = "";
				{
					TBuchungsAccess.BuchungsInfo* p = m_pBuchungsInfo;
					if ( p != null)
						using ( var conv = new StringConvert( &p->Buchungstext_ ) )
							retStrBuchungstext = conv.ToString();
				}
				GC.KeepAlive( this );
				return retStrBuchungstext;
			}
		}

		/// <summary>
		/// Unlike the Beleg fields, Kost1_ is first turned into text by KontoNummer_ToString, and
		/// that text is then converted.
		/// </summary>
		public virtual unsafe string Kost1
		{
			get
			{
				string retStrKost1 = "";
				{
					TBuchungsAccess.BuchungsInfo* p = m_pBuchungsInfo;
					if ( p != null)
						using ( var conv = new StringConvert( Module1.KontoNummer_ToString( &p->Kost1_ ) ) )
							retStrKost1 = conv.ToString();
				}
				GC.KeepAlive( this );
				return retStrKost1;
			}
		}

		/// <summary>
		/// Same two-step conversion as Kost1, applied to Kost2_.
		/// </summary>
		public virtual unsafe string Kost2
		{
			get
			{
				string retStrKost2 = "";
				{
					TBuchungsAccess.BuchungsInfo* p = m_pBuchungsInfo;
					if ( p != null)
						using ( var conv = new StringConvert( Module1.KontoNummer_ToString( &p->Kost2_ ) ) )
							retStrKost2 = conv.ToString();
				}
				GC.KeepAlive( this );
				return retStrKost2;
			}
		}

		/// <summary>
		/// Always empty: no buffer field is read.
		/// </summary>
		public virtual string Kost3
		{
			get { return ""; }
		}

		/// <summary>
		/// Same decimal conversion as Betrag, applied to KostMenge_.
		/// </summary>
		public virtual unsafe decimal KostMenge
		{
			get
			{
				decimal dRetKostMenge = 0;
				{
					TBuchungsAccess.BuchungsInfo* p = m_pBuchungsInfo;
					if ( p != null)
						dRetKostMenge = System.Convert.ToDecimal( p->KostMenge_ );
				}
				GC.KeepAlive( this );
				return dRetKostMenge;
			}
		}

		/// <summary>
		/// Key fields are converted by Key_ToInt32; without a buffer the result is 0.
		/// </summary>
		public virtual unsafe int AbweichenderSortierschluessel
		{
			get
			{
				int retAbwSortSchl = 0;
				{
					TBuchungsAccess.BuchungsInfo* p = m_pBuchungsInfo;
					if ( p != null)
						retAbwSortSchl = Module1.Key_ToInt32( &p->AbwSortSchl_ );
				}
				GC.KeepAlive( this );
				return retAbwSortSchl;
			}
		}

		public virtual unsafe int SteuerschluesselNr
		{
			get
			{
				int retSteuerSchl = 0;
				{
					TBuchungsAccess.BuchungsInfo* p = m_pBuchungsInfo;
					if ( p != null)
						retSteuerSchl = Module1.Key_ToInt32( &p->SteuerSchl_ );
				}
				GC.KeepAlive( this );
				return retSteuerSchl;
			}
		}

        /// <summary>
        /// Reads the separately copied UStId_. The string comes from an implicit conversion of
        /// StringConvert, not from ToString as in the other text getters.
        /// </summary>
        public virtual unsafe string UStId
        {
            get
            {
                string retUStId = "";
                {
                    TBuchungsAccess.BuchungsInfo* p = m_pBuchungsInfo;
                    if ( p != null )
                        using ( var conv = new StringConvert( &p->UStId_ ) )
                            retUStId = conv;
                }
                GC.KeepAlive( this );
                return retUStId;
            }
        }

        public virtual unsafe decimal Waehrungsbetrag
		{
			get
			{
				decimal retWaehrungsbetrag = 0;
				{
					TBuchungsAccess.BuchungsInfo* p = m_pBuchungsInfo;
					if ( p != null)
						retWaehrungsbetrag = System.Convert.ToDecimal( p->WaehrungsBetrag_ );
				}
				GC.KeepAlive( this );
				return retWaehrungsbetrag;
			}
		}

		public virtual unsafe decimal Waehrungskurs
		{
			get
			{
				decimal retWaehrungskurs = 0;
				{
					TBuchungsAccess.BuchungsInfo* p = m_pBuchungsInfo;
					if ( p != null)
						retWaehrungskurs = System.Convert.ToDecimal( p->WaehrungsKurs_ );
				}
				GC.KeepAlive( this );
				return retWaehrungskurs;
			}
		}

		/// <summary>
		/// Any nonzero Brutto_ counts as true: for example, 1 or 255 give true and 0 gives false.
		/// Without a buffer the result is false.
		/// </summary>
		[ return: MarshalAs( UnmanagedType.U1 ) ]
		public virtual unsafe bool IsBrutto()
		{
			bool retIsBrutto = false;
			{
				TBuchungsAccess.BuchungsInfo* p = m_pBuchungsInfo;
				if ( p != null)
					retIsBrutto = ( p->Brutto_ == 0 ) ? false : true;
			}
			return retIsBrutto;
		}

		/// <summary>
		/// The result is whatever TBuchungsInfo_IsKostChanged reports for the buffer; without a
		/// buffer it is false.
		/// </summary>
		[ return: MarshalAs( UnmanagedType.U1 ) ]
		public virtual unsafe bool IsKostRelevant()
		{
			bool retKostRelevant = false;
			{
				TBuchungsAccess.BuchungsInfo* p = m_pBuchungsInfo;
                if ( p != null )
                    retKostRelevant = Module1.TBuchungsInfo_IsKostChanged( p );
			}
			GC.KeepAlive( this );
			return retKostRelevant;
		}


		/// <summary>
		/// The returned enumerable shares this object's buffer pointer rather than copying it, so
		/// it must not be used after this detail is disposed.
		/// </summary>
		public virtual unsafe IEnumerable GetKostaufteilungen( int nKreisNr )
		{
			return new KostaufteilungenEnumerable( m_pBuchungsInfo, nKreisNr );
		}

        /// <summary>
        /// Returns the parent passed to the public constructor, or null after the protected one.
        /// </summary>
        public virtual WeldeVia.Definitions.Fibu.IBuchung Buchung
        {
            get
            {
                return _parentBuchung;
            }
        }

		#endregion


		#region APIs for object expansion ("binding housekeeping") to and resource cleaning up.

		/// <summary>
		/// Native cleanup runs first, and base.Dispose sits in finally so the base is released even
		/// if the native destroy throws. Both paths reach CleanManagedResources.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
		{
			if ( disposing )
			{
				try
				{
					// Dispose managed resources.
					CleanUnmanagedResources();
				}
				finally
				{
					// And also deallocates own managed resources:
                    base.Dispose( true );
				}
			}
			else
			{
				try
				{
					CleanManagedResources();
				} finally
				{
					base.Dispose( false );
				}
			}
		}
		#endregion
	}
}
