/*
 * Exposes the fields of a native booking line through three keyed readers, Nummer, Text and Wert,
 * which return 0 or an empty string when the pointer is null. Each property passes a fixed key to
 * one of them, so every read goes to the native side again. The enumerator fetches the account
 * sheet for the filter period once, then takes one line per MoveNext until the sheet returns none.
 */
using Dorrinex.CLI.Base;
using WeldeVia.Definitions.Fibu;
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace talrolio
{
    public unsafe partial class Kontierung
	{
	private ulong Nummer(string feld)
	{
	  ulong result = m_pTKontierung == null ? 0 : Module1.TKontierung_GetNummer(m_pTKontierung, feld);
	  GC.KeepAlive(this);
	  return result;
	}

	private string Text(string feld)
	{
	  string result = "";
	  if (m_pTKontierung != null)
		using (var conv = new StringConvert(Module1.TKontierung_GetText(m_pTKontierung, feld)))
		  result = conv;
	  GC.KeepAlive(this);
	  return result;
	}

	private decimal Wert(string feld)
	{
	  // Convert.ToDecimal turns the native value into a decimal. The int properties below cast it,
	  // which drops the fraction toward zero (2.7 becomes 2) and throws OverflowException outside
	  // the int range.
	  decimal result = m_pTKontierung == null ? 0 : Convert.ToDecimal(Module1.TKontierung_GetWert(m_pTKontierung, feld));
	  GC.KeepAlive(this);
	  return result;
	}

	/// <summary>Der native Zeiger ohne eigene Referenz; gültig, solange das Objekt nicht freigegeben ist.</summary>
	public TKontierung* GetTKontierung()
	{
	  return m_pTKontierung;
	}

	public virtual ulong KontoNr { get { return Nummer("Konto"); } }
	public virtual ulong GegenKontoNr { get { return Nummer("GKonto"); } }
	public virtual ulong UnterKontoNr { get { return Nummer("UKonto"); } }
	public virtual decimal Betrag { get { return Wert("Betrag"); } }
	public virtual string BelegNr1 { get { return Text("Beleg1"); } }
	public virtual string BelegNr2 { get { return Text("Beleg2"); } }
	public virtual string Buchungstext { get { return Text("Text"); } }
	public virtual string Kost1 { get { return Text("Kost1"); } }
	public virtual string Kost2 { get { return Text("Kost2"); } }
	public virtual decimal KostMenge { get { return Wert("KostMenge"); } }
	public virtual int AbweichenderSortierschluessel { get { return (int)Wert("AbwSortSchl"); } }
	public virtual int SteuerschluesselNr { get { return (int)Wert("SteuerSchl"); } }
	public virtual string UStId { get { return Text("UStId"); } }
	public virtual decimal Waehrungsbetrag { get { return Wert("WBetrag"); } }
	public virtual decimal Waehrungskurs { get { return Wert("WKurs"); } }

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool IsBrutto()
	{
	  // Any non-zero value counts as gross, for example 1 or -1.
	  return Wert("Brutto") != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool IsKostRelevant()
	{
	  // Each side reads the native text again; the line counts when either cost text is non-empty.
	  return Kost1.Length > 0 || Kost2.Length > 0;
	}

	/// <summary>Eine Kontierung gehört zu keiner Buchung, die ein Wrapper hält.</summary>
	public virtual IBuchung Buchung
	{
	  get
	  {
		return null;
	  }
	}

	protected partial class KostaufteilungenEnumerable
	{
	  public virtual IEnumerator GetEnumerator()
	  {
		// Each call builds a new KostAufteilungen for the stored cost-circle number.
		return new KostAufteilungen(Module1.TKontierung_GetKostVerteilungen(m_pTKontierung, m_nKreisNr));
	  }
	}
	}

    public unsafe partial class Kontierungen
	{
	protected partial class KontierungenEnumerator
	{
	  [return: MarshalAs(UnmanagedType.U1)]
	  public virtual bool MoveNext()
	  {
		_CurrentKontierung = null;
		if (m_pTFibuKonto == null)
		{
		  return false;
		}
		if (m_bMustReadFirstKontierung)
		{
		  // The sheet is fetched only on the first call, for m_nFilterPeriode, and gets a
		  // reference before the flag is cleared.
		  m_pTKontenblatt = Module1.TFibuKonto_GetKontenblatt(m_pTFibuKonto, m_nFilterPeriode);
		  TFibuKonto.AddRef((TFibuKonto*)m_pTKontenblatt);
		  m_bMustReadFirstKontierung = false;
		}
		// GibNaechste takes no position, so the sheet keeps the read position between calls; a
		// null result ends the walk.
		TKontierung* pTKontierung = Module1.TKontenblatt_GibNaechste(m_pTKontenblatt);
		if (pTKontierung != null)
		{
		  _CurrentKontierung = new Kontierung(pTKontierung);
		}
		GC.KeepAlive(this);
		return _CurrentKontierung != null;
	  }
	}
	}
}
