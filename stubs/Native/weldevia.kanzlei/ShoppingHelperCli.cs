// Stand-in for weldevia.kanzlei's shop helper (ShoppingHelperCli, the C++/CLI side of the in-app
// purchases) over the object store (stubs/Native): it knows only the purchases the data file holds,
// the billing positions <AbrPos> of the firm; nothing is bought or paid unless they say so.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Native;
using static WeldeVia.Definitions.OneClickFakturaDaten;

internal static unsafe class ShoppingHelperCli
{
    static string s_LastError = "";

    internal static string GetLastError() => s_LastError;

    static IEnumerable<XElement> Positionen(TKanzlei* pKanzlei) =>
        Store.Children(null, "AbrPos").Where(e => (string)e.Attribute("KanzleiId") == Store.Get(pKanzlei, "Id") && (string)e.Attribute("Abgerechnet") != "1");

    /// <summary>
    /// Sperrt die nicht abgerechneten Positionen der Kanzlei bis einschließlich bis und gibt sie je
    /// Mandant, Zeitraum und Berechnungscode zurück; null, wenn eine schon gesperrt ist (letzter Fehler).
    /// </summary>
    internal static List<MandantDaten> GetFakturaDaten(TKanzlei* pKanzlei, DateTime bis)
    {
        s_LastError = "";
        List<XElement> positionen = Positionen(pKanzlei).Where(e => ((DateTime?)e.Attribute("Datum") ?? DateTime.MaxValue).Date <= bis.Date).ToList();
        if (positionen.Any(e => (string)e.Attribute("Gesperrt") == "1"))
        {
            s_LastError = "Locking AbrPos: -2041";
            return null;
        }
        List<MandantDaten> liste = new List<MandantDaten>();
        foreach (XElement e in positionen)
        {
            e.SetAttributeValue("Gesperrt", "1");
            int mandantId = (int?)e.Attribute("MandantId") ?? 0, zeitraum = (int?)e.Attribute("Zeitraum") ?? 0, code = (int?)e.Attribute("Code") ?? 0;
            MandantDaten mandant = liste.Find(m => m.MandantId == mandantId);
            if (mandant == null)
                liste.Add(mandant = new MandantDaten { KanzleiId = (int)e.Attribute("KanzleiId"), MandantId = mandantId });
            FakturaItem item = mandant.FakturaItems.Find(i => i.FlZeitraum == zeitraum && i.GGWBerechnungsCode == code);
            if (item == null)
                mandant.FakturaItems.Add(item = new FakturaItem { FlZeitraum = zeitraum, GGWBerechnungsCode = code });
            item.EinzelPosten.Add(new AppFakturaItem
            {
                HideEntry = (AppFakturaItem.HideOptions)((int?)e.Attribute("Anzeige") ?? 0),
                InternalAppName = (string)e.Attribute("App"),
                OfficialAppName = (string)e.Attribute("Name"),
                Hinweis = (string)e.Attribute("Hinweis"),
                Preis = decimal.Parse((string)e.Attribute("Preis") ?? "0", CultureInfo.InvariantCulture),
                AbrechnungsDatum = (DateTime?)e.Attribute("Datum") ?? default(DateTime),
            });
        }
        return liste;
    }

    /// <summary>Rechnet die gesperrten Positionen eines Postens ab: &lt;OneClickRechnung&gt; mit den Einzelposten (XML) als Text.</summary>
    internal static bool Abrechnen(TKanzlei* pKanzlei, int mandantId, int zeitraum, int code, string einzelposten)
    {
        foreach (XElement e in Positionen(pKanzlei).Where(e => (string)e.Attribute("Gesperrt") == "1" && (int?)e.Attribute("MandantId") == mandantId && (int?)e.Attribute("Zeitraum") == zeitraum && (int?)e.Attribute("Code") == code))
        {
            e.SetAttributeValue("Gesperrt", null);
            e.SetAttributeValue("Abgerechnet", "1");
        }
        Store.Add(null, "OneClickRechnung", "KanzleiId", Store.Get(pKanzlei, "Id"), "MandantId", mandantId, "Zeitraum", zeitraum, "Code", code).Value = einzelposten;
        return true;
    }

    /// <summary>Hebt die Sperre der nicht abgerechneten Positionen der Kanzlei auf.</summary>
    internal static void Freigeben(TKanzlei* pKanzlei)
    {
        foreach (XElement e in Positionen(pKanzlei))
            e.SetAttributeValue("Gesperrt", null);
    }
}
