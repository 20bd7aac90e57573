/*
 * Message processing step that stores metadata and a library handle on construction. It takes a
 * counted reference to the client record in DoPreVerarbeitung and releases that reference through
 * Resets when disposed with disposing set to true.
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
	public class MessageProcessingGGW : MessageProcessingTool
	{
		public MessageProcessingGGW(PortaldatenMetadaten metadaten, IBOLibrary boLibrary)
		{
			try
			{
				this.m_metadaten = metadaten;
				this.m_boLibrary = boLibrary;
				// Keeps the object alive until construction is complete.
				GC.KeepAlive(this);
			}
			catch
			{
				// If construction fails, the base part is disposed before the exception is
				// rethrown.
				base.Dispose(true);
				throw;
			}
		}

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
		/// The result is 0 when *pTMandant is not null, and the reference is then AddRef'd and
		/// stored. It is -1 otherwise, with the field left cleared.
		/// </summary>
		public override unsafe int DoPreVerarbeitung(TMandant** pTMandant)
		{
			int result = -1;
			this.m_pTMandant = null;
			TMandant* pMandant = *pTMandant;
			if (pMandant != null)
			{
				this.m_pTMandant = pMandant;
				if (pMandant != null)
				{
					((TObject*)pMandant)->AddRef();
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
					// finally still calls base.Dispose(true) here, so base.Dispose(false) below
					// runs only when fDisposing is false.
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

		private PortaldatenMetadaten m_metadaten;

		private IBOLibrary m_boLibrary;
	}
}
