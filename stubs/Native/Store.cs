// Stand-in for the native engine's object database (FastObjects/POET behind BOManager):
// the data file is an XML document held in memory; each native object is an unmanaged block whose
// first field is the TObject header; its handle maps to the object's element.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

namespace Native
{
    public static unsafe class Store
    {
        public static XDocument Doc;
        public static string Datei;
        static int s_Handle;
        static bool s_Geaendert;
        static readonly Dictionary<int, XElement> s_Elemente = new Dictionary<int, XElement>();
        static readonly Dictionary<string, IntPtr> s_Ansi = new Dictionary<string, IntPtr>(), s_Uni = new Dictionary<string, IntPtr>(), s_Pt = new Dictionary<string, IntPtr>();

        /// <summary>Manager der geöffneten Daten (null, solange nichts geöffnet ist).</summary>
        public static BOManager* Manager;

        /// <summary>
        /// Das Jahr, in dem das Programm arbeitet (das Wirtschaftsjahr, das das Hauptfenster den
        /// geöffneten Daten gibt); 0, solange keins gegeben ist. Close setzt es zurück.
        /// </summary>
        public static int Jahr;

        /// <summary>Der Benutzer, als der die Daten geöffnet wurden (Anmeldename).</summary>
        public static string Benutzer;

        public static XElement Root => Doc?.Root;

        public static void Load(string datei)
        {
            Doc = XDocument.Load(datei);
            Datei = datei;
            s_Geaendert = false;
            Doc.Changed += (s, e) => s_Geaendert = true;
            Manager = New<BOManager>(Root);
            Manager->FpBase = New<PtBase>(Root);
        }

        /// <summary>Schreibt die Daten in datei; ohne datei in die geladene Datei, wenn sich etwas geändert hat.</summary>
        public static void Save(string datei = null)
        {
            if (datei == null && !s_Geaendert)
                return;
            Doc.Save(Datei = datei ?? Datei);
            s_Geaendert = false;
        }

        public static void Close()
        {
            if (Manager != null)
            {
                Free(Manager->FpBase);
                Free(Manager);
            }
            Manager = null;
            Doc = null;
            Datei = null;
            Jahr = 0;
            Benutzer = null;
        }

        // ---- Blöcke ----
        /// <summary>Neuer genullter Speicher ohne Element (C++ new).</summary>
        public static void* Alloc(int size)
        {
            byte* p = (byte*)Marshal.AllocHGlobal(Math.Max(size, 8));
            for (int i = 0; i < Math.Max(size, 8); i++) p[i] = 0;
            return p;
        }

        /// <summary>Verbindet einen Block (ab Kopf TObject) mit dem Element e: neuer Handle, RefCount 0.</summary>
        public static void* Attach(void* p, XElement e)
        {
            lock (s_Elemente)
            {
                ((TObject*)p)->Handle = ++s_Handle;
                ((TObject*)p)->RefCount = 0;
                s_Elemente[((TObject*)p)->Handle] = e;
            }
            return p;
        }

        public static void* New(XElement e, int size = 8) => Attach(Alloc(size), e);

        /// <summary>Block für e; null, wenn e null ist.</summary>
        public static T* New<T>(XElement e) where T : unmanaged => e == null ? null : (T*)New(e, sizeof(T));

        /// <summary>Block für das erste Kind namens <paramref name="name"/> von p (oder der Wurzel bei p == null), null wenn keins da ist.</summary>
        public static T* New<T>(void* p, string name) where T : unmanaged => New<T>(Child(p, name));

        /// <summary>Block für das index-te Kind namens <paramref name="name"/> von p (oder der Wurzel), null hinter dem Ende.</summary>
        public static T* Kind<T>(void* p, string name, int index) where T : unmanaged => New<T>(Children(p, name).ElementAtOrDefault(index));

        public static XElement Element(void* p)
        {
            lock (s_Elemente)
                return p != null && s_Elemente.TryGetValue(((TObject*)p)->Handle, out XElement e) ? e : null;
        }

        public static void AddRef(void* p) => ((TObject*)p)->RefCount++;

        public static void Release(void* p)
        {
            if (p != null && --((TObject*)p)->RefCount <= 0)
                Free(p);
        }

        /// <summary>Gibt den Block frei (das Element bleibt); false, wenn p kein Block des Speichers ist.</summary>
        public static bool Free(void* p)
        {
            lock (s_Elemente)
                if (p == null || !s_Elemente.Remove(((TObject*)p)->Handle))
                    return false;
            Marshal.FreeHGlobal((IntPtr)p);
            return true;
        }

        /// <summary>Löscht das Objekt aus den Daten und gibt den Block frei.</summary>
        public static void Delete(void* p)
        {
            Element(p)?.Remove();
            Free(p);
        }

        // ---- Elemente ----
        public static XElement Child(void* p, string name, bool anlegen = false)
        {
            XElement e = p == null ? Root : Element(p);
            XElement c = e?.Element(name);
            if (c == null && anlegen && e != null)
                e.Add(c = new XElement(name));
            return c;
        }

        public static IEnumerable<XElement> Children(void* p, string name) => (p == null ? Root : Element(p))?.Elements(name) ?? Enumerable.Empty<XElement>();

        /// <summary>Erstes Kind von p (oder der Wurzel) namens name, dessen Attribut attr den Wert wert hat.</summary>
        public static XElement Find(void* p, string name, string attr, object wert) => Children(p, name).FirstOrDefault(c => (string)c.Attribute(attr) == Text(wert));

        public static XElement Add(void* p, string name, params object[] attrWerte)
        {
            XElement c = new XElement(name);
            for (int i = 0; i + 1 < attrWerte.Length; i += 2)
                c.SetAttributeValue((string)attrWerte[i], Text(attrWerte[i + 1]));
            ((p == null ? Root : Element(p)) ?? throw new InvalidOperationException("Keine Daten geöffnet")).Add(c);
            return c;
        }

        // ---- Attribute ----
        public static string Get(void* p, string attr) => (string)Element(p)?.Attribute(attr);
        public static string Get(XElement e, string attr) => (string)e?.Attribute(attr);
        public static int GetInt(void* p, string attr) => int.TryParse(Get(p, attr), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : 0;
        public static uint GetUInt(void* p, string attr) => (uint)GetInt(p, attr);
        public static long GetLong(void* p, string attr) => long.TryParse(Get(p, attr), NumberStyles.Integer, CultureInfo.InvariantCulture, out long v) ? v : 0;
        public static bool GetBool(void* p, string attr) => Get(p, attr) is string s && (s == "1" || s == "true");
        public static double GetDouble(void* p, string attr) => double.TryParse(Get(p, attr), NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : 0.0;
        public static DateTime? GetDate(void* p, string attr) => DateTime.TryParse(Get(p, attr), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime v) ? v : (DateTime?)null;
        public static Guid GetGuid(void* p, string attr) => Guid.TryParse(Get(p, attr), out Guid v) ? v : Guid.Empty;

        /// <summary>Setzt ein Attribut; null entfernt es.</summary>
        public static void Set(void* p, string attr, object wert) => Element(p)?.SetAttributeValue(attr, Text(wert));

        public static string Text(object wert)
        {
            switch (wert)
            {
                case null: return null;
                case bool b: return b ? "1" : "0";
                case DateTime d: return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
                case Enum en: return Convert.ToInt64(en).ToString(CultureInfo.InvariantCulture);
                case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
                default: return wert.ToString();
            }
        }

        // ---- Native Zeichenketten (je Text einmal angelegt, bleiben bis Prozessende) ----
        public static sbyte* Ansi(string s)
        {
            if (s == null) return null;
            lock (s_Ansi)
            {
                if (!s_Ansi.TryGetValue(s, out IntPtr p))
                {
                    byte[] b = Encoding.Default.GetBytes(s + "\0");
                    Marshal.Copy(b, 0, p = Marshal.AllocHGlobal(b.Length), b.Length);
                    s_Ansi[s] = p;
                }
                return (sbyte*)p;
            }
        }

        public static char* Chars(string s)
        {
            if (s == null) return null;
            lock (s_Uni)
            {
                if (!s_Uni.TryGetValue(s, out IntPtr p))
                    s_Uni[s] = p = Marshal.StringToHGlobalUni(s);
                return (char*)p;
            }
        }

        public static PtString* PtStr(string s)
        {
            s = s ?? "";
            lock (s_Pt)
            {
                if (!s_Pt.TryGetValue(s, out IntPtr p))
                {
                    s_Pt[s] = p = Marshal.AllocHGlobal(sizeof(PtString));
                    ((PtString*)p)->Chars = Ansi(s);
                }
                return (PtString*)p;
            }
        }

        public static string Str(sbyte* s) => s == null ? null : new string(s);
        public static string Str(char* s) => s == null ? null : new string(s);
        public static string Str(PtString* s) => s == null ? null : Str(s->Chars);

        /// <summary>Kopiert s nullterminiert in ein festes Feld von n Zeichen.</summary>
        public static void Copy(string s, sbyte* ziel, int n)
        {
            byte[] b = Encoding.Default.GetBytes(s ?? "");
            int len = Math.Min(b.Length, n - 1);
            Marshal.Copy(b, 0, (IntPtr)ziel, len);
            ziel[len] = 0;
        }
    }
}
