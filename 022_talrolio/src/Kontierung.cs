/*
 * Wraps a reference-counted native TKontierung pointer. The constructor takes one reference, and
 * disposal or finalization gives it back through ReleaseNative. GetKostaufteilungen hands out a
 * nested enumerable that takes its own reference on the same native object. That enumerable keeps
 * its pointer after this wrapper is disposed and releases it when it is itself disposed or
 * finalized.
 */
using Dorrinex.CLI.Base;
using WeldeVia;
using WeldeVia.Definitions.Fibu;
using System;
using System.Collections;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using DWTSLE;
using weldevia;

namespace talrolio
{
    public unsafe partial class Kontierung : DorrinexConnectObject, IBuchungsDetail
	{
	/// <summary>
	/// Null when constructed with null or after release. ReleaseNative clears it so that a second
	/// dispose does not release twice.
	/// </summary>
	protected TKontierung* m_pTKontierung = null;
	public Kontierung(TKontierung* pTKontierung)
	{
	  try
	   {
		m_pTKontierung = pTKontierung;
		if (pTKontierung != null)
		{
		  TKontierung.AddRef(pTKontierung);
		}
		GC.KeepAlive(this);
	   }
	   catch
	   {
		// If taking the reference throws, the base object is disposed before the exception is
		// rethrown.
		base.Dispose(true);
		throw;
	   }
	}

	private void ReleaseNative()
	{
	  TKontierung* pTKontierung = m_pTKontierung;
	  if (pTKontierung != null)
	  {
		TKontierung.Release(pTKontierung);
	  }
	  m_pTKontierung = null;
	}

	private void DisposeManaged()
	{
	  ReleaseNative();
	}

	public virtual string Kost3
	{
	  get
	{   
	  return "";
	}
	}

	/// <summary>
	/// Passes the current pointer, which is null after disposal. The enumerable takes a reference
	/// only when the pointer is non-null, and it stores the circle number unchanged.
	/// </summary>
	public virtual IEnumerable GetKostaufteilungen(int nKreisNr)
	{
	  return new KostaufteilungenEnumerable(m_pTKontierung, nKreisNr);
	}

	protected partial class KostaufteilungenEnumerable : IEnumerable, IDisposable
	{
	  ~KostaufteilungenEnumerable()
	  {
		Dispose(false);
	  }
	  

	  protected TKontierung* m_pTKontierung;
	  protected int m_nKreisNr;

	  public KostaufteilungenEnumerable(TKontierung* pTKontierung, int nKreisNr)
	  {
		this.m_pTKontierung = pTKontierung;
		if (pTKontierung != null)
		{
		  TKontierung.AddRef(pTKontierung);
		}
		this.m_nKreisNr = nKreisNr;
	  }

	  protected KostaufteilungenEnumerable()
	  {
		this.m_pTKontierung = null;
		this.m_nKreisNr = 0;
	  }

	  private void ReleaseNative()
	  {
		TKontierung* pTKontierung = m_pTKontierung;
		if (pTKontierung != null)
		{
		  TKontierung.Release(pTKontierung);
		}
		m_pTKontierung = null;
	  }

	  private void DisposeManaged()
	  {
		ReleaseNative();
	  }

	  [HandleProcessCorruptedStateExceptions]
	  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	  {
		if (disposing)
		{
		  DisposeManaged();
		}
		else
		{
		  ReleaseNative();
		}
	  }

	  public void Dispose()
	  {
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	  }
	}
	
	
	/// <summary>
	/// The own native reference is released first. The finally still runs base disposal if that
	/// release throws.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
		  try
		  {
			DisposeManaged();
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
			ReleaseNative();
		  }
		  finally
		  {
			base.Dispose(false); 
		  }
		}
	  
	}
		
	}
}
