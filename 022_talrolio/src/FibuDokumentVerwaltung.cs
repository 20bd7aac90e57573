/*
 * Ties a native client record to a document exporter for bookkeeping documents. The constructor
 * takes a reference on the client. CheckPrerequisites guards the calls that need the exporter by
 * throwing InvalidOperationException while no exporter is open, and both dispose paths end in
 * Close.
 */
using WeldeVia.Definitions.Fibu;
using weldevia;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace talrolio;

public partial class FibuDokumentVerwaltung : DorrinexConnectObject, IFibuDokumentVerwaltung
{
	protected unsafe TMandant* m_pTMandant;

	protected unsafe FibuDokumentenExporter* m_pFibuDokumentenExporter;

	protected unsafe void CheckPrerequisites()
	{
		if (m_pFibuDokumentenExporter == null)
		{
			throw new InvalidOperationException("Exporter not opened.");
		}
	}

	public unsafe FibuDokumentVerwaltung(TMandant* pTMandant)
	{
		m_pTMandant = null;
		m_pFibuDokumentenExporter = null;
		bool flag = false;
		try
		{
			TMandant* ptr = m_pTMandant;
			// m_pTMandant was just set to null, so the release branch is skipped and only the new
			// pointer, if there is one, gains a reference.
			if (ptr != pTMandant)
			{
				if (ptr != null)
				{
					NativeMethods.Release((TObject*)ptr);
				}
				m_pTMandant = pTMandant;
				if (pTMandant != null)
				{
					NativeMethods.AddRef((TObject*)pTMandant);
				}
			}
			GC.KeepAlive(this);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(true);
			}
		}
	}

	private void ReleaseNativeObjects()
	{
		Close();
	}

	private void Destroy()
	{
		ReleaseNativeObjects();
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				Destroy();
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
				ReleaseNativeObjects();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
