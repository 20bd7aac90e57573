/*
 * Copies one native Kostverteilung entry into managed fields at construction: the Konto value as a
 * string, plus amount and quantity as doubles. The properties hand the two numbers out as
 * decimals. No native pointer is kept, so the dispose methods have nothing to release.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Dorrinex.CLI.Base;
using DWTSLE;
using WeldeVia.Definitions.Fibu;

namespace talrolio
{
	public unsafe class KostAufteilung : IKostAufteilung
	{
	  ~KostAufteilung() { Dispose(false); }

	  protected string _strKostenstelle = "";
	  protected double m_dBetrag = 0.0;
	  protected double m_dMenge = 0.0;

	  public KostAufteilung(Kostverteilung* pKostVerteilung)
	  {
		// A null pointer leaves the entry with empty text and zero amounts.
		_strKostenstelle = (pKostVerteilung == null ? "" :
		  DWTObject.Clone<StringConvert, KontoNummer>(Kostverteilung.Konto_get(pKostVerteilung)));
		if (pKostVerteilung != null)
		{
		  m_dBetrag = pKostVerteilung->Betrag;
		  m_dMenge = pKostVerteilung->Menge;
		}
	  
	  }

	  protected KostAufteilung()
	  {
	  }

	  private void ReleaseNative()
	  {
	  }

	  private void DisposeManaged()
	  {
	  }

	  public virtual string Kostenstelle
	  {
		get
		{
		  return _strKostenstelle;
		}
	  }

	  public virtual decimal Betrag
	  {
		get
		{
		  // Convert.ToDecimal throws OverflowException for NaN, infinity or a value outside the
		  // decimal range.
		  decimal betrag = Convert.ToDecimal(m_dBetrag);
		  GC.KeepAlive(this);
		  return betrag;
		}
	  }

	  public virtual decimal Menge
	  {
		get
		{
		  decimal menge = Convert.ToDecimal(m_dMenge);
		  GC.KeepAlive(this);
		  return menge;
		}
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
}
