/*
 * Wraps a native report definition file for a disclosure order and answers the disclosure state of
 * a client for the Mandantenanalyse. The constructor opens the file and takes a reference on it,
 * which ReleaseNative drops again. The container reads the native order status by client and year
 * and maps that status when one exists.
 */
using System;
using System.Runtime.InteropServices;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using WeldeVia.Definitions.Fibu;

namespace talrolio
{
    public unsafe partial class Offenlegung
	{
	  /// <summary>
	  /// Auftrag über die Berichtsdatei (content.xml); xbrl.xml und webservice.xml liegen daneben.
	  /// </summary>
	  public Offenlegung(string definitionFile)
	  {
		// If opening the file or taking the reference throws, the base is disposed and the
		// exception is passed on.
		try
		{
		  _definitionFile = definitionFile;
		  m_pDefinitionFile = Module1.BOXMLBerichtsFile_Open(definitionFile);
		  Module1.TObject_IncRef((TObject*)m_pDefinitionFile);
		  GC.KeepAlive(this);
		}
		catch
		{
		  base.Dispose(true);
		  throw;
		}
	  }

	  private void ReleaseNative()
	  {
		// The pointer is set to null after the reference is dropped, so a second call releases
		// nothing.
		BOXMLBerichtsFile* pDefinitionFile = m_pDefinitionFile;
		if (pDefinitionFile != null)
		{
		  Module1.TObject_DecRef((TObject*)pDefinitionFile);
		}
		m_pDefinitionFile = null;
	  }

	  public virtual AuftragStatus Status
	  {
		get
		{
		  throw new NotImplementedException();
		}
		set
		{
		  throw new NotImplementedException();
		}
	  }

	  public virtual int DocId
	  {
		set
		{
		  throw new NotImplementedException();
		}
	  }

	  /// <summary>
	  /// Only _xWebservice is cleared; the definition file stays open and referenced.
	  /// </summary>
	  public virtual void Refresh()
	  {
		_xWebservice = null;
	  }
	}

  public partial class Difin
  {
    public virtual AuftragStatus Status
    {
      get
      {
        throw new NotImplementedException();
      }
      set
      {
        throw new NotImplementedException();
      }
    }

    public virtual int DocId
    {
      set
      {
        throw new NotImplementedException();
      }
    }
  }

  public partial class EBilanz
  {
    public virtual AuftragStatus Status
    {
      get
      {
        throw new NotImplementedException();
      }
      set
      {
        throw new NotImplementedException();
      }
    }
  }

  public partial class DifinContainer
  {
    public virtual MandantenanalyseStatus GetStatusMandantenanalyse(uint mandant, [MarshalAs(UnmanagedType.U1)] bool kanzlei, int jahr, int monat)
    {
      return MandantenanalyseStatus.Nicht_implementiert;
    }
  }

  public partial class EBilanzContainer
  {
    public virtual MandantenanalyseStatus GetStatusMandantenanalyse(uint mandant, [MarshalAs(UnmanagedType.U1)] bool kanzlei, int jahr, int monat)
    {
      return MandantenanalyseStatus.Nicht_implementiert;
    }
  }

    public partial class OffenlegungContainer
	{
	  /// <summary>
	  /// Stand der Offenlegung des Mandanten für das Jahr: der Status seines Auftrags (Form 1012),
	  /// ohne Auftrag Nicht_implementiert.
	  /// </summary>
	  public virtual unsafe MandantenanalyseStatus GetStatusMandantenanalyse(uint mandant, [MarshalAs(UnmanagedType.U1)] bool kanzlei, int jahr, int monat)
	  {
		// A negative native status leaves Nicht_implementiert. Any value from 0 up is cast to
		// AuftragStatus and mapped into eMAStatus through its address.
		MandantenanalyseStatus eMAStatus = MandantenanalyseStatus.Nicht_implementiert;
		int status = Module1.Offenlegung_GetAuftragStatus(mandant, jahr);
		if (status >= 0)
		{
		  MapAuftragStatusToMAStatus((AuftragStatus)status, &eMAStatus);
		}
		GC.KeepAlive(this);
		return eMAStatus;
	  }
	}
}
