// Stand-in for the rules of the native fixed-asset engine (ANL) on the elements under Mandant/Anl
// (stubs/Native/README.md), which both parts over that engine change through their own natives:
// weldevia.anl (021, stubs/Native/weldevia.anl) and Dorrinex.Cli.Anl (012, stubs/Native/Dorrinex.Cli.Anl).
// The rules return 0 or one of the engine's codes below.
using System.Linq;
using System.Xml.Linq;

namespace Native
{
    public static unsafe class AnlKern
    {
        public const int ANL_OBJEKT_GELOESCHT = 101;
        public const int ANL_OBJEKT_IN_BEARBEITUNG = 102;
        public const int ANL_WJ_FESTGESCHRIEBEN = 103;
        public const int ANL_NICHT_IN_BEARBEITUNG = 104;
        public const int ANL_STANDORT_UNBEKANNT = 105;
        public const int ANL_VERTEILUNG_UNGUELTIG = 106;
        public const int ANL_SCHLUESSEL_VERGEBEN = 107;
        public const int ANL_SCHLUESSEL_UNBEKANNT = 108;
        public const int ANL_WERT_UNGUELTIG = 109;
        public const int ANL_AFAART_UNBEKANNT = 110;
        public const int ANL_NICHT_GEFUNDEN = 111;

        /// <summary>Liegt e in einem festgeschriebenen Wirtschaftsjahr (Status 3)?</summary>
        public static bool Festgeschrieben(XElement e) => e?.AncestorsAndSelf("Wirtschaftsjahr").Any(w => (int?)w.Attribute("Status") == 3) == true;

        public static bool Geloescht(void* p) => Store.Element(p)?.Document == null;

        /// <summary>Setzt ein Attribut des Objekts; ein gelöschtes meldet ANL_OBJEKT_GELOESCHT.</summary>
        public static int Setze(void* p, string attr, object wert)
        {
            if (Geloescht(p))
                return ANL_OBJEKT_GELOESCHT;
            Store.Set(p, attr, wert);
            return 0;
        }

        /// <summary>Der übergeordnete Standort muss im Jahr vorhanden und nicht der Standort selbst sein (0: keiner).</summary>
        public static int SetzeUebergeordnetenStandort(void* standort, uint nummer)
        {
            if (nummer != 0 && (nummer == Store.GetUInt(standort, "Nr") || Store.Element(standort)?.Parent?.Elements("Standort").Any(s => (uint?)s.Attribute("Nr") == nummer) != true))
                return ANL_STANDORT_UNBEKANNT;
            return Setze(standort, "Parent", nummer == 0 ? null : (object)nummer);
        }

        /// <summary>Nimmt die Inventur mit ihren Einträgen aus den Daten; der Block bleibt bis zum Release.</summary>
        public static int LoescheInventur(void* inventur)
        {
            if (Geloescht(inventur))
                return ANL_OBJEKT_GELOESCHT;
            Store.Element(inventur).Remove();
            return 0;
        }

        /// <summary>Der Schlüssel eines Inventureintrags muss in der Inventur frei sein.</summary>
        public static int SetzeEintragKey(void* eintrag, uint key)
        {
            XElement e = Store.Element(eintrag);
            if (e?.Parent?.Elements("Eintrag").Any(x => x != e && (uint?)x.Attribute("Key") == key) == true)
                return ANL_SCHLUESSEL_VERGEBEN;
            return Setze(eintrag, "Key", key);
        }

        /// <summary>Der Schlüssel eines Wirtschaftsguts ohne Etikett muss einen Eintrag derselben Inventur nennen (0 löst die Zuordnung).</summary>
        public static int SetzeWgOhneEtikettKey(void* wg, uint key)
        {
            if (key != 0 && Store.Element(wg)?.Parent?.Elements("Eintrag").Any(x => (uint?)x.Attribute("Key") == key) != true)
                return ANL_SCHLUESSEL_UNBEKANNT;
            return Setze(wg, "Key", key == 0 ? null : (object)key);
        }
    }
}
