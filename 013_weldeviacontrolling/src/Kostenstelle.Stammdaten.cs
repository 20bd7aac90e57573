/*
 * Reads and writes a cost centre's row through the native object m_pTKSt, the same way Kostenart
 * does. Text goes through GetText and SetText with language-specific field names, numbers and
 * dates through Module1, and each native access ends with GC.KeepAlive. The settlement date also
 * serves as the settled flag, and LeitKostenstelle uses 0 for an empty field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Dorrinex.CLI.Base;
using WeldeVia.Definitions.Controlling;

namespace weldeviacontrolling
{
    /// <summary>
    /// Zweite Hälfte: Nummer, Bezeichnungen, Verantwortlicher, Abrechnung, Umfang und
    /// Bearbeitungsstand der Kostenstelle, über das native Objekt.
    /// </summary>
    public partial class Kostenstelle
    {
        public virtual unsafe long Nummer
        {
            get
            {
                long result = Module1.Zahl(m_pTKSt, "Nr");
                GC.KeepAlive(this);
                return result;
            }
        }

        unsafe string GetText(string feld)
        {
            // The string is taken from the converter before the using block disposes it.
            using (StringConvert tmpStr = new StringConvert(Module1.Feld(m_pTKSt, feld)))
            {
                GC.KeepAlive(this);
                return tmpStr;
            }
        }

        unsafe void SetText(string feld, string text)
        {
            Module1.SetFeld(m_pTKSt, feld, text);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Field names per language come from Sprachfeld; the overloads without a language use
        /// Fremdsprache.Standard.
        /// </summary>
        public virtual string GetBezeichnung(Fremdsprache sprache) { return GetText(Module1.Sprachfeld("Name", (int)sprache)); }
        public virtual string GetBezeichnung() { return GetBezeichnung(Fremdsprache.Standard); }
        public virtual string GetKurzBezeichnung(Fremdsprache sprache) { return GetText(Module1.Sprachfeld("Kurzname", (int)sprache)); }
        public virtual string GetKurzBezeichnung() { return GetKurzBezeichnung(Fremdsprache.Standard); }
        public virtual void SetBezeichnung(Fremdsprache sprache, string bez) { SetText(Module1.Sprachfeld("Name", (int)sprache), bez); }
        public virtual void SetBezeichnung(string bez) { SetBezeichnung(Fremdsprache.Standard, bez); }
        public virtual void SetKurzBezeichnung(Fremdsprache sprache, string kurzBez) { SetText(Module1.Sprachfeld("Kurzname", (int)sprache), kurzBez); }
        public virtual void SetKurzBezeichnung(string kurzBez) { SetKurzBezeichnung(Fremdsprache.Standard, kurzBez); }

        public virtual string Verantwortlicher
        {
            // Verantwortlicher and Notiz are plain text fields that are written to the native row
            // at once.
            get { return GetText("Verantwortlicher"); }
            set { SetText("Verantwortlicher", value); }
        }

        public virtual string Notiz
        {
            get { return GetText("Notiz"); }
            set { SetText("Notiz", value); }
        }

        /// <summary>
        /// Abgerechnet ist die Kostenstelle, wenn sie ein Abrechnungsdatum hat; ohne Datum gibt
        /// date DateTime.MinValue.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsAbgerechnet(out DateTime date)
        {
            date = Module1.Datum(m_pTKSt, "Abgerechnet");
            GC.KeepAlive(this);
            // Only an exact DateTime.MinValue counts as not settled; any other date, however
            // early, counts as settled.
            return date != DateTime.MinValue;
        }

        public virtual unsafe void SetAbgerechnet([MarshalAs(UnmanagedType.U1)] bool abgerechnet, DateTime date)
        {
            // With abgerechnet false, the date argument is ignored and null is written, which
            // clears the field.
            Module1.SetFeld(m_pTKSt, "Abgerechnet", abgerechnet ? (object)date : null);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Die Kostenstellen des Kreises, die im Umfang dieser Kostenstelle liegen, aufsteigend.
        /// </summary>
        public virtual unsafe List<long> GetUnterkostenstellen(IKostkreis kostkreis)
        {
            // Only the Kostkreis class works here, because its native circle is needed; any other
            // IKostkreis, or null, gives null rather than an empty list.
            Kostkreis kreis = kostkreis as Kostkreis;
            List<long> result = kreis == null ? null : Module1.Unterkostenstellen(m_pTKSt, kreis.GetTBasisKostKreis());
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>0 Kostenstelle, 1 Bereich, 2 automatischer Bereich.</summary>
        public virtual unsafe short Typ
        {
            get
            {
                // The native number is narrowed to short.
                short result = (short)Module1.Zahl(m_pTKSt, "Typ");
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsKostenstelleInBereich(IKostkreis kostkreis, long kostenStelle)
        {
            // The answer comes from InUmfang on this cost centre's own row with the given number.
            bool result = Module1.InUmfang(m_pTKSt, kostenStelle);
            GC.KeepAlive(this);
            return result;
        }

        public virtual string BearbeitetVon
        {
            get { return GetText("BearbeitetVon"); }
        }

        public virtual unsafe DateTime Bearbeitet
        {
            get
            {
                DateTime result = Module1.Datum(m_pTKSt, "Bearbeitet");
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// KostenstellenVerwaltung.CreateKostenstelle sets Erstellt to the creation day.
        /// </summary>
        public virtual unsafe DateTime Erstellt
        {
            get
            {
                DateTime result = Module1.Datum(m_pTKSt, "Erstellt");
                GC.KeepAlive(this);
                return result;
            }
        }

        public virtual unsafe long LeitKostenstelle
        {
            get
            {
                long result = Module1.Zahl(m_pTKSt, "LeitKostenstelle");
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // 0 means no lead cost centre: it writes null and clears the field instead of
                // storing 0.
                Module1.SetFeld(m_pTKSt, "LeitKostenstelle", value == 0 ? null : (object)value);
                GC.KeepAlive(this);
            }
        }
    }
}
