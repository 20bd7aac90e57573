using System;
using System.IO;
using System.Linq;
using Dorrinex.Business.ReWe.Base;
using Dorrinex.Sys.Win32;
using WeldeVia.Definitions.Fibu;
using weldevia;

namespace Dorrinex.Business.ReWe.Base
{
    /// <summary>Der automatische Import der Fibu: Buchungsdateien, auf die eine .link-Datei im ToImport-Ordner des Mandanten zeigt.</summary>
    public interface IAutoImport : IDisposable
    {
        bool CheckIsAutoImportEnabledMandant(int mandant, ImportArt importArt);
        bool IsImportLocked(int mandant, ImportArt importArt, string dateiName);
        bool ExistAnyErrFile(int mandant, ImportArt importArt);

        /// <summary>0, wenn die Datei importiert ist.</summary>
        int StarteAutoImport(int mandant, string linkDatei, ImportArt importArt);
    }
}

namespace Dorrinex.CLI.ReWe.Base
{
    /// <summary>
    /// Der automatische Import über 022's Buchungsimport. Die Ordner liegen unter
    /// &lt;DataPath&gt;\OfficeProfile\6\0\&lt;Kanzlei-Id&gt;\AutoImport: Steuerung (QWFreigabe.ini, *&lt;Mandant&gt;_&lt;Importart&gt;.enabled)
    /// und &lt;Mandant&gt;\&lt;Importart&gt;ToImport (die .link-Dateien, &lt;Name&gt;.lock sperrt eine, &lt;Name&gt;.err hält die Fehler eines Imports).
    /// </summary>
    public class AutoImport : IAutoImport
    {
        private readonly Fibu _fibu;

        internal AutoImport(Fibu fibu)
        {
            _fibu = fibu;
        }

        private static string Verzeichnis(int mandant)
        {
            return Path.Combine(BOLibraryConnector.ReadLibrary()?.DataPath ?? "", "OfficeProfile", "6", "0", NativeMethods.TMandant_GetKanzleiId(mandant), "AutoImport");
        }

        private static string ImportVerzeichnis(int mandant, ImportArt importArt)
        {
            return Path.Combine(Verzeichnis(mandant), mandant.ToString(), importArt + "ToImport");
        }

        public virtual bool CheckIsAutoImportEnabledMandant(int mandant, ImportArt importArt)
        {
            string steuerung = Path.Combine(Verzeichnis(mandant), "Steuerung");
            if (!Directory.Exists(steuerung))
                return false;
            string schluessel = importArt == ImportArt.ImportArtHabenbuechung ? "AutoImportAOCErfassungsbuecher" : "AutoImportSMARTConnect";
            return new IniFile(Path.Combine(steuerung, "QWFreigabe.ini")).ReadIni("Enable", schluessel, "0") == "1"
                || Directory.GetFiles(steuerung, "*" + mandant + "_" + importArt + ".enabled").Any();
        }

        public virtual bool IsImportLocked(int mandant, ImportArt importArt, string dateiName)
        {
            return File.Exists(Path.Combine(ImportVerzeichnis(mandant, importArt), dateiName + ".lock"));
        }

        public virtual bool ExistAnyErrFile(int mandant, ImportArt importArt)
        {
            string verzeichnis = ImportVerzeichnis(mandant, importArt);
            return Directory.Exists(verzeichnis) && Directory.GetFiles(verzeichnis, "*.err").Any();
        }

        /// <summary>
        /// Importiert die Datei, deren Pfad (absolut oder zum Ordner der Link-Datei) in der Link-Datei
        /// steht, mit dem Buchungsdatum heute (in den Grenzen des Jahres) in das aktuelle
        /// Wirtschaftsjahr des Mandanten. Danach ist die Link-Datei gelöscht; schlägt der Import fehl,
        /// bleibt sie und daneben stehen in &lt;Name&gt;.err die Meldungen.
        /// </summary>
        public virtual int StarteAutoImport(int mandant, string linkDatei, ImportArt importArt)
        {
            string fehlerDatei = Path.ChangeExtension(linkDatei, ".err");
            IFibuProject projekt = _fibu.GetProjekt(mandant);
            if (projekt == null || projekt.AktuellesWJ == null)
            {
                File.WriteAllText(fehlerDatei, "Mandant " + mandant + " hat kein Wirtschaftsjahr.");
                return -1;
            }
            WeldeVia.Definitions.Fibu.IWirtschaftsjahr wj = projekt.AktuellesWJ;
            DateTime datum = DateTime.Today < wj.Beginn ? wj.Beginn : DateTime.Today > wj.Ende ? wj.Ende : DateTime.Today;
            using (IBuchungsImport import = projekt.GetBuchungsImport())
            {
                import.DefaultStapelname = "AutoImport " + Path.GetFileNameWithoutExtension(linkDatei);
                import.DefaultBuchungsdatum = datum;
                import.BeiFehlernAbbrechenDefault = true;
                string datei = Path.Combine(Path.GetDirectoryName(linkDatei), File.ReadAllText(linkDatei).Trim());
                int result = import.StartImport((uint)mandant, false, datei);
                if (result == 0)
                    File.Delete(linkDatei);
                else
                    File.WriteAllLines(fehlerDatei, import.Fehlermeldungen);
                return result;
            }
        }

        public void Dispose()
        {
        }
    }
}
