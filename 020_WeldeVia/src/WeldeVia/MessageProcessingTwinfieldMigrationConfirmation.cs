/*
 * Message processing step that holds at most one counted reference to a client record.
 * DoPreVerarbeitung swaps it for the client it is given, and disposing with disposing set to true
 * releases it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Dorrinex.CLI.BO;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Common;

namespace weldevia
{
	public class MessageProcessingTwinfieldMigrationConfirmation : MessageProcessingTool
	{
		private unsafe void Resets()
		{
			TMandant* ptr = this.m_pTMandant;
			if (ptr != null)
			{
				((TObject*)ptr)->Release();
			}
			this.m_pTMandant = null;
		}

		/// <summary>
		/// Passing the same pointer again changes nothing, so repeated calls keep exactly one
		/// reference. A different pointer releases the old one before taking the new one. A null
		/// client leaves the current reference in place and returns -1.
		/// </summary>
		public override unsafe int DoPreVerarbeitung(TMandant** pTMandant)
		{
			int result = -1;
			TMandant* pMandant = *pTMandant;
			if (pMandant != null)
			{
				TMandant* pOldMandant = this.m_pTMandant;
				if (pMandant != pOldMandant)
				{
					if (pOldMandant != null)
					{
						((TObject*)pOldMandant)->Release();
					}
					this.m_pTMandant = *pTMandant;
					if (this.m_pTMandant != null)
					{
						((TObject*)this.m_pTMandant)->AddRef();
					}
				}
				result = 0;
			}
			GC.KeepAlive(this);
			return result;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				try
				{
					this.Resets();
					// The return does not skip finally, so base.Dispose(true) always follows
					// Resets.
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}

		private unsafe TMandant* m_pTMandant;
	}
}
