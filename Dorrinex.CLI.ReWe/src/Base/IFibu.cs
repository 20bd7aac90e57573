using System;
using System.Collections.Generic;
using System.Data;
using Dorrinex.InteropContainer.ReWe;

namespace Dorrinex.Business.ReWe.Base
{
    /// <summary>Liefert die Fibu des Programms (die Implementierung liegt in Dorrinex.CLI.ReWe.Base).</summary>
    public static class FibuFactory
    {
        public static IFibu GetFibu()
        {
            return new Dorrinex.CLI.ReWe.Base.Fibu();
        }
    }

    /// <summary>Die Fibu: Wirtschaftsjahre der Mandanten, Datencenter und die Suchdialoge.</summary>
    public interface IFibu : IDisposable
    {
        /// <summary>Der Mandant des zuletzt geholten Wirtschaftsjahres hat eine konsolidierte BWA.</summary>
        bool BWAKonsolidiert { get; }

        /// <summary>Das aktuelle Wirtschaftsjahr des Mandanten; null, wenn er keines hat.</summary>
        IWirtschaftsjahr GetAktuellesWirtschaftsjahr(int mandant);

        IDatencenter GetDatencenter();

        IAutoImport GetAutoImport();

        /// <summary>Kontensuche im Wirtschaftsjahr zum Datum; 0 und das gewählte Konto, sonst -1.</summary>
        int StarteKontensuchdialog(IntPtr hwnd, DateTime datum, KontenBereich bereich, out double wahl, out string kontenbezeichnung, out double monatsSaldo);

        /// <summary>Suche eines Sortierschlüssels; 0 und der gewählte Schlüssel, sonst -1.</summary>
        int StarteSortSlDialog(IntPtr hwnd, out int wahl, out string bezeichnung);

        /// <summary>Lässt die Fibu-Leisten des Hauptfensters ihren Stand neu lesen.</summary>
        void RefreshBars();
    }

    public interface IWirtschaftsjahr : IDisposable
    {
        DateTime Beginn { get; }
        DateTime Ende { get; }

        /// <summary>Der aktuelle Buchungsmonat als "01.MM.jjjj"; Abschlussperioden als Monat 13 und 14.</summary>
        string BuchungsMonatAsString { get; }

        double QuerySachKontenBereichVon();
        double QuerySachKontenBereichBis();
        double QueryDebitorenBereichVon();
        double QueryDebitorenBereichBis();
        double QueryKreditorenBereichVon();
        double QueryKreditorenBereichBis();
        IList<string> QueryFreieFelderBezBuchung();
        IList<string> QueryFreieFelderBezDebitor();

        /// <summary>Das Jahr hat Dauerbuchungsstapel.</summary>
        bool ExistDauerbuchungsstapel();
    }

    /// <summary>
    /// Stellt die Daten des Auswertungstools bereit: AnalyzeData füllt Dataset mit den Tabellen
    /// Kontierzeilen, OPs, Sachkonten, PersKonten und KontenSalden (in dieser Reihenfolge).
    /// </summary>
    public interface IDatencenter
    {
        AuswertungsToolDaten Vorlaufdaten { get; set; }

        /// <summary>0, wenn die Daten bereitstehen.</summary>
        int AnalyzeData(int mandant, DateTime wjBeginn);

        DataSet Dataset { get; }
    }

    public enum KontenBereich
    {
        Gesamt
    }

    /// <summary>Fälligkeitsgruppen der Fälligkeitsstruktur eines OPs ("Gruppe,Tage").</summary>
    public enum FaelligkeitGruppe
    {
        UeberfaelligMehrAlsJahr,
        UeberfaelligInJahr,
        UeberfaelligInQuartal,
        UeberfaelligInMonat,
        UeberfaelligInWoche,
        FaelligHeute,
        FaelligInWoche,
        FaelligInMonat,
        FaelligInQuartal,
        FaelligInJahr,
        FaelligSpaeter
    }
}
