/*
 * Wraps one reference-counted native object, either a branch (Filiale) or a contact person,
 * depending on which constructor is used. The constructor takes a reference with AddRef. Resets
 * gives it back with Release, and Dispose runs Resets on both its paths before handing over to the
 * base class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Dorrinex.CLI.BO;
using Dorrinex.CLI.Base;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Common;

namespace weldevia
{
	public class AnsprechPartner : DorrinexConnectObject, IAnsprechpartner
	{
		public unsafe AnsprechPartner(TFiliale* m_pTFiliale)
		{
			try
			{
				// Clearing the unused pointer lets Resets treat both fields the same way. Only the
				// pointer that was passed in can hold a reference.
				this.m_pTAnsprechPartner = null;
				this.m_pTFiliale = m_pTFiliale;
				if (m_pTFiliale != null)
				{
					((TObject*)m_pTFiliale)->AddRef();
				}
				// Keeps the object reachable until construction has finished, so its finalizer
				// cannot run while the constructor is still working.
				GC.KeepAlive(this);
			}
			catch
			{
				// If construction fails, the base part is disposed before the exception goes on to
				// the caller.
				base.Dispose(true);
				throw;
			}
		}

		public unsafe AnsprechPartner(TAnsprechPartner* pTAnsprechPartner)
		{
			try
			{
				this.m_pTAnsprechPartner = pTAnsprechPartner;
				this.m_pTFiliale = null;
				if (pTAnsprechPartner != null)
				{
					((TObject*)pTAnsprechPartner)->AddRef();
				}
				GC.KeepAlive(this);
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Releases each held reference once and sets the field to null, so a second call releases
		/// nothing.
		/// </summary>
		private unsafe void Resets()
		{
			TAnsprechPartner* ptr = this.m_pTAnsprechPartner;
			if (ptr != null)
			{
				((TObject*)ptr)->Release();
			}
			this.m_pTAnsprechPartner = null;
			TFiliale* ptr2 = this.m_pTFiliale;
			if (ptr2 != null)
			{
				((TObject*)ptr2)->Release();
			}
			this.m_pTFiliale = null;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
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
			try
			{
				this.Resets();
			}
			finally
			{
				base.Dispose(false);
			}
		}

		private unsafe TAnsprechPartner* m_pTAnsprechPartner;

		private unsafe TFiliale* m_pTFiliale;
	}
}
