/*
 * Wraps a native AfA booking and, when child nodes are enabled, adds one origin object per native
 * document (Beleg). Both public constructors first run the private one, which stores the pointer,
 * sets the common fields and creates two empty lists. Each then fills only the list for its own
 * booking type, WG or IAB. AnalyzeKostAufteilung does real work only for WG bookings and fills the
 * cost splits, Kost1 and Kost2 once, on its first call.
 */
using Dorrinex.Business.Anl.Auswertungen;
using ANL;
using System;
using System.Collections.Generic;

namespace Dorrinex.Cli.Anl
{
  public partial class CliAfAVerbuchBuchung
  {
    /// <summary>
    /// Only the WG constructor sets this to true; AnalyzeKostAufteilung reads it and leaves IAB
    /// bookings with an empty split list.
    /// </summary>
    private bool m_bBuchungWG;
    /// <summary>
    /// Kept so that the cost-split objects made later in AnalyzeKostAufteilung get the same flag as
    /// the origins.
    /// </summary>
    private bool m_bEnableChildNodes;

    /// <summary>
    /// AfA-Buchung aus Wirtschaftsgütern; mit bEnableChildNodes werden ihre Herkünfte gelesen.
    /// </summary>
    public unsafe CliAfAVerbuchBuchung(
      TAnlFibuBuchungWG* pAnlFibuBuchung,
      string sFibuBuchSchl,
      long buchungsKreisFarbe,
      bool bEnableChildNodes)
      : this((TAnlFibuBuchungBase*) pAnlFibuBuchung, sFibuBuchSchl, buchungsKreisFarbe, bEnableChildNodes)
    {
      this.m_bBuchungWG = true;
      if (bEnableChildNodes)
      {
        // The document count is asked of the native booking on every pass; the private constructor
        // has already set m_pTAnlFibuBuchung.
        for (int i = 0; i < MyExportedFunctions.AnlFibuBuchungGetBelegAnzahl(this.m_pTAnlFibuBuchung); i++)
        {
          TAnlFibuBuchungWG.DBBeleg* pDBBeleg = (TAnlFibuBuchungWG.DBBeleg*) MyExportedFunctions.AnlFibuBuchungGetBeleg(this.m_pTAnlFibuBuchung, i);
          // Each origin gets the typed booking, its document and that document's amount.
          this._herkunftList.Add((AfAVerbuchHerkunftWG) new CliAfAVerbuchHerkunftWG(pAnlFibuBuchung, pDBBeleg, MyExportedFunctions.AnlFibuBelegGetBetrag(pDBBeleg), bEnableChildNodes));
        }
      }
      // Keeps this instance reachable until the native calls above are done.
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Buchung eines Investitionsabzugsbetrags; sie hat keine Kostenaufteilung.
    /// </summary>
    public unsafe CliAfAVerbuchBuchung(
      TAnlFibuBuchungIAB* pAnlFibuBuchung,
      string sFibuBuchSchl,
      long buchungsKreisFarbe,
      bool bEnableChildNodes)
      : this((TAnlFibuBuchungBase*) pAnlFibuBuchung, sFibuBuchSchl, buchungsKreisFarbe, bEnableChildNodes)
    {
      if (bEnableChildNodes)
      {
        for (int i = 0; i < MyExportedFunctions.AnlFibuBuchungGetBelegAnzahl(this.m_pTAnlFibuBuchung); i++)
        {
          TAnlFibuBuchungIAB.DBBeleg* pDBBeleg = (TAnlFibuBuchungIAB.DBBeleg*) MyExportedFunctions.AnlFibuBuchungGetBeleg(this.m_pTAnlFibuBuchung, i);
          this._herkunftIABList.Add((AfAVerbuchHerkunftIAB) new CliAfAVerbuchHerkunftIAB(pAnlFibuBuchung, pDBBeleg, MyExportedFunctions.AnlFibuBelegGetBetrag(pDBBeleg), bEnableChildNodes));
        }
      }
      GC.KeepAlive(this);
    }

    private unsafe CliAfAVerbuchBuchung(
      TAnlFibuBuchungBase* pAnlFibuBuchung,
      string sFibuBuchSchl,
      long buchungsKreisFarbe,
      bool bEnableChildNodes)
    {
      this.m_bEnableChildNodes = bEnableChildNodes;
      this._sFibuBuchSchl = sFibuBuchSchl;
      this._buchungsKreisFarbe = buchungsKreisFarbe;
      this._herkunftList = new List<AfAVerbuchHerkunftWG>();
      this._herkunftIABList = new List<AfAVerbuchHerkunftIAB>();
      this.m_pTAnlFibuBuchung = pAnlFibuBuchung;
      // A null booking is accepted: no reference is taken, and AnalyzeKostAufteilung then returns
      // with an empty list.
      if (pAnlFibuBuchung != null)
        NativeMethods.TObject_AddRef((TObject*) pAnlFibuBuchung);
    }

    /// <summary>
    /// Returns the list itself, not a copy, so changes a caller makes show up in this booking.
    /// </summary>
    public override List<AfAVerbuchHerkunftWG> Herkunft => this._herkunftList;

    public override List<AfAVerbuchHerkunftIAB> HerkunftIAB => this._herkunftIABList;

    /// <summary>
    /// Liest einmal die Kostenaufteilungen einer Wirtschaftsgut-Buchung. Die einzige Aufteilung
    /// eines Kreises steht als Kost1 (Kostenstelle) bzw. Kost2 (Kostenträger) in der Buchung.
    /// </summary>
    private unsafe void AnalyzeKostAufteilung()
    {
      if (this.m_bKostAnalyzed)
        return;
      // The flag is set before any work, so later calls return at once, even when the early return
      // below leaves the list empty.
      this.m_bKostAnalyzed = true;
      this._kostAufteilungen = new List<AfAVerbuchAufteilungKost>();
      if (!this.m_bBuchungWG || this.m_pTAnlFibuBuchung == null)
        return;
      TAnlFibuBuchungWG* pBuchungWG = (TAnlFibuBuchungWG*) this.m_pTAnlFibuBuchung;
      TAnlFibuKostAufteilungList* pListe = NativeMethods.AnlFibuBuchungGetKostAufteilungList(pBuchungWG);
      // Paired with the TObject_Release after the loop, so it spans the whole walk over the list.
      NativeMethods.TObject_AddRef((TObject*) pListe);
      int[] anzahl = new int[2];
      string[] nummer = new string[2];
      for (int i = 0; i < MyExportedFunctions.AnlFibuKostAufteilungListGetAnzahl(pListe); i++)
      {
        TAnlFibuKostAufteilung* pKostAufteilung = MyExportedFunctions.AnlFibuKostAufteilungListGetAt(pListe, i);
        int kreis = (int) NativeMethods.AnlFibuKostAufteilungGetKostKreis(pKostAufteilung);
        // kreis indexes two-slot arrays, so it must be 0 or 1; the count per circle goes up and
        // the last number seen is kept.
        anzahl[kreis]++;
        nummer[kreis] = NativeMethods.AnlFibuKostAufteilungGetNummer(pKostAufteilung).ToString();
        this._kostAufteilungen.Add((AfAVerbuchAufteilungKost) new CliAfAVerbuchAufteilungKost(pBuchungWG, pKostAufteilung, MyExportedFunctions.AnlFibuKostAufteilungGetBetrag(pBuchungWG, pKostAufteilung), this.m_bEnableChildNodes));
      }
      NativeMethods.TObject_Release((TObject*) pListe);
      // A circle's number is kept only if it occurred exactly once: with Kostenstellen entries 101
      // and 102 and a single Kostentraeger entry 7, _sKost1 is null and _sKost2 is "7".
      this._sKost1 = anzahl[(int) eKostKreis.KostenStellen] == 1 ? nummer[(int) eKostKreis.KostenStellen] : null;
      this._sKost2 = anzahl[(int) eKostKreis.Kostentraeger] == 1 ? nummer[(int) eKostKreis.Kostentraeger] : null;
      GC.KeepAlive(this);
    }
  }
}
