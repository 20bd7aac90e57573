// Stand-in for weldevia.kanzlei's native helpers of the letter-service billing (NativeMethods) over
// the object store (stubs/Native): fee formulas <Berechnungsformel> of the firm, letter-service jobs
// <DdlAuftrag> with their letter properties as the attributes of the child <Brief>.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Native;

internal static unsafe partial class NativeMethods
{
    static string s_LetzterFehler = "";

    /// <summary>Der letzte Fehler der nativen Schicht ("" ohne Fehler).</summary>
    internal static PtString* GetLastError() => Store.PtStr(s_LetzterFehler);

    /// <summary>Die index-te Berechnungsformel der Kanzlei; false hinter dem Ende.</summary>
    internal static bool GetBerechnungsformel(TKanzlei* pKanzlei, int index, out int nr, out PtString* xmlToken, out PtString* beschreibung, out PtString* bezug, out int seitenInklusive)
    {
        XElement e = System.Linq.Enumerable.ElementAtOrDefault(Store.Children(pKanzlei, "Berechnungsformel"), index);
        nr = (int?)e?.Attribute("Nr") ?? 0;
        xmlToken = Store.PtStr((string)e?.Attribute("XmlToken"));
        beschreibung = Store.PtStr((string)e?.Attribute("Beschreibung"));
        bezug = Store.PtStr((string)e?.Attribute("Bezug"));
        seitenInklusive = (int?)e?.Attribute("SeitenInklusive") ?? 0;
        return e != null;
    }

    /// <summary>
    /// Fügt ziel die Aufträge des Briefversands der Kanzlei an, die bis einschließlich bis geliefert
    /// wurden; gibt ihre Zahl zurück, -1 ohne Kanzlei. Ein Mandant, den es nicht gibt, ist der letzte Fehler.
    /// </summary>
    internal static int GetDdlAuftraege(TKanzlei* pKanzlei, DateTime bis, List<weldeviakanzlei.DdlFakturaDaten> ziel)
    {
        s_LetzterFehler = "";
        if (Store.Element(pKanzlei) == null)
        {
            s_LetzterFehler = "Keine Kanzlei geladen";
            return -1;
        }
        int anzahl = 0;
        foreach (XElement e in Store.Children(null, "DdlAuftrag"))
        {
            DateTime? geliefert = (DateTime?)e.Attribute("Lieferdatum");
            if ((string)e.Attribute("Kanzlei") != Store.Get(pKanzlei, "Nr") || geliefert == null || geliefert.Value.Date > bis.Date)
                continue;
            weldeviakanzlei.DdlFakturaDaten daten = new weldeviakanzlei.DdlFakturaDaten();
            daten.JobId = (string)e.Attribute("JobId");
            daten.KanzleiNr = (int)e.Attribute("Kanzlei");
            daten.MandantNr = (int?)e.Attribute("Mandant") ?? 0;
            daten.OrganizationId = (string)e.Attribute("OrganizationId");
            daten.Auftragsdatum = (DateTime?)e.Attribute("Auftragsdatum") ?? default(DateTime);
            daten.Lieferdatum = geliefert.Value;
            XElement mandant = Store.Find(null, "Mandant", "Nr", daten.MandantNr);
            if (mandant == null)
                s_LetzterFehler = "Mandant " + daten.MandantNr + " des Auftrags " + daten.JobId + " nicht vorhanden";
            daten.Mandantname = (string)mandant?.Attribute("Name") ?? "";
            foreach (XAttribute a in e.Element("Brief")?.Attributes() ?? new XAttribute[0])
                daten.BriefEigenschaften[a.Name.LocalName] = a.Value;
            ziel.Add(daten);
            anzahl++;
        }
        return anzahl;
    }
}
