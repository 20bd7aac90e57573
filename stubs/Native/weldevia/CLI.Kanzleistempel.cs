// Stand-in for weldevia's native firm-stamp coordinator (the C++ half is not in the commit). The
// stamps live under <Kanzleistempel> of the data file; the print flags on each <Mandant>. A null
// coordinator means the one of the open database. Results: 0 = done, -1 = not found.
using System;
using System.Linq;
using System.Xml.Linq;
using Native;

internal static unsafe partial class CLI
{
    static XElement Stempel() => Store.Child(null, "Kanzleistempel", true);
    static XElement StempelKanzlei(int k) => Stempel().Elements("Kanzlei").FirstOrDefault(e => (int)e.Attribute("Nr") == k);
    static XElement StempelStandort(int k, int s) => StempelKanzlei(k)?.Elements("Standort").FirstOrDefault(e => (int)e.Attribute("Nr") == s);
    static XElement Mandant(int nr) => Store.Find(null, "Mandant", "Nr", nr);
    static int Neu(XElement parent, string name)
    {
        int nr = parent.Elements(name).Select(e => (int)e.Attribute("Nr")).DefaultIfEmpty(0).Max() + 1;
        parent.Add(new XElement(name, new XAttribute("Nr", nr)));
        return nr;
    }
    static int Entferne(XElement e)
    {
        if (e == null)
            return -1;
        e.Remove();
        return 0;
    }
    static int Setze(XElement e, string attr, object wert)
    {
        if (e == null)
            return -1;
        e.SetAttributeValue(attr, Store.Text(wert));
        return 0;
    }
    static XElement Intervall(int von, int bis, int id, int k, int s) =>
        StempelStandort(k, s)?.Elements("Intervall").FirstOrDefault(e => (int)e.Attribute("Id") == id && (int)e.Attribute("Von") == von && (int)e.Attribute("Bis") == bis);

    internal static int TKanzleiStempelKoordinator_AddKanzlei(TKanzleiStempelKoordinator* p) => Neu(Stempel(), "Kanzlei");
    internal static int TKanzleiStempelKoordinator_DelKanzlei(TKanzleiStempelKoordinator* p, int k) => Entferne(StempelKanzlei(k));
    internal static int TKanzleiStempelKoordinator_AddStandort(TKanzleiStempelKoordinator* p, int k) => StempelKanzlei(k) is XElement e ? Neu(e, "Standort") : -1;
    internal static int TKanzleiStempelKoordinator_DelStandort(TKanzleiStempelKoordinator* p, int k, int s) => Entferne(StempelStandort(k, s));

    internal static bool TKanzleiStempelKoordinator_GetKanzleistempelDrucken(int mandant) => (bool?)Mandant(mandant)?.Attribute("KanzleistempelDrucken") ?? false;
    internal static int TKanzleiStempelKoordinator_SetKanzleistempelDrucken(TKanzleiStempelKoordinator* p, int mandant, bool b) => Setze(Mandant(mandant), "KanzleistempelDrucken", b);
    internal static bool TKanzleiStempelKoordinator_GetBeraternummerDrucken(TKanzleiStempelKoordinator* p, int mandant) => (bool?)Mandant(mandant)?.Attribute("BeraternummerDrucken") ?? false;
    internal static int TKanzleiStempelKoordinator_SetBeraternummerDrucken(TKanzleiStempelKoordinator* p, int mandant, bool b) => Setze(Mandant(mandant), "BeraternummerDrucken", b);

    /// <summary>Ordnet dem Mandanten für das Projekt Stempel-Kanzlei und -Standort zu (ersetzt eine frühere Zuordnung).</summary>
    internal static int TKanzleiStempelKoordinator_SetZuordnung(TKanzleiStempelKoordinator* p, int projekt, int k, int s, int mandant)
    {
        if (StempelStandort(k, s) == null || Mandant(mandant) == null)
            return -1;
        Zuordnung(projekt, mandant)?.Remove();
        Stempel().Add(new XElement("Zuordnung", new XAttribute("Projekt", projekt), new XAttribute("Mandant", mandant), new XAttribute("Kanzlei", k), new XAttribute("Standort", s)));
        return 0;
    }
    static XElement Zuordnung(int projekt, int mandant) => Stempel().Elements("Zuordnung").FirstOrDefault(e => (int)e.Attribute("Projekt") == projekt && (int)e.Attribute("Mandant") == mandant);
    internal static bool TKanzleiStempelKoordinator_ExistProjekt(TKanzleiStempelKoordinator* p, int projekt, int mandant) => Zuordnung(projekt, mandant) != null;

    internal static int TKanzleiStempelKoordinator_SetLogo(TKanzleiStempelKoordinator* p, int k, int s, int typ, sbyte* bild, int laenge)
    {
        XElement st = StempelStandort(k, s);
        if (st == null)
            return -1;
        byte[] b = new byte[laenge];
        System.Runtime.InteropServices.Marshal.Copy((IntPtr)bild, b, 0, laenge);
        st.Elements("Logo").Where(e => (int)e.Attribute("Typ") == typ).Remove();
        st.Add(new XElement("Logo", new XAttribute("Typ", typ), Convert.ToBase64String(b)));
        return 0;
    }

    internal static int TKanzleiStempelKoordinator_ZuordnungParallelVerarbeitung(TKanzleiStempelKoordinator* p, bool parallel, int k, int s) => Setze(StempelStandort(k, s), "Parallel", parallel);
    internal static bool TKanzleiStempelKoordinator_GetZuordnungParallelVerarbeitung(TKanzleiStempelKoordinator* p, int k, int s) => (bool?)StempelStandort(k, s)?.Attribute("Parallel") ?? false;

    internal static int TKanzleiStempelKoordinator_UseProject(TKanzleiStempelKoordinator* p, int projekt, bool set, int k, int s)
    {
        XElement st = StempelStandort(k, s);
        if (st == null)
            return -1;
        st.Elements("Projekt").Where(e => (int)e.Attribute("Nr") == projekt).Remove();
        if (set)
            st.Add(new XElement("Projekt", new XAttribute("Nr", projekt)));
        return 0;
    }

    internal static int TKanzleiStempelKoordinator_SetMandantenIntervall(TKanzleiStempelKoordinator* p, int von, int bis, int id, int k, int s)
    {
        XElement st = StempelStandort(k, s);
        if (st == null)
            return -1;
        Intervall(von, bis, id, k, s)?.Remove();
        st.Add(new XElement("Intervall", new XAttribute("Id", id), new XAttribute("Von", von), new XAttribute("Bis", bis)));
        return 0;
    }

    internal static int TKanzleiStempelKoordinator_DelMandantenIntervall(TKanzleiStempelKoordinator* p, int von, int bis, int id, int k, int s) => Entferne(Intervall(von, bis, id, k, s));

    internal static uint TKanzlei_GetKanzleiTopfId(TKanzlei* p) => Store.GetUInt(p, "TopfId");

    // ---- Portal: Zustand aus <Portal .../> ----
    static bool Portal(string attr) => (bool?)Store.Child(null, "Portal")?.Attribute(attr) ?? false;
    internal static bool TPortalInfo_IsPortalActivated(bool isTest) => Portal("Aktiviert");
    internal static bool TPortalInfo_isPortalALive() => Portal("Erreichbar");
    internal static bool TPortalInfo_isCurrentDbActivated() => Portal("DatenbankAktiviert");
    internal static int GetOneClickActivationStatus(int art) => (int?)Store.Child(null, "Portal")?.Attribute("OneClick") ?? 0;
    internal static int GetPrintserviceActivationStatus(int art) => (int?)Store.Child(null, "Portal")?.Attribute("Printservice") ?? 0;
}
