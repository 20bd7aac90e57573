/*
 * Holds one managed KKE position: its number, name, kind, definition, XBRL tags and a list of
 * values created on first use. Callers build it from a native name or by copying another position,
 * then add values one by one. Wert reads an amount by index, and Bilanzwerte returns copies of the
 * amounts. Disposal clears the values list.
 */
using Dorrinex.CLI.Base;
using WeldeVia.Definitions.Fibu;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace talrolio;

public class KKEPosition : IKKEPosition, IDisposable
{
	protected string _XBRLTaxonomie;

	protected string _XBRLDimension;

	protected List<KKEWert> _KKEWerte;

	protected uint _Position;

	protected string _Kuerzel;

	protected string _Bezeichnung;

	protected string _Gliederung;

	protected PositionsArt _PositionsArt;

	protected IAuswPositionDefinition _definition;

	/// <summary>
	/// The copy starts without values and with the default PositionsArt; the definition comes
	/// through GetDefinition, so an override in the source applies.
	/// </summary>
	public KKEPosition(KKEPosition other)
	{
		_Position = other._Position;
		_Kuerzel = other._Kuerzel;
		_Bezeichnung = other._Bezeichnung;
		_Gliederung = other._Gliederung;
		_XBRLTaxonomie = other._XBRLTaxonomie;
		_XBRLDimension = other._XBRLDimension;
		_definition = other.GetDefinition();
		GC.KeepAlive(this);
	}

	public unsafe KKEPosition(sbyte* bezeichnung, int positionNr, PositionsArt positionsArt, IAuswPositionDefinition definition)
	{
		// The converter is disposed even when the conversion throws.
		StringConvert bezeichnungConvert = new StringConvert(bezeichnung);
		try
		{
			_Bezeichnung = bezeichnungConvert.op_Implicit();
		}
		finally
		{
			((IDisposable)bezeichnungConvert).Dispose();
		}
		_Position = (uint)positionNr;
		_PositionsArt = positionsArt;
		_definition = definition;
	}

	private void ClearWerte()
	{
		List<KKEWert> werte = _KKEWerte;
		if (werte != null)
		{
			werte.Clear();
		}
		GC.KeepAlive(this);
	}

	public void AddKKEWert(KKEWert wert)
	{
		// The list is created on first use, so a position without values keeps _KKEWerte null and
		// Bilanzwerte returns null.
		if (_KKEWerte == null)
		{
			_KKEWerte = new List<KKEWert>();
		}
		_KKEWerte.Add(wert);
		GC.KeepAlive(this);
	}

	public virtual uint Position => _Position;

	public virtual string Kuerzel => _Kuerzel;

	public virtual string Bezeichnung => _Bezeichnung;

	public virtual string XBRLTaxonomie => _XBRLTaxonomie;

	public void SetXBRLTaxonomie(string strXBRLTaxonomie)
	{
		_XBRLTaxonomie = strXBRLTaxonomie;
	}

	public virtual string XBRLDimension => _XBRLDimension;

	public void SetXBRLDimension(string strXBRLDimension)
	{
		_XBRLDimension = strXBRLDimension;
	}

	/// <summary>
	/// The values as position values (a copy of their amounts).
	/// </summary>
	public virtual List<PositionsWert> Bilanzwerte => _KKEWerte?.ConvertAll(wert => wert == null ? null : new PositionsWert { Betrag = wert.Betrag });

	/// <summary>
	/// The interface view hands out the live list, unlike the public property, which builds copies.
	/// </summary>
	List<KKEWert> IKKEPosition.Bilanzwerte => _KKEWerte;

	public virtual PositionsArt PositionsArt => _PositionsArt;

	public virtual IAuswPositionDefinition GetDefinition()
	{
		return _definition;
	}

	public virtual string Gliederung => _Gliederung;

	public virtual decimal Wert(int index)
	{
		// This int 0 is converted to decimal on return. An index outside 0..Count-1, a missing
		// list or a null entry gives 0; for example, Wert(3) on two values returns 0.
		int result = 0;
		List<KKEWert> werte = _KKEWerte;
		if (werte != null && index >= 0 && index < werte.Count)
		{
			KKEWert wert = _KKEWerte[index];
			if (wert != null)
			{
				decimal betrag = wert.Betrag;
				GC.KeepAlive(this);
				return betrag;
			}
		}
		GC.KeepAlive(this);
		return result;
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		ClearWerte();
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
