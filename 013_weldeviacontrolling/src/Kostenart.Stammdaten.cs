/*
 * Reads and writes a cost type's row through the native object m_pTZeile. Text fields go through
 * GetText and SetText, and numbers and dates through Module1 readers. Child objects such as tax
 * rates and payment modes are fetched, copied into managed objects and then deleted. Every native
 * access ends with GC.KeepAlive, so the wrapper stays reachable until the call is done.
 */
using System;
using Dorrinex.CLI.Base;
using WeldeVia.Definitions.Controlling;

namespace weldeviacontrolling
{
    /// <summary>
    /// Zweite Hälfte: Nummer, Bezeichnungen, Bearbeitungsstand, Sperre und Speichern der Zeile,
    /// über das native Objekt.
    /// Dazu Detailplanung, Steuersätze, Zahlweisen und die Abhängigkeit von einer Basiszeile.
    /// </summary>
    public partial class Kostenart
    {
        unsafe public virtual int Nummer
        {
            get
            {
                // Unlike Kostenstelle.Nummer, the number is cast to int.
                int ret_ = (int)Module1.Zahl(m_pTZeile, "Nr");
                GC.KeepAlive(this);
                return ret_;
            }
        }

        /// <summary>
        /// The StringConvert is disposed when the using block ends, after the return value has been
        /// taken from it.
        /// </summary>
        unsafe string GetText(string feld)
        {
            using (StringConvert tmpStr = new StringConvert(Module1.Feld(m_pTZeile, feld)))
            {
                GC.KeepAlive(this);
                return tmpStr;
            }
        }

        unsafe void SetText(string feld, string text)
        {
            Module1.SetFeld(m_pTZeile, feld, text);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Sprachfeld turns the base field name and the language into the field to read or write;
        /// the overloads without a language use Fremdsprache.Standard.
        /// </summary>
        public virtual string GetBezeichnung(Fremdsprache sprache) { return GetText(Module1.Sprachfeld("Name", (int)sprache)); }
        public virtual string GetBezeichnung() { return GetBezeichnung(Fremdsprache.Standard); }
        public virtual string GetKurzBezeichnung(Fremdsprache sprache) { return GetText(Module1.Sprachfeld("Kurzname", (int)sprache)); }
        public virtual string GetKurzBezeichnung() { return GetKurzBezeichnung(Fremdsprache.Standard); }
        public virtual void SetBezeichnung(Fremdsprache sprache, string bez) { SetText(Module1.Sprachfeld("Name", (int)sprache), bez); }
        public virtual void SetBezeichnung(string bez) { SetBezeichnung(Fremdsprache.Standard, bez); }
        public virtual void SetKurzBezeichnung(Fremdsprache sprache, string kurzBez) { SetText(Module1.Sprachfeld("Kurzname", (int)sprache), kurzBez); }
        public virtual void SetKurzBezeichnung(string kurzBez) { SetKurzBezeichnung(Fremdsprache.Standard, kurzBez); }

        public virtual string BearbeitetVon
        {
            get { return GetText("BearbeitetVon"); }
        }

        unsafe public virtual DateTime Bearbeitet
        {
            get
            {
                DateTime ret_ = Module1.Datum(m_pTZeile, "Bearbeitet");
                GC.KeepAlive(this);
                return ret_;
            }
        }

        unsafe public virtual DateTime Erstellt
        {
            get
            {
                DateTime ret_ = Module1.Datum(m_pTZeile, "Erstellt");
                GC.KeepAlive(this);
                return ret_;
            }
        }

        public virtual string KontoTaxonomie
        {
            get { return GetText("KontoTaxonomie"); }
            // The setters write straight to the native row through SetText; nothing is held back
            // on the managed side for Save.
            set { SetText("KontoTaxonomie", value); }
        }

        public virtual string Zahlung
        {
            get { return GetText("Zahlung"); }
            set { SetText("Zahlung", value); }
        }

        /// <summary>Sperrt die Zeile für diesen Wrapper (IsLocked); 0.</summary>
        public virtual int Lock()
        {
            // Only the managed flag changes and no native call is made; UnLock likewise just
            // clears it.
            _lock = true;
            return 0;
        }

        public virtual int UnLock()
        {
            _lock = false;
            return 0;
        }

        /// <summary>Merkt Bearbeiter und Datum und schreibt die Daten; 0.</summary>
        unsafe public virtual int Save()
        {
            // The row is stamped first, and only then is Speichern called; its result is returned
            // unchanged.
            Module1.Bearbeitet(m_pTZeile);
            int ret_ = Module1.Speichern();
            GC.KeepAlive(this);
            return ret_;
        }

        unsafe public virtual Detailplanung Detailplanung
        {
            get
            {
                // The stored number is cast straight to Detailplanung; a value without a matching
                // member passes through as an undefined enum value.
                Detailplanung ret_ = (Detailplanung)Module1.Zahl(m_pTZeile, "Detailplanung");
                GC.KeepAlive(this);
                return ret_;
            }
        }

        /// <summary>Die Steuersätze (Kinder Steuer mit Datum und Satz) der Kostenart.</summary>
        unsafe public virtual Steuersaetze GetSteuerUStVSt()
        {
            Steuersaetze ret_ = new Steuersaetze();
            TObject* p;
            // Children are read by position from 0 until Kind yields null, and each is deleted
            // right after its Datum and Satz are copied; with three Steuer children, the fourth
            // call ends the loop.
            for (int i = 0; (p = Module1.Kind<TObject>(m_pTZeile, "Steuer", i)) != null; i++)
            {
                ret_.Add(new Steuersatz(Module1.Datum(p, "Datum"), Module1.Betrag(p, "Satz")));
                Module1.delete(p);
            }
            GC.KeepAlive(this);
            return ret_;
        }

        /// <summary>Die Zahlweise des Plans planIndex (Kind Zahlweise mit dessen Nummer); null, wenn es keine gibt.</summary>
        unsafe public virtual Zahlweise GetZahlweise(int planIndex)
        {
            TObject* p = Module1.Suche<TObject>(m_pTZeile, "Zahlweise", planIndex);
            Zahlweise ret_ = null;
            if (p != null)
            {
                ret_ = new Zahlweise();
                // Bezeichnung is copied into the managed object before the StringConvert is
                // disposed.
                using (StringConvert tmpStr = new StringConvert(Module1.Feld(p, "Bezeichnung")))
                {
                    ret_.Bezeichnung = tmpStr;
                }
                // Monatefix is a switch, while sofort and M01 to M12 are numbers cast to int; the
                // native child is deleted only after all fields are copied.
                ret_.Monatefix = Module1.Schalter(p, "Monatefix");
                ret_.sofort = (int)Module1.Zahl(p, "sofort");
                ret_.M01 = (int)Module1.Zahl(p, "M01");
                ret_.M02 = (int)Module1.Zahl(p, "M02");
                ret_.M03 = (int)Module1.Zahl(p, "M03");
                ret_.M04 = (int)Module1.Zahl(p, "M04");
                ret_.M05 = (int)Module1.Zahl(p, "M05");
                ret_.M06 = (int)Module1.Zahl(p, "M06");
                ret_.M07 = (int)Module1.Zahl(p, "M07");
                ret_.M08 = (int)Module1.Zahl(p, "M08");
                ret_.M09 = (int)Module1.Zahl(p, "M09");
                ret_.M10 = (int)Module1.Zahl(p, "M10");
                ret_.M11 = (int)Module1.Zahl(p, "M11");
                ret_.M12 = (int)Module1.Zahl(p, "M12");
                Module1.delete(p);
            }
            GC.KeepAlive(this);
            return ret_;
        }

        /// <summary>
        /// Die Basiszeile, von der die Kostenart abhängt (in zeile), und die Art der Abhängigkeit;
        /// umgekehrt zu SetBasisZeilenAbhaenigkeit tauschen 2 und 3 die Plätze.
        /// </summary>
        unsafe public virtual ZeilenAbhaengigkeit GetBasisZeilenAbhaenigkeit(ref int zeile)
        {
            ZeilenAbhaengigkeit ret_ = ZeilenAbhaengigkeit.Keine;
            // Any value other than 1, 2 or 3 leaves Keine.
            switch (Module1.Zahl(m_pTZeile, "Abhaengigkeit"))
            {
                case 1:
                    ret_ = ZeilenAbhaengigkeit.User;
                    break;
                case 2:
                    ret_ = ZeilenAbhaengigkeit.ProzPlan;
                    break;
                case 3:
                    ret_ = ZeilenAbhaengigkeit.DetailPlan;
                    break;
            }
            // zeile is always overwritten, even for Keine: Abhaengigkeit 3 with BasisZeile 12
            // gives DetailPlan and zeile 12.
            zeile = (int)Module1.Zahl(m_pTZeile, "BasisZeile");
            GC.KeepAlive(this);
            return ret_;
        }
    }
}
