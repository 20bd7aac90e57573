/*
 * Enumerates the postings of one native TFibuKonto. The collection takes a reference on that
 * pointer and hands it, together with the period filter set through SetFilter, to each new
 * enumerator, which takes its own reference. A later filter change therefore affects only
 * enumerators created afterwards. The enumerator also holds a TKontenblatt pointer, which Reset
 * and disposal release, and it exposes the current posting through Current.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using DWTSLE;
using WeldeVia.Definitions.Fibu;
using weldevia;

namespace talrolio
{
    public unsafe partial class Kontierungen : DorrinexConnectObject, IKontierungen
	{
	protected TFibuKonto* m_pTFibuKonto;
	/// <summary>
	/// Zero until SetFilter is called. Its value is read only when GetEnumerator builds an
	/// enumerator.
	/// </summary>
	protected int m_nFilterPeriode = 0;
	public Kontierungen(TFibuKonto* pTFibuKonto)
	{
	  try
	   {
		m_pTFibuKonto = pTFibuKonto;
		if (pTFibuKonto != null)
		{
		  TFibuKonto.AddRef(m_pTFibuKonto);
		}
		m_nFilterPeriode = 0;
	   }
	   catch
	   {
		base.Dispose(true);
		throw;
	   }
	}

	private void ReleaseNative()
	{
	  TFibuKonto* pTFibuKonto = m_pTFibuKonto;
	  if (pTFibuKonto != null)
	  {
		TFibuKonto* o = pTFibuKonto;
		TKonto.Release((TKonto*)o);
	  };
	  m_pTFibuKonto = null;
	}

	private void DisposeManaged()
	{
	  ReleaseNative();
	}
	
	//IKontierungen
    public virtual IEnumerator GetEnumerator()
    {
	  return new KontierungenEnumerator(m_pTFibuKonto, m_nFilterPeriode);
    }

	/// <summary>
	/// Stores the period and reports 0 for every input. Enumerators already created keep the value
	/// they were given.
	/// </summary>
	public virtual int SetFilter(int nPeriode)
	{
	  m_nFilterPeriode = nPeriode;
	  return 0;
	}
	
	
	protected partial class KontierungenEnumerator : IEnumerator, IDisposable
	{
	  ~KontierungenEnumerator()
	  {
		Dispose(false);
	  }

	  protected TFibuKonto* m_pTFibuKonto;
	  protected TKontenblatt* m_pTKontenblatt = null;
	  protected int m_nFilterPeriode;
	  protected bool m_bMustReadFirstKontierung = true;
	  protected Kontierung _CurrentKontierung = null;

	  public KontierungenEnumerator(TFibuKonto* pTFibuKonto, int nFilterPeriode)
	  {
		this.m_pTFibuKonto = pTFibuKonto;
		if (pTFibuKonto != null)
		{
		  TFibuKonto.AddRef(pTFibuKonto);
		}
		this.m_nFilterPeriode = nFilterPeriode;
	  }

	  protected KontierungenEnumerator()
	  {
		this.m_pTFibuKonto = null;
		this.m_nFilterPeriode = 0;
	  }

	  /// <summary>
	  /// Clears the current posting, then releases the account reference and the TKontenblatt
	  /// reference. Each pointer is set to null, so a repeated call releases nothing.
	  /// </summary>
	  private void ReleaseNative()
	  {
		_CurrentKontierung = null;
		TFibuKonto* pTFibuKonto = m_pTFibuKonto;
		if (pTFibuKonto != null)
		{
		  TFibuKonto* o = pTFibuKonto;
		  TKonto.Release((TKonto*)o);
		};
		m_pTFibuKonto = null;
		TKontenblatt* pTKontenblatt1 = m_pTKontenblatt;
		if (pTKontenblatt1 != null)
		{
		  TKontenblatt* o = pTKontenblatt1;
		  TKonto.Release((TKonto*)o);
		};
		m_pTKontenblatt = null;
	  }

	  private void DisposeManaged()
	  {
		ReleaseNative();
	  }

	  /// <summary>
	  /// Throws InvalidOperationException while no posting is set, which is the case right after
	  /// construction and after Reset.
	  /// </summary>
	  public virtual object Current
	  {
		get
		{
		  Kontierung kontierung = this._CurrentKontierung;
		  if (kontierung == null)
		  {
			throw new System.InvalidOperationException();
		  }
		  return kontierung;
		}
	  }


	  /// <summary>
	  /// Returns the enumerator to its start state: the current posting is cleared, the first-read
	  /// flag is set again and the TKontenblatt reference is released. The account reference is
	  /// kept, so the enumerator stays usable.
	  /// </summary>
	  public virtual void Reset()
	  {
		_CurrentKontierung = null;
		m_bMustReadFirstKontierung = true;
		//close handle
		TKontenblatt* pTKontenblatt1 = m_pTKontenblatt;
		if (pTKontenblatt1 != null)
		{
		  TKontenblatt* o = pTKontenblatt1;
		  TKonto.Release((TKonto*)o);
		};
		m_pTKontenblatt = null;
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
