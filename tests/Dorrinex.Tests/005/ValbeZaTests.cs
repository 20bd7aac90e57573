/*
 * Drives the ValbeZa preset screens through MainFrame links and modal dialogs, with all
 * configuration written to a temporary directory set as Static.ConfigDir. Each preset is a folder
 * under that directory, below the mandant and Dorrinex.App.ReWe.ValbeZa, with an optional ini
 * holding DisplayName and CreatedOn. The mandants to scan are listed in
 * Dorrinex.App.ReWe.ValbeZa.ini. Modal dialogs are answered by registering a handler with
 * Dialoge.Beantworte before the click that opens them. The tests cover listing, creating, editing
 * and deleting presets, the empty list, and the account editor's splitting rules down to the saved
 * key file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dorrinex.App.ReWe.ValbeZa;
using Dorrinex.App.ReWe.ValbeZa.ConfigEdit;
using Dorrinex.Framework.Base;
using Xunit;

namespace Dorrinex.Tests
{
    public class ValbeZaTests : IDisposable
    {
        /// <summary>
        /// A fresh directory per test instance; xUnit creates one instance per test, so tests never
        /// see each other's files.
        /// </summary>
        private readonly string _config = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public ValbeZaTests()
        {
            // Static.ConfigDir is shared by the whole process, so it is repointed for each test
            // before any screen reads it.
            Static.ConfigDir = _config;
        }

        public void Dispose()
        {
            // Deletes recursively, including preset folders and key files the screens created.
            Directory.Delete(_config, true);
        }

        /// <summary>
        /// Creates the preset folder and, only if lines are given, its ini with a [ValbeZa]
        /// section; a folder without ini is still listed as a preset.
        /// </summary>
        private string Voreinstellung(string mandant, string ordner, params string[] ini)
        {
            string dir = Directory.CreateDirectory(Path.Combine(_config, mandant, "Dorrinex.App.ReWe.ValbeZa", ordner)).FullName;
            if (ini.Length > 0)
                File.WriteAllLines(Path.Combine(dir, ordner + ".ini"), new[] { "[ValbeZa]" }.Concat(ini));
            return dir;
        }

        /// <summary>
        /// Joins each row's cell values with |, so a null cell gives an empty segment.
        /// </summary>
        private static string[] Zeilen(DataGridView grid) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();

        /// <summary>
        /// CreatedOn counts seconds since the Unix epoch in UTC and is shown converted to local
        /// time; 86400 is exactly one day after it.
        /// </summary>
        private static string Erstellt(int sekunden) => new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(sekunden).ToLocalTime().ToString();

        [Fact]
        public void PresetsAreListedCreatedEditedAndDeleted()
        {
            // Only mandants listed here are scanned for presets.
            File.WriteAllLines(Path.Combine(_config, "Dorrinex.App.ReWe.ValbeZa.ini"), new[] { "[ValbeZa.Config]", "Mandanten=10001;10002" });
            string zweite = Voreinstellung("10001", "P1", "DisplayName=Zweite", "CreatedOn=86400");
            Voreinstellung("10002", "P1", "DisplayName=Erste", "CreatedOn=0");
            using (var frame = new MainFrame())
            {
                ApplicationFactory.Application = frame;
                frame.HandleLink(ValbeZaVoreinstellungen.Root);
                Form form = Application.OpenForms.OfType<ValbeZaVoreinstellungen>().Single();
                DataGridView grid = form.Controls.OfType<DataGridView>().Single();
                // Rows are ordered by display name, so Erste under 10002 comes before Zweite under
                // 10001; the second column is mandant and folder joined by a backslash.
                Assert.Equal(new[] { "Erste|10002\\P1|" + Erstellt(0), "Zweite|10001\\P1|" + Erstellt(86400) }, Zeilen(grid));

                // Registered before the click because the CreatePreset dialog is modal; the
                // handler answers it once it opens.
                Dialoge.Beantworte<CreatePreset>(f =>
                {
                    Dialoge.Eingabe(f, "mandantBox", "10003");
                    Dialoge.Eingabe(f, "nameBox", "Dritte");
                    Dialoge.Klick(f, "okButton");
                });
                Dialoge.Klick(form, "addButton");
                // The new preset is created in folder P1 under the new mandant and sorts first by
                // name. The mandant is appended to the list in the global ini.
                Assert.Equal(new[] { "Dritte", "Erste", "Zweite" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal("10003\\P1", grid.Rows[0].Cells[1].Value);
                Assert.Equal("10001;10002;10003", new IniFile(Path.Combine(_config, "Dorrinex.App.ReWe.ValbeZa.ini")).Read("Mandanten", "ValbeZa.Config"));

                string konto = null;
                // Editing acts on the current row, here the preset just created.
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Dialoge.Beantworte<PresetMarkenList>(liste =>
                {
                    Dialoge.Eingabe(liste, "markeBox", "VW");
                    Dialoge.Eingabe(liste, "kontoBox", "4900");
                    Dialoge.Klick(liste, "addButton");
                    // Nested handler: the brand list's edit button opens the account editor for
                    // the selected entry, whose Konto is captured before it closes.
                    Dialoge.Beantworte<AccountEditor>(editor => { konto = editor.Marke.Konto; editor.Close(); });
                    Dialoge.Klick(liste, "editButton");
                    Dialoge.Klick(liste, "closeButton");
                });
                Dialoge.Klick(form, "editButton");
                Assert.Equal("4900", konto);
                string[] schluessel = File.ReadAllLines(Path.Combine(_config, "10003", "Dorrinex.App.ReWe.ValbeZa", "P1", "MarkenVerteilungen_VW.txt"));
                Assert.Equal(13, schluessel.Length);
                Assert.Equal("4900", schluessel[12]);

                grid.CurrentCell = grid.Rows[2].Cells[0];
                // Answers the confirmation with Yes so the removal goes ahead and deletes the
                // preset folder of Zweite, now in row 2.
                Dialoge.Meldung(DialogResult.Yes);
                Dialoge.Klick(form, "removeButton");
                Assert.False(Directory.Exists(zweite));
                Assert.Equal(new[] { "Dritte", "Erste" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                form.Close();
            }
        }

        [Fact]
        public void EmptyListDisablesTheButtonsAndAPresetWithoutIniIsListedWithoutDate()
        {
            using (var frame = new MainFrame())
            {
                ApplicationFactory.Application = frame;
                frame.HandleLink(ValbeZaVoreinstellungen.Root);
                Form form = Application.OpenForms.OfType<ValbeZaVoreinstellungen>().Single();
                Assert.Empty(form.Controls.OfType<DataGridView>().Single().Rows);
                // With no mandant ini there are no presets, and only adding is enabled, since the
                // other buttons act on a selected row.
                Assert.Equal(new[] { true, false, false, false }, new[] { "addButton", "editButton", "removeButton", "openDirectory" }.Select(b => form.Controls[b].Enabled));
                form.Close();

                File.WriteAllLines(Path.Combine(_config, "Dorrinex.App.ReWe.ValbeZa.ini"), new[] { "[ValbeZa.Config]", "Mandanten=10001" });
                Voreinstellung("10001", "P1");
                frame.HandleLink(ValbeZaVoreinstellungen.Root);
                form = Application.OpenForms.OfType<ValbeZaVoreinstellungen>().Single();
                // Without an ini the name and creation date cells are empty.
                Assert.Equal(new[] { "|10001\\P1|" }, Zeilen(form.Controls.OfType<DataGridView>().Single()));
                form.Close();
            }
        }

        [Fact]
        public void SplittingEditorSplitsABrandAccountAndTheKeyFileIsSaved()
        {
            string dir = Voreinstellung("10001", "P1", "DisplayName=Marken", "CreatedOn=0");
            // One account already split as (10|00|00) with one share, and account 4900 with no
            // splitting.
            File.WriteAllLines(Path.Combine(dir, "MarkenVerteilungen_VW.txt"), Enumerable.Repeat("//", 12).Concat(new[] { "4800;(10|00|00):1", "4900" }));
            var fehler = new System.Collections.Generic.List<string>();
            using (var liste = new PresetMarkenList(dir))
            {
                liste.Show();
                DataGridView grid = liste.Controls.OfType<DataGridView>().Single();
                Assert.Equal(new[] { "VW|4800|10|00|00: 1", "VW|4900|" }, Zeilen(grid));
                // Selects account 4900, the one without splitting, for the editor opened below.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Dialoge.Beantworte<AccountEditor>(editor =>
                {
                    // Each step records the editor's Error. Portion 1 alone is accepted. Adding 60
                    // next to it is reported as mixing shares and percentages. After deleting the
                    // first splitting, 60 alone is reported as not summing to 100. Adding 40
                    // reaches 100 and clears the error.
                    foreach (string[] splitting in new[] { new[] { "13", "1" }, new[] { "11", "60" }, null, new[] { "12", "40" } })
                    {
                        if (splitting == null)
                        {
                            DataGridView splittings = editor.Controls.OfType<DataGridView>().Single();
                            // Selects the first splitting, cost centre 13 with portion 1, for
                            // deletion.
                            splittings.CurrentCell = splittings.Rows[0].Cells[0];
                            Dialoge.Klick(editor, "deleteButton");
                        }
                        else
                        {
                            Dialoge.Beantworte<SplittingEditor>(f =>
                            {
                                Dialoge.Eingabe(f, "kstBox", splitting[0]);
                                Dialoge.Eingabe(f, "ktrBox", "60");
                                Dialoge.Eingabe(f, "portionBox", splitting[1]);
                                Dialoge.Klick(f, "okButton");
                            });
                            Dialoge.Klick(editor, "newButton");
                        }
                        fehler.Add(editor.Error);
                    }
                    // ein abgebrochener neuer Split kommt nicht in die Liste
                    Dialoge.Beantworte<SplittingEditor>(f => Dialoge.Klick(f, "cancelButton"));
                    Dialoge.Klick(editor, "newButton");
                    Dialoge.Klick(editor, "closeButton");
                });
                // Opens the editor for account 4900; closing it writes the key file asserted
                // below.
                Dialoge.Klick(liste, "editButton");
            }
            Assert.Equal(new[] { "", "Es dürfen nicht gleichzeitig Anteile und Prozentwerte verwendet werden!", "Möglicher Fehler: Die Summe der Prozente ergibt nicht 100%.", "" }, fehler);
            // The twelve header lines are skipped; the first account is written unchanged and 4900
            // gets its two remaining splittings in entry order.
            Assert.Equal(new[] { "4800;(10|00|00):1", "4900;(11|00|60):60;(12|00|60):40" }, File.ReadAllLines(Path.Combine(dir, "MarkenVerteilungen_VW.txt")).Skip(12));
        }
    }
}
