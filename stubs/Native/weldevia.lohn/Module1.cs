// Stand-in for weldevialohn's native functions (the C++ half of the mixed-mode assembly is not in the
// commit): each does its work on the object store (stubs/Native). A field getter of the master data
// reads the attribute of the Version element named like the function without its Get prefix
// (GetSteuerklasse -> Steuerklasse); field readers by id read "Bit3673", "Feld3916", ...
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Native;

internal static unsafe partial class Module1
{
    /// <summary>Produktnummer des Lohnteils in +68 jedes Lohn-Objekts aus den Daten.</summary>
    internal const int ProdNrLohn = 18;

    // ---- Objekte ----
    internal static T* Neu<T>(XElement e) where T : unmanaged
    {
        T* p = Store.New<T>(e);
        if (p != null && sizeof(T) >= sizeof(TBaseObject))
            ((TBaseObject*)p)->ProdNr = ProdNrLohn;
        return p;
    }

    internal static T* Kind<T>(void* p, string name, int index) where T : unmanaged => Neu<T>(Store.Children(p, name).ElementAtOrDefault(index));

    internal static BOManager* GetCurrentBOManager() => Store.Manager;
    internal static void TObject_IncRefCount(TObject* p) => Store.AddRef(p);
    internal static void TObject_Release(TObject* p) => Store.Release(p);
    internal static void hpa(TBaseContext* p) { }

    internal static void free(void* p)
    {
        if (!Store.Free(p) && p != null)
            Marshal.FreeHGlobal((IntPtr)p);
    }

    /// <summary>Änderungen gehen sofort in die Daten; Melden ist nichts weiter.</summary>
    internal static void SetDbProdChanged(int prodNr, bool b) { }
    internal static void SetDbTSMerkmalChanged(uint merkmal, bool b) { }

    // ---- Datensätze (DbBase) ----
    /// <summary>Der Satz des Objekts (bei +28), beim ersten Zugriff aus den Attributen geladen.</summary>
    internal static DbBase* Satz<R>(TBaseObject* p) where R : unmanaged
    {
        if (p->Db == null)
        {
            p->Db = (DbBase*)Store.New(Store.Element(p), sizeof(R));
            s_Satzart[(IntPtr)p->Db] = typeof(R);
            Felder(typeof(R), (byte*)p->Db, Store.Element(p), false);
        }
        return p->Db;
    }

    internal static DbBase* GetDbBase(TBaseObject* p) => p->Db;
    internal static bool HasDbBase(TBaseObject* p) => p->Db != null;

    /// <summary>Schreibt den Satz p in sein Element zurück.</summary>
    internal static void SatzZurueck(void* p)
    {
        if (p != null && s_Satzart.TryGetValue((IntPtr)p, out Type t))
            Felder(t, (byte*)p, Store.Element(p), true);
    }

    static readonly System.Collections.Generic.Dictionary<IntPtr, Type> s_Satzart = new System.Collections.Generic.Dictionary<IntPtr, Type>();

    /// <summary>Füllt die Felder der Satzart t ab Adresse s aus den Attributen gleichen Namens (oder schreibt sie zurück).</summary>
    static void Felder(Type t, byte* s, XElement e, bool zurueck)
    {
        foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            byte* a = s + (int)Marshal.OffsetOf(t, f.Name);
            Type ft = f.FieldType;
            if (ft == typeof(TObject) || ft == typeof(TBaseObject))
                continue;
            if (!ft.IsPrimitive && !ft.IsEnum && ft != typeof(PtString))
            {
                Felder(ft, a, e, zurueck);
                continue;
            }
            if (zurueck)
            {
                object wert = ft == typeof(double) ? *(double*)a : ft == typeof(int) ? *(int*)a : ft == typeof(uint) ? *(uint*)a : ft == typeof(ushort) ? *(ushort*)a : ft == typeof(byte) ? (object)*a : null;
                if (wert != null)
                    e.SetAttributeValue(f.Name, Store.Text(wert));
                continue;
            }
            string w = (string)e?.Attribute(f.Name);
            if (ft == typeof(PtString))
                ((PtString*)a)->Chars = Store.Ansi(w ?? "");
            else if (w == null)
                continue;
            else if (ft == typeof(double))
                *(double*)a = double.Parse(w, System.Globalization.CultureInfo.InvariantCulture);
            else if (ft == typeof(int))
                *(int*)a = int.Parse(w);
            else if (ft == typeof(uint))
                *(uint*)a = uint.Parse(w);
            else if (ft == typeof(ushort))
                *(ushort*)a = ushort.Parse(w);
            else if (ft == typeof(byte))
                *a = byte.Parse(w);
        }
    }

    // ---- Felder ----
    /// <summary>Attributname zum Funktionsnamen: ohne Get/CGet/getBGdDersonalstammdaten_ davor.</summary>
    internal static string Feld(string funktion)
    {
        foreach (string v in new[] { "getBGdDersonalstammdaten_", "getBGdDSysDefaultValues_", "CGetBGrdDersonalstammdaten_", "CGet", "Get", "get" })
            if (funktion.StartsWith(v, StringComparison.Ordinal))
                return funktion.Substring(v.Length);
        return funktion;
    }

    internal static int Int(void* p, [CallerMemberName] string f = null) => Store.GetInt(p, Feld(f));
    internal static double Dbl(void* p, [CallerMemberName] string f = null) => Store.GetDouble(p, Feld(f));
    internal static bool Bool(void* p, [CallerMemberName] string f = null) => Store.GetBool(p, Feld(f));
    internal static PtString* Str(void* p, [CallerMemberName] string f = null) => Store.PtStr(Store.Get(p, Feld(f)));
    internal static uint Zahl(XElement e, string attr) => uint.TryParse((string)e?.Attribute(attr), out uint v) ? v : 0u;

    // ---- Werte, Einträge, Listen und Tabellen der Daten ----
    /// <summary>Attribut feld von p umgewandelt (fehlt es: "" bzw. der Vorgabewert).</summary>
    internal static T Wert<T>(void* p, string feld) => Wert<T>(Store.Element(p), feld);

    internal static T Wert<T>(XElement e, string feld) => (T)Wandeln(typeof(T), (string)e?.Attribute(feld));

    /// <summary>Der Text eines Attributs als Wert des Typs t (fehlt er: "" bzw. der Vorgabewert).</summary>
    static object Wandeln(Type t, string s)
    {
        if (t == typeof(string))
            return s ?? "";
        if (string.IsNullOrEmpty(s))
            return t.IsValueType ? Activator.CreateInstance(t) : null;
        if (t == typeof(bool))
            return s == "1" || s == "true";
        if (t.IsEnum)
            return Enum.ToObject(t, int.Parse(s));
        if (t == typeof(DateTime))
            return DateTime.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
        if (t == typeof(Guid))
            return Guid.Parse(s);
        return Convert.ChangeType(s, t, System.Globalization.CultureInfo.InvariantCulture);
    }

    internal static void Setze(void* p, string feld, object wert) => Store.Set(p, feld, wert);

    /// <summary>Die Kinder name von p, deren Attribute die Schlüssel (Name, Wert, ...) tragen.</summary>
    internal static System.Collections.Generic.IEnumerable<XElement> Kinder(void* p, string name, params object[] schluessel) =>
        Store.Children(p, name).Where(c => Enumerable.Range(0, schluessel.Length / 2).All(i => (string)c.Attribute((string)schluessel[2 * i]) == Store.Text(schluessel[2 * i + 1])));

    /// <summary>Das Kind name von p, dessen Attribute die Schlüssel (Name, Wert, ...) tragen; null ohne Treffer.</summary>
    internal static XElement Eintrag(void* p, string name, params object[] schluessel) => Kinder(p, name, schluessel).FirstOrDefault();

    /// <summary>Die Werte (Attribut Wert) der Kinder name von p, die die Schlüssel tragen.</summary>
    internal static System.Collections.Generic.List<T> Liste<T>(void* p, string name, params object[] schluessel) =>
        Kinder(p, name, schluessel).Select(c => Wert<T>(c, "Wert")).ToList();

    /// <summary>Die Kinder name von p als Tabelle: je Kind eine Zeile, je Attribut eine Spalte.</summary>
    internal static System.Data.DataTable Tabelle(void* p, string name, params object[] schluessel)
    {
        System.Data.DataTable t = new System.Data.DataTable(name);
        foreach (XElement c in Kinder(p, name, schluessel))
        {
            System.Data.DataRow r = t.NewRow();
            foreach (XAttribute a in c.Attributes())
            {
                if (!t.Columns.Contains(a.Name.LocalName))
                    t.Columns.Add(a.Name.LocalName);
                r[a.Name.LocalName] = a.Value;
            }
            t.Rows.Add(r);
        }
        new System.Data.DataSet().Tables.Add(t);
        return t;
    }

    /// <summary>Nummer und Bezeichnung der Kinder name von p (Attribute Nr, Name).</summary>
    internal static System.Collections.Generic.Dictionary<int, string> Nummern(void* p, string name) =>
        Store.Children(p, name).ToDictionary(c => (int)Zahl(c, "Nr"), c => (string)c.Attribute("Name") ?? "");

    /// <summary>Ein Datenobjekt, dessen öffentliche Eigenschaften und Felder aus den Attributen gleichen Namens kommen.</summary>
    internal static T Objekt<T>(XElement e) where T : new()
    {
        T o = new T();
        foreach (PropertyInfo pi in typeof(T).GetProperties().Where(pi => pi.CanWrite && e?.Attribute(pi.Name) != null))
            pi.SetValue(o, Wandeln(pi.PropertyType, (string)e.Attribute(pi.Name)));
        foreach (FieldInfo fi in typeof(T).GetFields().Where(fi => e?.Attribute(fi.Name) != null))
            fi.SetValue(o, Wandeln(fi.FieldType, (string)e.Attribute(fi.Name)));
        return o;
    }

    internal static T* Kopie<T>(T* p) where T : unmanaged => Neu<T>(Store.Element(p));
    internal static XElement Element(void* p) => Store.Element(p);

    // ---- Reste der Laufzeit (nichts ruft sie auf, die Layouts nennen sie) ----
    internal static void NativeVector_CopyConstruct(std.NativeVector* ziel, std.NativeVector* quelle) => *ziel = *quelle;
    internal static void NativeVector_Destroy(std.NativeVector* p) { }
    internal static void DorrinexMessageDescription_Destroy(Dorrinex.Service.MessageGateway.LegacyClient.DorrinexMessageDescription* p) { }
}

internal static unsafe partial class Module1
{
    /// <summary>Der Wrapper für p (null für null).</summary>
    internal static R Wrap<R>(void* p, Func<IntPtr, R> neu) where R : class => p == null ? null : neu((IntPtr)p);
}
