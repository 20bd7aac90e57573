/*
 * Reads and writes a row's master data through named fields of its native object: number,
 * localized names and short names, edit and creation stamps, taxonomy and payment text. GetText
 * and SetText route all text fields through Module1 and keep the wrapper alive across each call.
 * The language overloads build the field name with Sprachfeld, and the plain ones use
 * Fremdsprache.Standard. Save stamps the row before writing.
 */
using System;
using Dorrinex.CLI.Base;
using WeldeVia.Definitions.Controlling;

namespace weldeviacontrolling
{
    /// <summary>
    /// Zweite Hälfte: Nummer, Bezeichnungen, Bearbeitungsstand, Sperre und Speichern der Zeile,
    /// über das native Objekt.
    /// </summary>
    public partial class Zeile
    {
        unsafe public virtual int Nummer
        {
            get
            {
                // Read-only here; the native "Nr" value is cast to int.
                int ret_ = (int)Module1.Zahl(m_pTZeile, "Nr");
                GC.KeepAlive(this);
                return ret_;
            }
        }

        unsafe string GetText(string feld)
        {
            // The return converts StringConvert to a string before the using block disposes it.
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
        /// The field name comes from Sprachfeld with the base name and the language as an int, so
        /// each language reads and writes its own field.
        /// </summary>
        public virtual string GetBezeichnung(Fremdsprache sprache) { return GetText(Module1.Sprachfeld("Name", (int)sprache)); }
        public virtual string GetBezeichnung() { return GetBezeichnung(Fremdsprache.Standard); }
        public virtual string GetKurzBezeichnung(Fremdsprache sprache) { return GetText(Module1.Sprachfeld("Kurzname", (int)sprache)); }
        public virtual string GetKurzBezeichnung() { return GetKurzBezeichnung(Fremdsprache.Standard); }
        public virtual void SetBezeichnung(Fremdsprache sprache, string bez) { SetText(Module1.Sprachfeld("Name", (int)sprache), bez); }
        public virtual void SetBezeichnung(string bez) { SetBezeichnung(Fremdsprache.Standard, bez); }
        public virtual void SetKurzBezeichnung(Fremdsprache sprache, string kurzBez) { SetText(Module1.Sprachfeld("Kurzname", (int)sprache), kurzBez); }
        public virtual void SetKurzBezeichnung(string kurzBez) { SetKurzBezeichnung(Fremdsprache.Standard, kurzBez); }

        /// <summary>
        /// Read-only; this wrapper has no setter for it.
        /// </summary>
        public virtual string BearbeitetVon
        {
            get { return GetText("BearbeitetVon"); }
        }

        unsafe public virtual DateTime Bearbeitet
        {
            get
            {
                // Returned as the raw DateTime, with no mapping of an unset date to empty text as
                // the schema wrappers do.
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
            // Only the wrapper's _lock flag changes; the native row is not touched.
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
            // Bearbeitet is called first, so the stamp is already on the row when Speichern runs.
            // The return value is whatever Speichern returns.
            Module1.Bearbeitet(m_pTZeile);
            int ret_ = Module1.Speichern();
            GC.KeepAlive(this);
            return ret_;
        }
    }
}
