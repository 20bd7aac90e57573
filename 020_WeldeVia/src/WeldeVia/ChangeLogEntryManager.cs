using System;
using Dorrinex.Configuration;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace weldevia
{
	#region ChangeLogEntryManager

	/// <summary>
	/// Verwaltung von Einträgen der Activitätenlisten
	/// </summary>
	public unsafe class ChangeLogEntryManager : DorrinexConnectObject, IChangeLogEntryManager
	{
		/// <summary>
		/// Both native pointers are released together in ReleaseResources and set to null.
		/// </summary>
		private TChangeLogEntryManager* m_pEntryManager;
		private TChangeLogEntryContainer* m_pEntryContainer;


		private void ReleaseResources()
		{
			// Releases the manager first, then the container; each pointer is nulled so repeated
			// calls do nothing.
			TChangeLogEntryManager* pManager = m_pEntryManager;
			if (pManager != null)
			{
				Module1.TObject_Release((TObject*)pManager);
			}
			m_pEntryManager = null;
			TChangeLogEntryContainer* pContainer = m_pEntryContainer;
			if (pContainer != null)
			{
				Module1.TObject_Release((TObject*)pContainer);
			}
			m_pEntryContainer = null;
		}

		///<summary>
		///Frees the underlying unmanaged objects for this instance.
		///</summary>
		private void OnFinalize()
		{
			ReleaseResources();
		}

		/// <summary>
		/// Standardkonstruktor
		/// </summary>
		public ChangeLogEntryManager()
		{
			this.m_pEntryManager = null;
			this.m_pEntryContainer = null;

			System.Boolean success = false;
			try
			{
				TChangeLogEntryManager* pManager;
				// TChangeLogEntryManager_Open is called once for this comparison and again below for the stored value; the
				// first result is not released here.
				TChangeLogEntryManager* pOpened = Module1.TChangeLogEntryManager_Open();
				if (this.m_pEntryManager != pOpened)
				{
					if (m_pEntryManager != null)
					{
						Module1.TObject_Release((TObject*)m_pEntryManager);
					}
					pManager = Module1.TChangeLogEntryManager_Open();
					this.m_pEntryManager = pManager;
					if (pManager != null)
					{
                        // Takes a reference on the stored manager, balanced by TObject_Release in
                        // ReleaseResources.
                        Module1.TObject_AddRef((TObject*)pManager);
					}
				}
					
				GC.KeepAlive(this);
				success = true;
			}
			finally
			{
				if (!success)
				{
					// A failure before success was set disposes the partly built object.
					base.Dispose(true);
				}
			}

		}

		private void OnDispose()
		{
			ReleaseResources();
		}

		/// <summary>
		/// Setzt die letzte Änderung auf der Aktivitätenliste wieder zurück
		/// </summary>
		public virtual void CancelAction()
		{
			// Undo needs both the manager and the container; if either is null nothing happens.
			if (this.m_pEntryManager != null)
			{
				if (this.m_pEntryContainer != null)
				{
					// The constructor never sets m_pEntryContainer, so this call is reached only
					// once something else has set it.
					Module1.TChangeLogEntryContainer_CancelAction(this.m_pEntryContainer);
				}

			}

			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean disposing)
		{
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
				try
				{
					// Unlike ChangeLogEntry, the finalizer path here also releases the native
					// pointers.
					OnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
    }

    #endregion
}
