using System;

namespace talrolio;

public partial class FibuDokumentVerwaltung
{
	/// <summary>Opens the document exporter of the client; a second call keeps the open one.</summary>
	public virtual unsafe void Open()
	{
		if (m_pFibuDokumentenExporter == null && m_pTMandant != null)
		{
			m_pFibuDokumentenExporter = NativeMethods.FibuDokumentenExporter_Open(m_pTMandant);
			NativeMethods.AddRef((TObject*)m_pFibuDokumentenExporter);
		}
		CheckPrerequisites();
		GC.KeepAlive(this);
	}

	/// <summary>Closes the exporter; without an open exporter nothing happens.</summary>
	public virtual unsafe void Close()
	{
		FibuDokumentenExporter* pFibuDokumentenExporter = m_pFibuDokumentenExporter;
		if (pFibuDokumentenExporter != null)
		{
			NativeMethods.Release((TObject*)pFibuDokumentenExporter);
		}
		m_pFibuDokumentenExporter = null;
	}
}
