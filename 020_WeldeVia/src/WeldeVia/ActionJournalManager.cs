/*
 * Wraps a native action-journal manager pointer and gives managed code its journal query and the
 * finalize-synchronization calls. The constructor takes a reference on the pointer through
 * Conditions.Required, and the Dispose override gives it back through Conditions.Release. That
 * pointer field is the state the query and synchronization methods read. Each of them copies the
 * pointer and returns a fallback (false or -1) when it is null. Otherwise it converts managed
 * enums to their native counterparts with the static Convert helpers and calls into the native
 * type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using WeldeVia.Definitions;

namespace weldevia
{
	using WeldeVia.Definitions;


	public class ActionJournalManager : DorrinexConnectObject, IActionJournalManager
	{
		/// <summary>
		/// Native object this wrapper holds a reference on; null when constructed with null or
		/// after disposal.
		/// </summary>
		protected unsafe TActionJournalManager *m_pTActionJournalManager;

		public unsafe ActionJournalManager(TActionJournalManager *pTActionJournalManager)
		{
			// init stays false if anything in the try throws, and then the finally still runs the
			// base class's dispose logic for the half-built object.
			bool init = false;
			try
			{
				m_pTActionJournalManager = pTActionJournalManager;
				if (pTActionJournalManager != null)
				{
					// Only a non-null pointer gets a reference here; _Dispose releases under the
					// same null check, so the two calls stay paired.
					Conditions.Required((TObject *)pTActionJournalManager);
				}
				// GC.KeepAlive keeps this wrapper reachable until this point, so a finalizer
				// cannot release the native pointer while it is still in use; most methods here
				// end with the same call for that reason.
				GC.KeepAlive(this);
				init = true;
			}
			finally
			{
				if (!init)
				{
					base.Dispose(true);
				}
			}
		}

		private unsafe void _Dispose()
		{
			// Release pairs with the Required call in the constructor, and nulling the field
			// afterwards makes a repeated call do nothing.
			if (m_pTActionJournalManager != null)
			{
				Conditions.Release((TObject *)m_pTActionJournalManager);
			}
			m_pTActionJournalManager = null;
		}

		private void _SafeDispose()
		{
			this._Dispose();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual unsafe bool IsActionJournalActive(WeldeVia.Definitions.SynchronizationPartner syncPartner, WeldeVia.Definitions.ActionJournalCriteria.ObjectType objectType)
		{
			bool result = false;
			// Working on a local copy means the null check and the native call see the same
			// pointer value.
			TActionJournalManager* pTActionJournalManager = m_pTActionJournalManager;
			if (pTActionJournalManager != null)
			{
				TActionJournalManager.eSynchronizationPartner synchronizationPartner;
				// Only the three known partners are forwarded; any other value returns false at
				// once, without a native call.
				switch (syncPartner)
				{
				case WeldeVia.Definitions.SynchronizationPartner.ePortal:
					synchronizationPartner = TActionJournalManager.eSynchronizationPartner.ePortal;
					break;
				case WeldeVia.Definitions.SynchronizationPartner.eDatev:
					synchronizationPartner = TActionJournalManager.eSynchronizationPartner.eDatev;
					break;
				case WeldeVia.Definitions.SynchronizationPartner.eGdpdu:
					synchronizationPartner = TActionJournalManager.eSynchronizationPartner.eGdpdu;
					break;
				default:
					GC.KeepAlive(this);
					return result;
				}

				// Object types map to native codes, for example Document becomes 6001; an unmapped
				// type is passed on as 0.
				uint nObjectType = ConvertObjectType(objectType);
				result = TActionJournalManager.IsActionJournalActive(pTActionJournalManager, synchronizationPartner, nObjectType);
			}

			GC.KeepAlive(this);
			return result;
		}

		public virtual unsafe int BeginFinalizeSynchronization()
		{
			// -1 signals that there is no native object; otherwise the native return code is
			// passed through unchanged. The second argument is always 0 here.
			int result = -1;
			TActionJournalManager* pTActionJournalManager = m_pTActionJournalManager;
			if (pTActionJournalManager != null)
			{
				result = TActionJournalManager.BeginFinalizeSynchronization(pTActionJournalManager, 0);
			}

			GC.KeepAlive(this);
			return result;
		}

		public virtual unsafe int AbortFinalizeSynchronization()
		{
			// Same -1 fallback when there is no native object; otherwise the native code is
			// returned as is.
			int result = -1;
			TActionJournalManager* pTActionJournalManager = m_pTActionJournalManager;
			if (pTActionJournalManager != null)
			{
				result = TActionJournalManager.AbortFinalizeSynchronization(pTActionJournalManager);
			}

			GC.KeepAlive(this);
			return result;
		}

		public virtual unsafe int CommitFinalizeSynchronization()
		{
			// Same -1 fallback as the other two synchronization wrappers.
			int result = -1;
			TActionJournalManager* pTActionJournalManager = m_pTActionJournalManager;
			if (pTActionJournalManager != null)
			{
				result = TActionJournalManager.CommitFinalizeSynchronization(pTActionJournalManager);
			}

			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Writes the native partner through the pointer and returns 0, or returns -1 for an
		/// unknown value. The output is preset to eDatev, so a failing call still leaves a defined
		/// value and the caller must check the return code.
		/// </summary>
		public static unsafe int ConvertSyncPartner(WeldeVia.Definitions.SynchronizationPartner syncPartner, TActionJournalManager.eSynchronizationPartner *eSyncPartner)
		{
			int result = -1;
			*eSyncPartner = TActionJournalManager.eSynchronizationPartner.eDatev;
			// The default label sits in the middle, but C# still takes it only when no case
			// matches; it handles eGdpdu and lets every other value leave with -1. Example: eGdpdu
			// gives *eSyncPartner = eGdpdu and 0.
			switch (syncPartner)
			{
			case WeldeVia.Definitions.SynchronizationPartner.ePortal:
				*eSyncPartner = TActionJournalManager.eSynchronizationPartner.ePortal;
				result = 0;
				break;
			default:
				if (syncPartner != WeldeVia.Definitions.SynchronizationPartner.eGdpdu)
				{
					break;
				}
				*eSyncPartner = TActionJournalManager.eSynchronizationPartner.eGdpdu;
				result = 0;
				break;
			case WeldeVia.Definitions.SynchronizationPartner.eDatev:
				*eSyncPartner = TActionJournalManager.eSynchronizationPartner.eDatev;
				result = 0;
				break;
			}
			return result;
		}

		/// <summary>
		/// Reverse mapping with the same contract: eDatev preset, 0 for a known native value, -1
		/// otherwise.
		/// </summary>
		public static unsafe int ConvertSyncPartner(TActionJournalManager.eSynchronizationPartner eSyncPartner, WeldeVia.Definitions.SynchronizationPartner *syncPartner)
		{
			int result = -1;
			*syncPartner = WeldeVia.Definitions.SynchronizationPartner.eDatev;
			switch (eSyncPartner)
			{
			case TActionJournalManager.eSynchronizationPartner.ePortal:
				*syncPartner = WeldeVia.Definitions.SynchronizationPartner.ePortal;
				result = 0;
				break;
			default:
				if (eSyncPartner != TActionJournalManager.eSynchronizationPartner.eGdpdu)
				{
					break;
				}
				*syncPartner = WeldeVia.Definitions.SynchronizationPartner.eGdpdu;
				result = 0;
				break;
			case TActionJournalManager.eSynchronizationPartner.eDatev:
				*syncPartner = WeldeVia.Definitions.SynchronizationPartner.eDatev;
				result = 0;
				break;
			}
			return result;
		}

		/// <summary>
		/// Only eLockNone and eLockRead have native counterparts; any other mode returns -1 and
		/// leaves eLockNone in the output.
		/// </summary>
		public static unsafe int ConvertLockMode(WeldeVia.Definitions.ActionJournalLockMode lockMode, TActionJournalManager.eActionJournalLockMode *eLockMode)
		{
			int result = -1;
			*eLockMode = TActionJournalManager.eActionJournalLockMode.eLockNone;
			if (lockMode != WeldeVia.Definitions.ActionJournalLockMode.eLockNone)
			{
				if (lockMode == WeldeVia.Definitions.ActionJournalLockMode.eLockRead)
				{
					*eLockMode = TActionJournalManager.eActionJournalLockMode.eLockRead;
					result = 0;
				}
			}
			else
			{
				*eLockMode = TActionJournalManager.eActionJournalLockMode.eLockNone;
				result = 0;
			}

			return result;
		}

		/// <summary>
		/// Maps the five object types to the consecutive codes 6000 to 6004; None and any other
		/// value give 0, which the reverse method below turns back into None.
		/// </summary>
		public static uint ConvertObjectType(WeldeVia.Definitions.ActionJournalCriteria.ObjectType objectType)
		{
			uint result = 0u;
			switch (objectType)
			{
			case WeldeVia.Definitions.ActionJournalCriteria.ObjectType.Customer:
				result = 6000u;
				break;
			case WeldeVia.Definitions.ActionJournalCriteria.ObjectType.Document:
				result = 6001u;
				break;
			case WeldeVia.Definitions.ActionJournalCriteria.ObjectType.Firm:
				result = 6002u;
				break;
			case WeldeVia.Definitions.ActionJournalCriteria.ObjectType.Manager:
				result = 6003u;
				break;
			case WeldeVia.Definitions.ActionJournalCriteria.ObjectType.Organization:
				result = 6004u;
				break;
			}

			return result;
		}

		public static WeldeVia.Definitions.ActionJournalCriteria.ObjectType ConvertObjectType(uint nObjectType)
		{
			WeldeVia.Definitions.ActionJournalCriteria.ObjectType result = WeldeVia.Definitions.ActionJournalCriteria.ObjectType.None;
			// Subtracting 6000 turns the codes into the case indexes 0 to 4: 6003 gives 3 and so
			// Manager, while 5999 gives -1 and 0 gives -6000, both falling through to None.
			switch ((int)nObjectType - 6000)
			{
			case 0:
				result = WeldeVia.Definitions.ActionJournalCriteria.ObjectType.Customer;
				break;
			case 1:
				result = WeldeVia.Definitions.ActionJournalCriteria.ObjectType.Document;
				break;
			case 2:
				result = WeldeVia.Definitions.ActionJournalCriteria.ObjectType.Firm;
				break;
			case 3:
				result = WeldeVia.Definitions.ActionJournalCriteria.ObjectType.Manager;
				break;
			case 4:
				result = WeldeVia.Definitions.ActionJournalCriteria.ObjectType.Organization;
				break;
			}

			return result;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches release the native pointer first and pass the same flag on to the base
			// class; the finally makes the base cleanup run even when the release throws.
			if (disposing)
			{
				try
				{
					this._Dispose();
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
