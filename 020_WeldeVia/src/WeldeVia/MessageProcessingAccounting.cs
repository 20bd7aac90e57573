/*
 * Message processing step for accounting data. The constructor stores portal metadata and a
 * library handle. Before processing, DoPreVerarbeitung takes a reference to the client record it
 * is given, and disposing releases that reference and the data entry pointer.
 */
using System;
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
	public class MessageProcessingAccounting : MessageProcessingTool
	{
		public unsafe MessageProcessingAccounting(PortaldatenMetadaten metadaten, IBOLibrary boLibrary)
		{
			// The entry pointer starts at null, so Resets has nothing to release unless it is set
			// later.
			this.m_pEntry = null;
			try
			{
				this.m_metadaten = metadaten;
				this.m_boLibrary = boLibrary;
				GC.KeepAlive(this);
			}
			catch
			{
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
			WFDataEntry* ptr2 = this.m_pEntry;
			if (ptr2 != null)
			{
				((TObject*)ptr2)->Release();
			}
			this.m_pEntry = null;
		}

		/// <summary>
		/// Returns 0 and holds an AddRef'd reference when the pointed-to Mandant is not null. It
		/// returns -1 when that Mandant is null. pTMandant itself must not be null, because it is
		/// dereferenced without a check.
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
					// The finally block runs base.Dispose(true) after this return, so
					// base.Dispose(false) below is reached only on the finalizer path.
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

		private unsafe WFDataEntry* m_pEntry;
	}
}
