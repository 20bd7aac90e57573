/*
 * Defines a base for message-processing steps plus three concrete steps. MessageProcessingTool
 * keeps a file name and holds one native reference on a client from DoPreVerarbeitung until
 * DoPostVerarbeitung. Only DoPostVerarbeitung gives that reference back; dispose does not.
 * MessageProcessingBribeRix and MessageProcessingInventur override DoPreVerarbeitung to return 0
 * without storing the client. MessageProcessingMU keeps metadata and two client pointers that it
 * releases on dispose.
 */
using System;
using System.Collections.Concurrent;
using Interop.dorrinexfastobjects;

using WeldeVia.Definitions;
using weldevia;


namespace weldevia
{
	public abstract class MessageProcessingTool : DorrinexConnectObject
	{
		protected string dorrinexfilename;

		public MessageProcessingTool()
		{
		}

		/// <summary>
		/// Default hook that returns 0 and leaves the entry untouched. Subclasses can override it.
		/// </summary>
		public virtual unsafe int DoSetEntryProperties(WFDataEntry* pEntry)
		{
			return 0;
		}

		public virtual void SetDorrinexFilename(String filename)
		{
			this.dorrinexfilename = filename;
		}

		public virtual string GetDorrinexFilename()
		{
			return dorrinexfilename;
		}

		private void Messa_Dispose_Impl(global::System.Boolean bForce)
		{
		}
		
		private void Messa_Dispose_Override(global::System.Boolean disposing)
		{
			
			Messa_Dispose_Impl(disposing);
		}
		
		/// <summary>
		/// Set by DoPreVerarbeitung and cleared by DoPostVerarbeitung. Between those two calls it
		/// holds one reference.
		/// </summary>
		protected unsafe TMandant* m_pTMandant;

		/// <summary>
		/// Reads the client through the double pointer. A null client returns -1 and takes no
		/// reference. A return of 0 means the reference was taken, and DoPostVerarbeitung must
		/// later release it.
		/// </summary>
		public virtual unsafe int DoPreVerarbeitung(TMandant** pTMandant)
		{
			m_pTMandant = *pTMandant;
			if (m_pTMandant == null)
				return -1;
			Module1.TObject_AddRef((TObject*)m_pTMandant);
			return 0;
		}
		
		/// <summary>
		/// Releases the reference from DoPreVerarbeitung and clears the field. Calling it again, or
		/// without a successful pre step, releases nothing and still returns 0.
		/// </summary>
		public virtual unsafe int  DoPostVerarbeitung()
		{
			if (m_pTMandant != null)
				Module1.TObject_Release((TObject*)m_pTMandant);
			m_pTMandant = null;
			return 0;
		}

		/// <summary>
		/// On the finalizer path only base.Dispose(false) runs. The tool's own dispose routine is
		/// called only when disposing is true.
		/// </summary>
		protected override void Dispose (global::System.Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					Messa_Dispose_Override(true);
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}


namespace weldevia
{
	public partial class MessageProcessingBribeRix : MessageProcessingTool
	{
		public MessageProcessingBribeRix(): base()
		{
			
		}
		
		private void MessageProcessingBribeRix_Dispose_Impl(global::System.Boolean bForce)
		{
		}
		
		private void MessageProcessingBribeRix_Dispose_Override(global::System.Boolean disposing)
		{
			
			MessageProcessingBribeRix_Dispose_Impl(disposing);
		}
		
		/// <summary>
		/// Returns success without reading pTMandant or taking a reference. m_pTMandant therefore
		/// stays null, and the base DoPostVerarbeitung releases nothing.
		/// </summary>
		public override unsafe int DoPreVerarbeitung(TMandant** pTMandant)
		{
			return 0;
		}

		protected override void Dispose (global::System.Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					MessageProcessingBribeRix_Dispose_Override(true);
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}


namespace weldevia
{
	public partial class MessageProcessingMU : MessageProcessingTool
	{
		private PortaldatenMetadaten m_Metadaten;
		/// <summary>
		/// Source and destination clients start null; any pointer later stored here is released
		/// with TObject_Release on dispose.
		/// </summary>
		private unsafe TMandant* m_pTSrcMandant;
		private unsafe TMandant* m_pTDestMandant;

		/// <summary>
		/// Both client pointers start null, and the metadata object is kept as given.
		/// </summary>
		public unsafe MessageProcessingMU(PortaldatenMetadaten metadaten)
		{
			try
			{
				m_Metadaten = metadaten;
				m_pTSrcMandant = null;
				m_pTDestMandant = null;
			}
			catch
			{
				// Release resources already allocated
				base.Dispose(true);
				throw;
			}
		}
		
		/// <summary>
		/// Releases and zeroes the source client and then the destination client, so a second
		/// dispose does nothing.
		/// </summary>
		private unsafe void MessageProcessingMU_Dispose_Impl(global::System.Boolean bForce)
		{
			TMandant* pTSrcMandant  =  m_pTSrcMandant;
			if (pTSrcMandant != null)
			{
				Module1.TObject_Release((TObject*)pTSrcMandant);
			}
			m_pTSrcMandant = (TMandant*)0;
			
			TMandant* pTDestMandant  =  m_pTDestMandant;
			if (pTDestMandant != null)
			{
				Module1.TObject_Release((TObject*)pTDestMandant);
			}
			m_pTDestMandant = (TMandant*)0;
		}
		
		private void MessageProcessingMU_Dispose_Override(global::System.Boolean disposing)
		{
			
			MessageProcessingMU_Dispose_Impl(disposing);
		}

		protected override void Dispose (global::System.Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					MessageProcessingMU_Dispose_Override(true);
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}


namespace weldevia
{
	public partial class MessageProcessingInventur : MessageProcessingTool
	{
		public MessageProcessingInventur() : base()
		{
			
		}
		
		private void MessageProcessingInventur_Dispose_Impl(global::System.Boolean bForce)
		{
		}
		
		private void MessageProcessingInventur_Dispose_Override(global::System.Boolean disposing)
		{
			
			MessageProcessingInventur_Dispose_Impl(disposing);
		}
		
		/// <summary>
		/// Same as MessageProcessingBribeRix: it succeeds without storing a client or taking a
		/// reference.
		/// </summary>
		public override unsafe int DoPreVerarbeitung(TMandant** pTMandant )
		{
			return 0;
		}

		protected override void Dispose (global::System.Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					MessageProcessingInventur_Dispose_Override(true);
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
