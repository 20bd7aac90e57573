/*
 * Wraps native business-partner, branch-address and child objects as read-only contact records.
 * Kontakt holds either a partner pointer or a branch pointer, and it can also hold a second
 * Kontakt built from a fallback partner. KontaktFirma and KontaktPerson each wrap a partner
 * pointer to expose company or person fields, and Kind wraps a native child record. Every wrapper
 * takes a native reference when constructed and releases it in its dispose routine, zeroing the
 * field so a repeated dispose does nothing. Fields are read by name through Text and Datum. Apart
 * from KontaktType, every setter throws, so these objects can only be read.
 */
using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Enums;
using WeldeVia.Helper;
using Interop.dorrinexfastobjects;

using WeldeVia.Definitions;
using weldevia;

namespace weldevia
{
	public partial class Kontakt : DorrinexConnectObject, WeldeVia.Definitions.IKontakt
	{
		// Attributes
		protected unsafe  TGeschaeftspartner* m_pGeschaeftspartner;
		/// <summary>
		/// Branch address pointer. Only the TFiliale constructor sets it; the partner constructors
		/// set it to null, so at most one of it and the partner pointer is non-null after
		/// construction.
		/// </summary>
		protected unsafe  TFiliale* m_pTFiliale;
		/// <summary>
		/// Second contact built from the fallback partner by the two-pointer constructor. It is
		/// disposed when this contact is disposed.
		/// </summary>
		protected Kontakt m_kontaktFallback;
		/// <summary>
		/// Managed copy of the parent GUID written by SetParentID. It is Guid.Empty until then.
		/// </summary>
		protected Guid m_ParentId;
		protected WeldeVia.Definitions.Adresse _hauptAdresse;
		protected WeldeVia.Definitions.Enums.KontaktType _KontaktType;
		protected List<WeldeVia.Definitions.Kommunikation> _KommunikationsListe;	
	
		// Functions
		
		public unsafe Kontakt(TGeschaeftspartner* p, TGeschaeftspartner* pFallback)
		{
			try
			{
				m_pGeschaeftspartner = p;
				
				// The fallback wrapper takes its own reference on pFallback through the
				// single-pointer constructor. It is created even when pFallback is null, and then
				// it holds no pointer.
				m_kontaktFallback = new Kontakt(pFallback);
				
				m_pTFiliale = null;
				
				// Only a non-null partner gets a reference. Dispose checks for null the same way,
				// so references stay balanced.
				if (p != null)
					Module1.TObject_AddRef((TObject*)p);

				// Keeps this object reachable until construction ends, so the finalizer's release
				// cannot run before the reference has been taken.
				System.GC.KeepAlive(this);
			}
			catch
			{
				// Release resources already allocated
				base.Dispose(true);
				throw;
			}
		}
		
		/// <summary>
		/// Branch-only contact with no partner and no fallback, so partner-based properties such as
		/// IsFirma return false.
		/// </summary>
		public unsafe Kontakt(TFiliale* pTFiliale)
		{
			try
			{
				m_pTFiliale = pTFiliale;
				m_pGeschaeftspartner = null;
				m_kontaktFallback = null;
				
				if (pTFiliale != null)
					Module1.TObject_AddRef((TObject*)pTFiliale);

				System.GC.KeepAlive(this);
			}
			catch
			{
				// Release resources already allocated
				base.Dispose(true);
				throw;
			}
		}
		
		/// <summary>
		/// Partner-only contact with neither a fallback nor a branch address.
		/// </summary>
		public unsafe Kontakt(TGeschaeftspartner* p)
		{
			try
			{
				m_pGeschaeftspartner = p;
				m_kontaktFallback = null;
				m_pTFiliale = null;
				
				if (p != null)
					Module1.TObject_AddRef((TObject*)p);

				System.GC.KeepAlive(this);
			}
			catch
			{
				// Release resources already allocated
				base.Dispose(true);
				throw;
			}
		}
		
		/// <summary>
		/// Releases partner and address with TObject_Release, then disposes the fallback wrapper, which does
		/// its own release.
		/// </summary>
		private unsafe void Kontakt_Dispose_Impl(global::System.Boolean bForce)
		{
			TGeschaeftspartner* pGeschaeftspartner  =  m_pGeschaeftspartner;
			if (pGeschaeftspartner != null)
			{
				Module1.TObject_Release((TObject*)pGeschaeftspartner);
			}
			m_pGeschaeftspartner = (TGeschaeftspartner*)0;
			
			TFiliale* pTFiliale  =  m_pTFiliale;
			if (pTFiliale != null)
			{
				Module1.TObject_Release((TObject*)pTFiliale);
			}
			m_pTFiliale = (TFiliale*)0;

			// Clearing the field after Dispose means a repeated dispose of this contact does not
			// dispose the fallback a second time.
			Kontakt kontaktFallback = m_kontaktFallback;
			if (kontaktFallback != null)
			{
				kontaktFallback.Dispose();
				m_kontaktFallback = null;
			}
		}
		
		private void Kontakt_Dispose_Override(global::System.Boolean disposing)
		{
			
			Kontakt_Dispose_Impl(disposing);
		}
		
		/// <summary>
		/// Returns the raw pointer without a TObject_AddRef; the caller must not release it and must keep this
		/// object alive while using it.
		/// </summary>
		public unsafe TGeschaeftspartner* GetGeschaeftspartner()
		{
			return m_pGeschaeftspartner;
		}

		/// <summary>
		/// Same contract as GetGeschaeftspartner: the raw branch pointer with no added reference.
		/// It is null for partner contacts.
		/// </summary>
		public unsafe TFiliale* GetZusatzadresse()
		{
			return m_pTFiliale;
		}

		/// <summary>
		/// Converts the native GUID through AdGUID_ToGuid and keeps a managed copy; the native value is not
		/// held.
		/// </summary>
		public unsafe void SetParentID(AdGUID* parentID)
		{
			var parentGuid = Module1.AdGUID_ToGuid(parentID);
			m_ParentId = parentGuid;
			System.GC.KeepAlive(this);
		}
		
		// Property: IsAbstract
		public virtual global::System.Boolean IsAbstract
		{
			get
			{
				return true;	
			}
			
		}

		public virtual WeldeVia.Definitions.Enums.KontaktType KontaktType
		{
			get
			{
				return this._KontaktType;	
			}
			set
			{
				this._KontaktType = value;
			}
			
		}
		
		public virtual global::System.String TypBeschreibung
		{
			get
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
			
			set
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
		}
		
		/// <summary>
		/// Name, Name2, Name3, Name4 and Kurzname each read the field of the same name through
		/// Text, and their setters throw.
		/// </summary>
		public virtual global::System.String Name
		{
			get
			{
				return this.Text("Name");
			}

			set
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
		}
		
		public virtual global::System.String Name2
		{
			get
			{
				return this.Text("Name2");
			}

			set
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
		}
		
		public virtual global::System.String Name3
		{
			get
			{
				return this.Text("Name3");
			}

			set
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
		}
		
		public virtual global::System.String Name4
		{
			get
			{
				return this.Text("Name4");
			}

			set
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
		}
		
		public virtual global::System.String Kurzname
		{
			get
			{
				return this.Text("Kurzname");
			}

			set
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
		}
		
		/// <summary>
		/// False without a partner; otherwise the result of the native TGeschaeftspartner_IsFirma check.
		/// </summary>
		public virtual unsafe global::System.Boolean IsFirma
		{
			get
			{
				{
					// Takes the pointer through GetGeschaeftspartner without a new reference. The
					// KeepAlive calls keep this wrapper, and so its reference, alive until the
					// native check has returned.
					TGeschaeftspartner* pGeschaeftspartner  =  this.GetGeschaeftspartner();
					if (pGeschaeftspartner != null)
					{
						// Any nonzero native result counts as true.
						bool returnValue= Module1.TGeschaeftspartner_IsFirma(pGeschaeftspartner)!=0;
						System.GC.KeepAlive(this);
						return returnValue;
					}
				}
				System.GC.KeepAlive(this);
				return false;
			}
		}
		
		/// <summary>
		/// False without a partner; otherwise the result of the native TGeschaeftspartner_IsPerson check.
		/// </summary>
		public virtual unsafe global::System.Boolean IsPerson
		{
			get
			{
				{
					// Mirrors IsFirma using the person check, so a branch-only contact also
					// returns false here.
					TGeschaeftspartner* pGeschaeftspartner  =  this.GetGeschaeftspartner();
					if (pGeschaeftspartner != null)
					{
						bool returnValue= Module1.TGeschaeftspartner_IsPerson(pGeschaeftspartner)!=0;
						System.GC.KeepAlive(this);
						return returnValue;
					}
				}
				System.GC.KeepAlive(this);
				return false;
			}
		}
		
		public virtual System.Collections.Generic.List<WeldeVia.Definitions.Adresse> Adresse
		{
			get
			{
				// Each read calls GetAdressen again, and the setter throws.
				return this.GetAdressen();
			}

			set
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
		}
		
		public virtual System.Collections.Generic.List<WeldeVia.Definitions.Kommunikation> Kommunikation
		{
			get
			{
				// Each read calls GetKommunikation again, and the setter throws.
				return this.GetKommunikation();
			}

			set
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
		}
		
		public virtual unsafe WeldeVia.Definitions.IKontaktFirma FirmenDaten
		{
			get
			{
				// Each read creates a new KontaktFirma over the same partner pointer, which takes
				// its own reference. That reference is given back only when the returned object is
				// disposed. A branch-only contact passes null, giving a wrapper with no partner.
				WeldeVia.Definitions.IKontaktFirma returnValue = new KontaktFirma(this.m_pGeschaeftspartner);
				return returnValue;
			}
			
		}

		public virtual unsafe WeldeVia.Definitions.IKontaktPerson PersonDaten
		{
			get
			{
				// Same as FirmenDaten, but wraps the partner as KontaktPerson.
				WeldeVia.Definitions.IKontaktPerson returnValue = new KontaktPerson(this.m_pGeschaeftspartner);
				return returnValue;
			}
			
		}
		
		public virtual System.Collections.Generic.List<WeldeVia.Definitions.SteuernummerFinanzamt> SteuernummerFinanzamtListe
		{
			get
			{
				// Returns a new empty list on every read and reads nothing from the native
				// partner.
				return new List<SteuernummerFinanzamt>();	
			}
			
		}
		
		public virtual System.Collections.Generic.List<WeldeVia.Definitions.Bankverbindung> Bankverbindungen
		{
			get
			{
				return new List<Bankverbindung>();	
			}
			
		}

		/// <summary>
		/// Runs the contact's own release before base.Dispose, which sits in a finally block so it
		/// still runs if a native release throws.
		/// </summary>
		protected override void Dispose (global::System.Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					Kontakt_Dispose_Override(true);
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
					Kontakt_Dispose_Override(false);
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}



namespace weldevia
{
	public partial class KontaktFirma : DorrinexConnectObject, WeldeVia.Definitions.IKontaktFirma
	{
		/// <summary>
		/// One reference per wrapper, taken in the constructor and released and zeroed in
		/// KontaktFirma_Dispose_Impl.
		/// </summary>
		protected unsafe TGeschaeftspartner* m_pGeschaeftspartner;

		protected unsafe TGeschaeftspartner* GetGeschaeftspartner ()
		{
			return m_pGeschaeftspartner;
		}

		public unsafe KontaktFirma(TGeschaeftspartner* p)
		{
			try
			{
				m_pGeschaeftspartner = p;
				
				if (p != null)
					Module1.TObject_AddRef((TObject*)p);

				System.GC.KeepAlive(this);
			}
			catch
			{
				// Release resources already allocated
				base.Dispose(true);
				throw;
			}
		}
		
		private unsafe void KontaktFirma_Dispose_Impl(global::System.Boolean bForce)
		{
			TGeschaeftspartner* pGeschaeftspartner  =  m_pGeschaeftspartner;
			if (pGeschaeftspartner != null)
			{
				Module1.TObject_Release((TObject*)pGeschaeftspartner);
			}
			// Zeroing the field makes a second dispose skip the release.
			m_pGeschaeftspartner = (TGeschaeftspartner*)0;
		}
		
		private void KontaktFirma_Dispose_Override(global::System.Boolean disposing)
		{
			
			KontaktFirma_Dispose_Impl(disposing);
		}
		
		// Property: IsAbstract
		public virtual global::System.Boolean IsAbstract
		{
			get
			{
				return true;	
			}
			
		}
		
		public virtual global::System.String Bezeichnung
		{
			get
			{
				// Bezeichnung and LangBezeichnung are read by field name through Text, and writes
				// throw.
				return this.Text("Bezeichnung");
			}

			set
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
		}
		
		public virtual global::System.String LangBezeichnung
		{
			get
			{
				return this.Text("LangBezeichnung");
			}

			set
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
		}

		protected override void Dispose (global::System.Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					KontaktFirma_Dispose_Override(true);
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
					KontaktFirma_Dispose_Override(false);
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}



namespace weldevia
{
	public partial class KontaktPerson : DorrinexConnectObject, WeldeVia.Definitions.IKontaktPerson
	{
		/// <summary>
		/// One reference per wrapper, taken in the constructor and released and zeroed in
		/// KontaktPerson_Dispose_Impl.
		/// </summary>
		protected unsafe TGeschaeftspartner* m_pGeschaeftspartner;

		protected unsafe TGeschaeftspartner* GetGeschaeftspartner ()
		{
			return m_pGeschaeftspartner;
		}

		public unsafe KontaktPerson(TGeschaeftspartner* p)
		{
			try
			{
				m_pGeschaeftspartner = p;
				
				if (p != null)
					Module1.TObject_AddRef((TObject*)p);

				System.GC.KeepAlive(this);
			}
			catch
			{
				// Release resources already allocated
				base.Dispose(true);
				throw;
			}
		}
		
		private unsafe void KontaktPerson_Dispose_Impl(global::System.Boolean bForce)
		{
			TGeschaeftspartner* pGeschaeftspartner  =  m_pGeschaeftspartner;
			if (pGeschaeftspartner != null)
			{
				Module1.TObject_Release((TObject*)pGeschaeftspartner);
			}
			m_pGeschaeftspartner = (TGeschaeftspartner*)0;
		}
		
		private void KontaktPerson_Dispose_Override(global::System.Boolean disposing)
		{
			
			KontaktPerson_Dispose_Impl(disposing);
		}
		
		// Property: IsAbstract
		public virtual global::System.Boolean IsAbstract
		{
			get
			{
				return true;	
			}
		}
		
		public virtual global::System.String Name
		{
			get
			{
				// Person text fields are read by name through Text, while Geburtstag goes through
				// Datum.
				return this.Text("Name");
			}

			set
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
		}
		
		public virtual global::System.String Vorname
		{
			get
			{
				return this.Text("Vorname");
			}

			set
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
		}
		
		public virtual global::System.String Titel
		{
			get
			{
				return this.Text("Titel");
			}

			set
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
		}
		
		public virtual global::System.String Anrede
		{
			get
			{
				return this.Text("Anrede");
			}

			set
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
		}
		
		public virtual global::System.String AkadGrad
		{
			get
			{
				return this.Text("AkadGrad");
			}

			set
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
		}
		
		
		public virtual System.Nullable<DateTime> Geburtstag
		{
			get
			{
				// The nullable value from Datum is passed straight through.
				return this.Datum("Geburtstag");
			}

			set
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
		}
		
		public virtual global::System.String eTIN
		{
			get
			{
				// Does not read the partner: every read returns an empty string.
				return "";
			}
			
			set
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
		}
		
		public virtual global::System.String SteuerIdentnummer
		{
			get
			{
				return this.Text("SteuerIdentnummer");
			}

			set
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
		}
		
		public virtual global::System.String Beruf
		{
			get
			{
				return this.Text("Beruf");
			}

			set
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
		}

		protected override void Dispose (global::System.Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					KontaktPerson_Dispose_Override(true);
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
					KontaktPerson_Dispose_Override(false);
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
namespace weldevia
{
	public partial class Kind : DorrinexConnectObject, WeldeVia.Definitions.IKind
	{
		/// <summary>
		/// Native child record that holds one reference from the constructor until
		/// Kind_Dispose_Impl.
		/// </summary>
		protected unsafe TKind* m_pKind;
		/// <summary>
		/// Both constructors start it at Guid.Empty.
		/// </summary>
		protected Guid m_ParentId;
		protected unsafe TGeschaeftspartner* m_pGPFallback;

		/// <summary>
		/// Only the child gets TObject_AddRef; the fallback partner is stored without one, so this object
		/// never releases it and its owner must keep it alive.
		/// </summary>
		public unsafe Kind(TKind* p, TGeschaeftspartner* pGPFallback)
		{
			try
			{
				m_ParentId= Guid.Empty;
				m_pKind = p;
				m_pGPFallback = pGPFallback;
				if (p != null)
					Module1.TObject_AddRef((TObject*)p);

				System.GC.KeepAlive(this);
			}
			catch
			{
				// Release resources already allocated
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Child without a fallback partner, so m_pGPFallback stays null.
		/// </summary>
		public unsafe Kind(TKind* p)
		{
			try
			{
				m_ParentId = Guid.Empty;
				m_pKind = p;
				m_pGPFallback = null;

				if (p != null)
					Module1.TObject_AddRef((TObject*)p);

				System.GC.KeepAlive(this);
			}
			catch
			{
				// Release resources already allocated
				base.Dispose(true);
				throw;
			}
		}

		private unsafe void Kind_Dispose_Impl(global::System.Boolean bForce)
		{
			TKind* pKind  =  m_pKind;
			if (pKind != null)
			{
				Module1.TObject_Release((TObject*)pKind);
			}
			// Zeroing the field makes a repeated dispose skip the release.
			m_pKind = (TKind*)0;
		}
		
		private void Kind_Dispose_Override(global::System.Boolean disposing)
		{
			Kind_Dispose_Impl(disposing);
		}

		public virtual global::System.Boolean IsAbstract
		{
			get
			{
				return true;	
			}
			
		}

		public virtual WeldeVia.Definitions.IKontakt Kontakt
		{
			get
			{
				// Each read calls GetKontakt, and the setter throws.
				return this.GetKontakt();
			}

			set
			{
				throw new Exception("invalid operation, not (yet?) implemented");
			}
		}

		protected override void Dispose (global::System.Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					Kind_Dispose_Override(true);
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
					Kind_Dispose_Override(false);
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
