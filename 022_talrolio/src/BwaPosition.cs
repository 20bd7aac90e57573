/*
 * Exposes one report position through read-only properties: number, short and long name, a list of
 * values, a position kind, and display and print flags. Wert reads a single amount from the value
 * list by index. Disposal follows the finalizer plus Dispose(bool) pattern, but both paths end in
 * Cleanup, which does no work.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using WeldeVia.Definitions.Fibu;

namespace talrolio
{
partial class BwaPosition : IBwaPosition
{
	private uint _nummer;
	private string _kurzbezeichnung = "";
	private string _bezeichnung = "";

	/// <summary>
	/// Backs both Bilanzwerte and Wert. Bilanzwerte hands out this same list instance, so a caller
	/// that adds or removes items changes what Wert indexes.
	/// </summary>
	private List<PositionsWert> _listPositionsWerte = new List<PositionsWert>();
	private PositionsArt _positionsArt = PositionsArt.Default;

	private bool _balkenGrafik = false;
	private bool _linienGrafik = false;
	private bool _grafikVZUmkehren = false;
	private bool _formatBold = false;
	private bool _formatShaded = false;

	private bool _zeileNichtAndrucken = false;

	~BwaPosition() { Dispose(false); }

	private void Cleanup()
	{
	}

	private void DisposeManaged()
	{
	  Cleanup();
	}

	public virtual uint Position
	{
	  get { return _nummer; }
	}

	public virtual string Kuerzel
	{
	  get { return _kurzbezeichnung; }
	}

	public virtual string Bezeichnung
	{
	  get { return _bezeichnung; }
	}

	public virtual List<PositionsWert> Bilanzwerte
	{
	  get { return _listPositionsWerte; }
	}

	/// <summary>
	/// The index is zero-based. An index below zero, or at or past the count, makes the List
	/// indexer throw ArgumentOutOfRangeException. KeepAlive stops the finalizer from running before
	/// the read finishes.
	/// </summary>
	public virtual decimal Wert(int index)
	{
	  decimal retval = _listPositionsWerte[index].Betrag;
	  GC.KeepAlive(this);
	  return retval;
	}

	public virtual PositionsArt PositionsArt
	{
	  get { return _positionsArt; }
	}
	
	public virtual string BwaTaxonomie
	{
	  get { return String.Empty; }
	}

	/// <summary>
	/// Returns false whatever BalkenGrafik and LinienGrafik hold; those two flags are read
	/// separately.
	/// </summary>
	public virtual bool Grafik
	{
	  [return: MarshalAs(UnmanagedType.U1)]
	  get { return false; }
	}

	public virtual bool BalkenGrafik
	{
	  [return: MarshalAs(UnmanagedType.U1)]
	  get { return _balkenGrafik; }
	}

	public virtual bool LinienGrafik
	{
	  [return: MarshalAs(UnmanagedType.U1)]
	  get { return _linienGrafik; }
	}

	public virtual bool GrafikVZUmkehren
	{
	  [return: MarshalAs(UnmanagedType.U1)]
	  get { return _grafikVZUmkehren; }
	}

	public virtual bool FormatBold
	{
	  [return: MarshalAs(UnmanagedType.U1)]
	  get { return _formatBold; }
	}

	public virtual bool FormatShaded
	{
	  [return: MarshalAs(UnmanagedType.U1)]
	  get { return _formatShaded; }
	}

	public virtual bool ZeileNichtAndrucken
	{
	  [return: MarshalAs(UnmanagedType.U1)]
	  get { return _zeileNichtAndrucken; }
	}

	/// <summary>
	/// Both branches reach Cleanup: through DisposeManaged on an explicit call, or directly from
	/// the finalizer.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	  if (disposing)
	  {
		DisposeManaged();
	  }
	  else
	  {
		Cleanup();
	  }
	}

	/// <summary>
	/// SuppressFinalize after the explicit dispose stops the finalizer from running the same
	/// cleanup a second time.
	/// </summary>
	public void Dispose()
	{
	  Dispose(true);
	  GC.SuppressFinalize(this);
	  GC.KeepAlive(this);
	}
}
}
