/*
 * Holds the result rows of a reconciliation report and a helper that owns the native objects
 * behind it. ReweAbstimmInfoErgebnisZeile is a plain row whose fields all start at zero or an
 * empty string. ReweAbstimmInfoHelper keeps a list of those rows, an int-to-int map and four
 * native pointers. Callers read the rows through GetErgebnisZeilen and the raw report pointer
 * through GetTReweAbstimmReport. Disposing with disposing set to true clears both collections,
 * then releases m_pAuswKreis, m_pReweAbstimmInterface and m_pTRAReport through
 * Module1.TObject_DecRef before the base class disposes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using WeldeVia.Definitions.Fibu;
using WeldeVia.Tools;

namespace talrolio
{
  /// <summary>
  /// One row of the result list, made only of get/set properties with no validation. Dates and
  /// numbers such as BelegDatum and BuchungNr are kept as strings, so no parsing or formatting
  /// happens here.
  /// </summary>
  public class ReweAbstimmInfoErgebnisZeile
  {
    private int pfFallID;
    private int pKNr;
    private string pKontoKurzBezeichnung;
    private string pReportText;
    private string pFreierText;
    private string pBelegDatum;
    private string pBelegNr;
    private string pBuchungNr;
    private string pBuchungsDatum;
    private double pBetrag;
    private int pGKNr;
    private int pSL;
    private int pBuSL;
    private string pBuStext;
    private string pBuStapelBezeichnung;
    private string pDatumAngelegtGeaendert;
    private string pKZGuid;

    /// <summary>
    /// Presets every string to an empty string rather than leaving it null, so a row that is only
    /// partly filled still returns text, not null, from its string getters.
    /// </summary>
    public ReweAbstimmInfoErgebnisZeile()
    {
      pfFallID = 0;
      pSL = 0;
      pBuSL = 0;
      pKNr = 0;
      pGKNr = 0;
      pBetrag = 0.0;
      pBuchungsDatum = "";
      pBelegDatum = "";
      pBuStext = "";
      pBelegNr = "";
      pBuchungNr = "";
      pKontoKurzBezeichnung = "";
      pFreierText = "";
      pReportText = "";
      pBuStapelBezeichnung = "";
      pDatumAngelegtGeaendert = "";
      pKZGuid = "";
    }
    public int PrueffallID
    {
      get
      {
        return pfFallID;
      }
      set
      {
        pfFallID = value;
      }
    }

    public int KNr
    {
      get
      {
        return pKNr;
      }
      set
      {
        pKNr = value;
      }
    }
    public string KontoKurzBezeichnung
    {
      get
      {
        return pKontoKurzBezeichnung;
      }
      set
      {
        pKontoKurzBezeichnung = value;
      }
    }
    public string ReportText
    {
      get
      {
        return pReportText;
      }
      set
      {
        pReportText = value;
      }
    }

    public string FreierText
    {
      get
      {
        return pFreierText;
      }
      set
      {
        pFreierText = value;
      }
    }


    public string BelegDatum
    {
      get
      {
        return pBelegDatum;
      }
      set
      {
        pBelegDatum = value;
      }
    }
    public string BelegNr
    {
      get
      {
        return pBelegNr;
      }
      set
      {
        pBelegNr = value;
      }
    }
    public string BuchungNr
    {
      get
      {
        return pBuchungNr;
      }
      set
      {
        pBuchungNr = value;
      }
    }
    public string BuchungsDatum
    {
      get
      {
        return pBuchungsDatum;
      }
      set
      {
        pBuchungsDatum = value;
      }
    }
    /// <summary>
    /// Stored as a double, so amounts carry binary floating-point rounding; no currency rounding is
    /// applied here.
    /// </summary>
    public double Betrag
    {
      get
      {
        return pBetrag;
      }
      set
      {
        pBetrag = value;
      }
    }
    public int GKNr
    {
      get
      {
        return pGKNr;
      }
      set
      {
        pGKNr = value;
      }
    }
    public int SL
    {
      get
      {
        return pSL;
      }
      set
      {
        pSL = value;
      }
    }
    public int BuSL
    {
      get
      {
        return pBuSL;
      }
      set
      {
        pBuSL = value;
      }
    }
    public string BuStext
    {
      get
      {
        return pBuStext;
      }
      set
      {
        pBuStext = value;
      }
    }
    public string BuStapelBezeichnung
    {
      get
      {
        return pBuStapelBezeichnung;
      }
      set
      {
        pBuStapelBezeichnung = value;
      }
    }
    public string DatumAngelegtGeaendert
    {
      get
      {
        return pDatumAngelegtGeaendert;
      }
      set
      {
        pDatumAngelegtGeaendert = value;
      }
    }
    public string KZGuid
    {
      get
      {
        return pKZGuid;
      }
      set
      {
        pKZGuid = value;
      }
    }
  }

  public partial class ReweAbstimmInfoHelper : weldevia.DorrinexConnectObject
  {
    unsafe private BOXMLItem* m_pBOXMLItem;
    /// <summary>
    /// These three pointers are passed to Module1.TObject_DecRef by MemberOnDispose when they are
    /// non-null, and are zeroed afterwards.
    /// </summary>
    unsafe private BOXML_ReweAbstimmInterface* m_pReweAbstimmInterface;
    unsafe private TReweAbstimmReport* m_pTRAReport;
    unsafe private BuKreisAuswertungskreis* m_pAuswKreis;

    /// <summary>
    /// The same list object is handed out by GetErgebnisZeilen. It is created in the constructor
    /// and emptied, not replaced, on dispose.
    /// </summary>
    private List<ReweAbstimmInfoErgebnisZeile> m_Ergebnisliste;
    private Dictionary<int, int> m_StatiMap;

    private int m_lMandantenNr;
    private string m_strAuswertungVon;
    private string m_strAuswertungBis;
    private string m_strListendatum;
    private bool m_ListendatumDrucken;

    /// <summary>
    /// Both collections are created before PrepareInterface is called. If any step throws,
    /// base.Dispose(true) is called directly, which skips this class's MemberOnDispose, and the
    /// exception is rethrown.
    /// </summary>
    public unsafe ReweAbstimmInfoHelper()
    {
      try
      {
        m_Ergebnisliste = new List<ReweAbstimmInfoErgebnisZeile>();
        m_StatiMap = new Dictionary<int, int>();
        PrepareInterface();

        m_pAuswKreis = (BuKreisAuswertungskreis*)0;
        m_pTRAReport = (TReweAbstimmReport*)0;
      }
      catch
      {
        base.Dispose(true);
        throw;
      }
    }

    /// <summary>
    /// Clears the result collections, then passes each native pointer to Module1.TObject_DecRef and zeroes it.
    /// A second call therefore releases nothing again.
    /// </summary>
    private unsafe void MemberOnDispose()
    {
      if (m_Ergebnisliste != null)
      {
        // Clearing also empties any reference a caller got from GetErgebnisZeilen, since that is
        // this same object.
        m_Ergebnisliste.Clear();
      }


      if (m_StatiMap != null)
      {
        m_StatiMap.Clear();
      }

      if (m_pAuswKreis != null)
      {
        Module1.TObject_DecRef((TObject*)m_pAuswKreis);
      }
      m_pAuswKreis = (BuKreisAuswertungskreis*)0;

      if (m_pReweAbstimmInterface != null)
      {
        Module1.TObject_DecRef((TObject*)m_pReweAbstimmInterface);
      }
      m_pReweAbstimmInterface = (BOXML_ReweAbstimmInterface*)0;

  
      if (m_pTRAReport != null)
      {
        Module1.TObject_DecRef((TObject*)m_pTRAReport);
      }
      m_pTRAReport = (TReweAbstimmReport*)0;
    }



    /// <summary>
    /// Returns the internal list itself, not a copy. Callers see later additions and the clearing
    /// done on dispose, and any change they make alters this helper's state.
    /// </summary>
    public virtual List<ReweAbstimmInfoErgebnisZeile> GetErgebnisZeilen()
    {
      return m_Ergebnisliste;
    }

    /// <summary>
    /// Hands out the raw pointer without Module1.TObject_IncRef, and it may be null. Dispose
    /// releases and zeroes it, so a caller must not keep using it after that.
    /// </summary>
    public unsafe TReweAbstimmReport* GetTReweAbstimmReport()
    {
      return m_pTRAReport;
    }





    #region Destructor
    /// <summary>
    /// With disposing true, the native pointers are released and finally still runs
    /// base.Dispose(true) if a release throws. The finalizer path only calls base.Dispose(false),
    /// so the native pointers are not released from here in that case.
    /// </summary>
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          MemberOnDispose();
        }
        finally
        {

          base.Dispose(true);
        }
      }
      else
      {

        base.Dispose(false);

      }

    }

    #endregion
  }

}

/// <summary>
/// Opaque managed view of a native class. Only its 88-byte size is declared, so code handles it
/// through pointers and never reads fields directly.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 88)]
[CLSCompliant(false)]
[NativeCppClass]
unsafe public struct TReweAbstimmReport
{

  /// <summary>
  /// Nested opaque native structure, declared only by its 14-byte size.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 14)]
  [CLSCompliant(false)]
  [NativeCppClass]
  unsafe public struct Params
  {

    public static void TEST(TReweAbstimmReport.Params* pParams)
    {
    }

  };
}
