/*
 * Resolves the tool's user and application profile folders, creating them when missing, and builds
 * every file path on top of them. Saved grid layouts are stored as "<name>.grid.xml" files in the
 * user folder. They are loaded and saved through the DevExpress GridView and listed back by
 * stripping that suffix. Preliminary data is read and written through AuswertungsToolDaten in the
 * application folder. Export targets are picked with a save dialog that opens in its Export
 * subfolder. Every public method resolves its folder through GetProfilePath itself, so callers
 * need no setup order.
 */
namespace Dorrinex.App.ReWe.Auswertungstool
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    using Dorrinex.Configuration;
    using Dorrinex.Framework.Base;
    using Dorrinex.InteropContainer.ReWe;

    using DevExpress.XtraGrid.Views.Grid;

    class Tools
    {
        private const string RootDir = "Auswertungstool";
        private const string AnsichtDir = "gridControl_gridView1";
        private const string ExportDir = "Export";
        /// <summary>
        /// Layout file name that ListAnsichten keeps out of the user's list of saved views.
        /// </summary>
        private const string CurrentViewName = "__Current__";

        /// <summary>
        /// Selects which folder GetProfilePath returns: Ansicht lives in the user profile, the
        /// other two in the application profile.
        /// </summary>
        public enum ProfilePathType
        {
            Ansicht,
            Export,
            VorlaufDaten
        };

        public static string GetProfilePath(ProfilePathType type)
        {
            string dir = string.Empty;

            switch (type)
            {
                case ProfilePathType.Ansicht:
                    // The user profile is keyed to MainUserControl, and layouts sit one level
                    // deeper in gridControl_gridView1.
                    dir = ProfileHelper.GetProfileLocation(new ProfileContext(ProfileType.User, ModuleNumber.None, 0, typeof(MainUserControl)));
                    dir = Path.Combine(dir, AnsichtDir);
                    break;

                case ProfilePathType.Export:
                    dir = ProfileHelper.GetProfileLocation(new ProfileContext(ProfileType.Application, ModuleNumber.ReWe, RootDir));
                    dir = Path.Combine(dir, ExportDir);
                    break;

                case ProfilePathType.VorlaufDaten:
                    dir = ProfileHelper.GetProfileLocation(new ProfileContext(ProfileType.Application, ModuleNumber.ReWe, RootDir));
                    break;

                // Only reachable with a cast enum value outside the three members; the error is
                // traced before the exception is thrown.
                default:
                    Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, 0, "Wrong ProfilePathType: " + type.ToString());
                    throw new ArgumentOutOfRangeException("Wrong ProfilePathType: " + type.ToString());
            }

            // Ensures the folder exists so later file writes and the save dialog do not fail on a
            // missing path.
            if (dir != string.Empty)
            {
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
            }

            return dir;
        }

        public static AuswertungsToolDaten LoadVorlaufdaten(string profileFileName)
        {
            var daten = new AuswertungsToolDaten();
            Static.Trace.TraceInformation("LoadVorlaufdaten: FileName={0}", profileFileName);
            // The file name is taken relative to the application profile folder returned for
            // VorlaufDaten.
            return AuswertungsToolDaten.LoadDataFromProfile(Path.Combine(GetProfilePath(ProfilePathType.VorlaufDaten), profileFileName));
        }

        public static void SaveVorlaufdaten(string profileFileName, AuswertungsToolDaten daten)
        {
            Static.Trace.TraceInformation("SaveVorlaufdaten: FileName={0}", profileFileName);
            AuswertungsToolDaten.SaveDataToProfile(Path.Combine(GetProfilePath(ProfilePathType.VorlaufDaten), profileFileName), daten);
        }

        public static void LoadAnsicht(string ansicht, GridView grid)
        {
            Static.Trace.TraceInformation("LoadAnsicht: " + ansicht);

            // The standard view has no layout file, so the grid keeps whatever layout it currently
            // has.
            if (ansicht == AuswertungsToolDaten.StandardAnsicht)
            {
                return;
            }

            var path = GetProfilePath(ProfilePathType.Ansicht);
            // A view named "Offen" maps to the file Offen.grid.xml inside the
            // gridControl_gridView1 folder.
            path = MakeProfileEntryFromShortName(path, ansicht);
            grid.RestoreLayoutFromXml(path);
        }

        public static void SaveAnsicht(string ansicht, GridView grid)
        {
            Static.Trace.TraceInformation("SaveAnsicht: " + ansicht);

            // Same rule as in LoadAnsicht: the standard view is never written to disk.
            if (ansicht == AuswertungsToolDaten.StandardAnsicht)
            {
                return;
            }

            var path = GetProfilePath(ProfilePathType.Ansicht);
            path = MakeProfileEntryFromShortName(path, ansicht);
            grid.SaveLayoutToXml(path);
        }

        public static IList<string> ListAnsichten()
        {
            var lst = new List<string>();

            Static.Trace.TraceInformation("ListAnsichten");
            var dir = GetProfilePath(ProfilePathType.Ansicht);
            if (Directory.Exists(dir))
            {
                foreach (var file in Directory.GetFiles(dir))
                {
                    // Case-insensitive match, so "A.GRID.XML" is listed as well; any other file in
                    // the folder is ignored.
                    var reg = new Regex(@".*\.grid\.xml$", RegexOptions.Compiled | RegexOptions.IgnoreCase);
                    if (reg.Match(file).Success == true)
                    {
                        var name = MakeShortNameFromProfileEntry(file);
                        // The current-layout file is not offered as a named view.
                        if (name != CurrentViewName)
                        {
                            lst.Add(name);
                        }
                    }
                }
            }

            Static.Trace.TraceInformation("ListAnsichten: Count={0}", lst.Count);
            return lst;
        }

        public static string GetExportFileName(string filter, string extension)
        {
            var filename = string.Empty;

            Static.Trace.TraceInformation("GetExportFileName: Filter={0} / Extension={1}", filter, extension);
            var dir = GetProfilePath(ProfilePathType.Export);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            var fd = new SaveFileDialog();
            fd.InitialDirectory = dir;
            fd.Filter = filter;
            fd.RestoreDirectory = true;
            fd.AddExtension = true;
            // Drops the first character, so ".xlsx" becomes "xlsx"; the extension must therefore
            // be at least one character long.
            fd.DefaultExt = extension.Substring(1);
            var res = fd.ShowDialog();
            // On cancel the empty string is returned, which callers must treat as no file chosen.
            if (res == DialogResult.OK)
            {
                filename = fd.FileName;
            }

            Static.Trace.TraceInformation("GetExportFileName: Path={0}", filename);
            return filename;
        }

        private static string MakeProfileEntryFromShortName(string profileLocation, string shortName)
        {
            return Path.Combine(profileLocation, shortName + ".grid.xml");
        }

        /// <summary>
        /// Inverse of MakeProfileEntryFromShortName: "Offen.grid.xml" loses its last 9 characters
        /// and yields "Offen", while a ".grid_.xml" name loses 10. The name is assumed to end in
        /// one of these two suffixes.
        /// </summary>
        private static string MakeShortNameFromProfileEntry(string profileEntry)
        {
            var fileName = Path.GetFileName(profileEntry);
            if (fileName.EndsWith(".grid_.xml"))
            {
                // Dateinamen abschneiden -> KeyName
                fileName = fileName.Substring(0, fileName.Length - ".grid_.xml".Length);
            }
            else
            {
                // Dateinamen abschneiden -> KeyName
                fileName = fileName.Substring(0, fileName.Length - ".grid.xml".Length);
            }

            return fileName;
        }
    }
}
