/*
 * Wraps a native power-of-attorney record and adds authorisation flags and a version value to the
 * VastRecht base wrapper. The pointer goes to the base constructor and is also kept here under
 * this class's own reference, which _Dispose releases. The flag properties and VdbVersion read
 * lazily: the first get asks the native record and caches the answer in a nullable field. Later
 * gets and any set work only on that cache, so a set changes only the cache. Several setters just
 * store values in private fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security;

namespace weldevia
{
	using WeldeVia.Definitions;
	using WeldeVia.Definitions.Enums;


	public unsafe class Vollmacht : VastRecht, IVollmacht
	{
		/// <summary>
		/// Same native object as the base wrapper's, seen as TVdbVvwRecht for the flag queries.
		/// </summary>
		private unsafe TVdbVvwRecht *m_pVollmacht;

		private string _authorisationCompanyName;

		private string _authorisationExclusion;

		private MandantenType _authorisationPersonType;

		private VDBVersion? _vdbVersion;

		private DateTime? _authorisationGueltigVon;

		private bool? _authorisationIsSubauthorisation;

		private bool? _authorisationIsTaxAssessment;

		private bool? _authorisationIsEnforcement;

		private bool? _authorisationIsDeletePreviousAuthorisation;

		private bool? _authorisationIsUnlimitedDataRetrieval;

		private bool? _authorisationIsDigitalNotification;

		private List<SteuernummerFinanzamt> _steuernummerFinanzamtListe;

		public unsafe Vollmacht(TVollmacht *pVollmacht)
			: base((TVastRecht *)pVollmacht)
		{
			bool init = false;
			try
			{
				// m_pVollmacht is still null when the constructor body starts. A non-null argument
				// is therefore stored here and gets one reference through Conditions.Required,
				// while a null argument leaves the field null.
				if (m_pVollmacht != (TVdbVvwRecht *)pVollmacht)
				{
					if (m_pVollmacht != null)
					{
						Conditions.Release((TObject *)m_pVollmacht);
					}
					m_pVollmacht = (TVdbVvwRecht *)pVollmacht;
					if (pVollmacht != null)
					{
						Conditions.Required((TObject *)pVollmacht);
					}
				}

				GC.KeepAlive(this);
				init = true;
			}
			finally
			{
				// If the body throws, the base cleanup still runs for the half-built object.
				if (!init)
				{
					base.Dispose(true);
				}
			}
		}

		private unsafe void _Dispose()
		{
			if (m_pVollmacht != null)
			{
				// Releases this class's own reference and clears the field, so a repeated call
				// does nothing.
				Conditions.Release((TObject *)m_pVollmacht);
			}
			m_pVollmacht = null;
		}

		private void _SafeDispose()
		{
			this._Dispose();
		}

		/// <summary>
		/// Returns -1 without a native call when there is no record; otherwise deletes through the
		/// base native type, with the pointer cast back to TVastRecht.
		/// </summary>
		public override unsafe int Delete()
		{
			int nResult = -1;
			if (m_pVollmacht != null)
			{
				nResult = TVastRecht.Delete((TVastRecht *)m_pVollmacht);
			}

			GC.KeepAlive(this);
			return nResult;
		}


		/// <summary>
		/// Always reports 0 without touching the native record.
		/// </summary>
		public override int Reorganize()
		{
			int num = 0;
			return num;
		}

		/// <summary>
		/// Firmenname, MandantenType and Ausschluss are write-only; each stores its value in a
		/// private field.
		/// </summary>
		public virtual string Firmenname
		{
			set
			{
				_authorisationCompanyName = value;
			}
		}

		public virtual MandantenType MandantenType
		{
			set
			{
				_authorisationPersonType = value;
			}
		}

		public virtual unsafe bool UntervollmachtenMoeglich
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				TVdbVvwRecht * val;
				bool result;
				// Lazy read: the native flag is fetched once and cached. If the cache is still
				// empty afterwards, for example with no native record and no earlier set, .Value
				// throws InvalidOperationException.
				if (!_authorisationIsSubauthorisation.HasValue)
				{
					val = m_pVollmacht;
					if (val != null)
					{
						bool? authorisationIsSubauthorisation = TVdbVvwRecht.IsSubauthorisation(val);
						_authorisationIsSubauthorisation = authorisationIsSubauthorisation;
					}
				}

				result = _authorisationIsSubauthorisation.Value;
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// Setting only fills the cache, so later gets return this value instead of asking
				// the native record.
				bool? authorisationIsSubauthorisation = value;
				_authorisationIsSubauthorisation = authorisationIsSubauthorisation;
				GC.KeepAlive(this);
			}
		}

		public virtual string Ausschluss
		{
			set
			{
				_authorisationExclusion = value;
			}
		}

		public virtual unsafe bool EntgegennahmeSteuerbescheide
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				TVdbVvwRecht * val;
				bool result;
				// Same lazy cache as UntervollmachtenMoeglich, here for the tax-assessment flag.
				if (!_authorisationIsTaxAssessment.HasValue)
				{
					val = m_pVollmacht;
					if (val != null)
					{
						bool? authorisationIsTaxAssessment = TVdbVvwRecht.IsTaxAssessment(val);
						_authorisationIsTaxAssessment = authorisationIsTaxAssessment;
					}
				}

				result = _authorisationIsTaxAssessment.Value;
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				bool? authorisationIsTaxAssessment = value;
				_authorisationIsTaxAssessment = authorisationIsTaxAssessment;
				GC.KeepAlive(this);
			}
		}

		public virtual unsafe bool EntgegennahmeMahnungen
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				TVdbVvwRecht * val;
				bool result;
				// Same lazy cache and the same exception when it stays empty.
				if (!_authorisationIsEnforcement.HasValue)
				{
					val = m_pVollmacht;
					if (val != null)
					{
						bool? authorisationIsEnforcement = TVdbVvwRecht.IsEnforcement(val);
						_authorisationIsEnforcement = authorisationIsEnforcement;
					}
				}

				result = _authorisationIsEnforcement.Value;
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				bool? authorisationIsEnforcement = value;
				_authorisationIsEnforcement = authorisationIsEnforcement;
				GC.KeepAlive(this);
			}
		}

		public virtual unsafe bool ErloeschenVollmacht
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				TVdbVvwRecht * val;
				bool result;
				// Same lazy cache; a set value overrides what the native record would report.
				if (!_authorisationIsDeletePreviousAuthorisation.HasValue)
				{
					val = m_pVollmacht;
					if (val != null)
					{
						bool? authorisationIsDeletePreviousAuthorisation = TVdbVvwRecht.IsDeletePreviousAuthorisation(val);
						_authorisationIsDeletePreviousAuthorisation = authorisationIsDeletePreviousAuthorisation;
					}
				}

				result = _authorisationIsDeletePreviousAuthorisation.Value;
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				bool? authorisationIsDeletePreviousAuthorisation = value;
				_authorisationIsDeletePreviousAuthorisation = authorisationIsDeletePreviousAuthorisation;
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Fixed to false; the setter discards its value.
		/// </summary>
		public virtual bool AbrufbefugnisNichtErteilt
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
			}
		}

		public virtual unsafe bool UnbeschraenkteAbrufbefugnis
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				TVdbVvwRecht * val;
				bool result;
				// Same lazy cache as the other flags; it is filled at most once from the native
				// record.
				if (!_authorisationIsUnlimitedDataRetrieval.HasValue)
				{
					val = m_pVollmacht;
					if (val != null)
					{
						bool? authorisationIsUnlimitedDataRetrieval = TVdbVvwRecht.IsUnlimitedDataRetrieval(val);
						_authorisationIsUnlimitedDataRetrieval = authorisationIsUnlimitedDataRetrieval;
					}
				}

				result = _authorisationIsUnlimitedDataRetrieval.Value;
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				bool? authorisationIsUnlimitedDataRetrieval = value;
				_authorisationIsUnlimitedDataRetrieval = authorisationIsUnlimitedDataRetrieval;
				GC.KeepAlive(this);
			}
		}

		public virtual unsafe bool DivaTeilnahme
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				TVdbVvwRecht * val;
				bool result;
				// Same lazy cache pattern for the digital-notification flag.
				if (!_authorisationIsDigitalNotification.HasValue)
				{
					val = m_pVollmacht;
					if (val != null)
					{
						bool? authorisationIsDigitalNotification = TVdbVvwRecht.IsDigitalNotification(val);
						_authorisationIsDigitalNotification = authorisationIsDigitalNotification;
					}
				}

				result = _authorisationIsDigitalNotification.Value;
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				bool? authorisationIsDigitalNotification = value;
				_authorisationIsDigitalNotification = authorisationIsDigitalNotification;
				GC.KeepAlive(this);
			}
		}

		public virtual unsafe VDBVersion VdbVersion
		{
			get
			{
				// Same lazy cache; the enum cast does not check that the native number is a named
				// VDBVersion member.
				if (!_vdbVersion.HasValue)
				{
					TVdbVvwRecht * pVollmacht = m_pVollmacht;
					if (pVollmacht != null)
					{
						VDBVersion? vdbVersion = (VDBVersion)TVdbVvwRecht.GetVdbVersion(pVollmacht);
						_vdbVersion = vdbVersion;
					}
				}

				VDBVersion result = _vdbVersion.Value;
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				VDBVersion? vdbVersion = value;
				_vdbVersion = vdbVersion;
				GC.KeepAlive(this);
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Disposing goes through _SafeDispose and finalization calls _Dispose directly. Both
			// release this class's reference before the base cleanup, which the finally guarantees
			// even if the release throws.
			if (disposing)
			{
				try
				{
					this._SafeDispose();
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
					this._Dispose();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
