/*
 * Drives a native check report. PrepareInterface creates the native interface and its item.
 * SetRahmendaten and AddPruefFall write frame data and check cases into that item and mirror them
 * in managed fields. AuswertungStarten runs the report and copies every result row into
 * m_Ergebnisliste. PrepareInterface must run first, since the other methods use the pointers it
 * sets. Number fields that fail to parse end up as 0.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace talrolio
{
  public partial class ReweAbstimmInfoHelper
  {
    /// <summary>
    /// Legt die Prüfschnittstelle an, in die SetRahmendaten und AddPruefFall schreiben.
    /// </summary>
    private unsafe void PrepareInterface()
    {
      m_pReweAbstimmInterface = Module1.BOXML_ReweAbstimmInterface_Neu();
      // The interface gets a reference so it outlives this call; the item pointer is read from it
      // without one.
      Module1.TObject_IncRef((TObject*)m_pReweAbstimmInterface);
      m_pBOXMLItem = Module1.BOXML_ReweAbstimmInterface_GetItem(m_pReweAbstimmInterface);
    }

    /// <summary>
    /// Mandant, Auswertungszeitraum und Listendatum der nächsten Auswertung.
    /// </summary>
    public virtual unsafe void SetRahmendaten(int mandantenNr, string auswertungVon, string auswertungBis, string listendatum, [MarshalAs(UnmanagedType.U1)] bool listendatumDrucken)
    {
      // The managed copies are kept next to the native item, which gets the same values under
      // fixed keys below.
      m_lMandantenNr = mandantenNr;
      m_strAuswertungVon = auswertungVon;
      m_strAuswertungBis = auswertungBis;
      m_strListendatum = listendatum;
      m_ListendatumDrucken = listendatumDrucken;
      Module1.BOXMLItem_Set(m_pBOXMLItem, "Mandant", mandantenNr);
      Module1.BOXMLItem_Set(m_pBOXMLItem, "Von", auswertungVon);
      Module1.BOXMLItem_Set(m_pBOXMLItem, "Bis", auswertungBis);
      Module1.BOXMLItem_Set(m_pBOXMLItem, "Listendatum", listendatum);
      Module1.BOXMLItem_Set(m_pBOXMLItem, "ListendatumDrucken", listendatumDrucken);
    }

    /// <summary>
    /// Nimmt einen Prüffall in die Auswertung auf; nur Prüffälle mit check werden geprüft.
    /// </summary>
    public virtual unsafe void AddPruefFall(int prueffallId, [MarshalAs(UnmanagedType.U1)] bool check, string zusatzdaten)
    {
      // A repeated prueffallId overwrites its map entry with the latest flag, while the native
      // item receives one more AddPruefFall call.
      m_StatiMap[prueffallId] = check ? 1 : 0;
      Module1.BOXMLItem_AddPruefFall(m_pBOXMLItem, prueffallId, check, zusatzdaten);
    }

    /// <summary>
    /// Führt die Prüfungen aus und ersetzt die Ergebniszeilen durch die des neuen Berichts.
    /// </summary>
    public virtual unsafe void AuswertungStarten()
    {
      // Old rows are dropped first, so a second run replaces the results rather than appending to
      // them.
      m_Ergebnisliste.Clear();
      // The previous report's reference is released before a new one is started, so only one
      // report is held at a time.
      if (m_pTRAReport != null)
      {
        Module1.TObject_DecRef((TObject*)m_pTRAReport);
      }
      m_pTRAReport = Module1.TReweAbstimmReport_Starten(m_pReweAbstimmInterface);
      Module1.TObject_IncRef((TObject*)m_pTRAReport);
      // Rows are read for indices 0 to anzahl - 1; a count of zero leaves the list empty.
      int anzahl = Module1.TReweAbstimmReport_GetAnzahl(m_pTRAReport);
      for (int i = 0; i < anzahl; i++)
      {
        ReweAbstimmInfoErgebnisZeile zeile = new ReweAbstimmInfoErgebnisZeile();
        zeile.PrueffallID = Zahl(i, "Prueffall");
        zeile.KNr = Zahl(i, "KNr");
        zeile.GKNr = Zahl(i, "GKNr");
        zeile.SL = Zahl(i, "SL");
        zeile.BuSL = Zahl(i, "BuSL");
        // Text fields are copied as returned, without parsing.
        zeile.KontoKurzBezeichnung = Module1.TReweAbstimmReport_Feld(m_pTRAReport, i, "KontoKurzBezeichnung");
        zeile.ReportText = Module1.TReweAbstimmReport_Feld(m_pTRAReport, i, "ReportText");
        zeile.FreierText = Module1.TReweAbstimmReport_Feld(m_pTRAReport, i, "FreierText");
        zeile.BelegDatum = Module1.TReweAbstimmReport_Feld(m_pTRAReport, i, "BelegDatum");
        zeile.BelegNr = Module1.TReweAbstimmReport_Feld(m_pTRAReport, i, "BelegNr");
        zeile.BuchungNr = Module1.TReweAbstimmReport_Feld(m_pTRAReport, i, "BuchungNr");
        zeile.BuchungsDatum = Module1.TReweAbstimmReport_Feld(m_pTRAReport, i, "BuchungsDatum");
        zeile.BuStext = Module1.TReweAbstimmReport_Feld(m_pTRAReport, i, "BuStext");
        zeile.BuStapelBezeichnung = Module1.TReweAbstimmReport_Feld(m_pTRAReport, i, "BuStapelBezeichnung");
        zeile.DatumAngelegtGeaendert = Module1.TReweAbstimmReport_Feld(m_pTRAReport, i, "DatumAngelegtGeaendert");
        zeile.KZGuid = Module1.TReweAbstimmReport_Feld(m_pTRAReport, i, "KZGuid");
        // Parsed with the invariant culture, so the decimal mark must be a dot: 12.50 gives 12.5,
        // while 12,50 fails to parse and betrag stays 0.
        double.TryParse(Module1.TReweAbstimmReport_Feld(m_pTRAReport, i, "Betrag"), NumberStyles.Float, CultureInfo.InvariantCulture, out double betrag);
        zeile.Betrag = betrag;
        m_Ergebnisliste.Add(zeile);
      }
      GC.KeepAlive(this);
    }

    private unsafe int Zahl(int zeile, string feld)
    {
      // Uses int.TryParse with the current culture. An empty field, a non-numeric one or one
      // outside the int range gives 0, because wert is set to 0 on failure.
      int.TryParse(Module1.TReweAbstimmReport_Feld(m_pTRAReport, zeile, feld), out int wert);
      return wert;
    }
  }
}
