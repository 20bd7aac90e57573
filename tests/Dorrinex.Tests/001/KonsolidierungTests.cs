/*
 * Tests the consolidation view of a three-client group. Konzern builds clients, fiscal years,
 * balance schemes and postings as XML into an OffeneDaten, and each test disposes it at its end.
 * Every view is opened through MainFrame.HandleLink, as the main window opens it. The view's
 * private grids, tree, diagram and toolbar items are read and driven by reflection through Feld,
 * while Zeile and Werte pick rows and columns out of the bound DataTables. Buche adds postings to
 * the live Native.Store after the view has loaded, so a test must refresh or reopen the view to
 * see them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using ClosedXML.Excel;
using DevExpress.XtraBars;
using DevExpress.XtraDiagram;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraTreeList;
using Dorrinex.App.Abschluss.Konsolidierung;
using Dorrinex.Business.Abschluss.Base;
using Dorrinex.Framework.Base;
using Xunit;

namespace Dorrinex.Tests
{
    public class KonsolidierungTests
    {
        /// <summary>
        /// Link of the view: Oeffne appends #StartView?mandantNr= and the refresh test appends
        /// #Refresh. The frame keeps the open view in _screens under exactly this key.
        /// </summary>
        private const string Root = "dorrinex-net://App/Abschluss/Konsolidierung/KonsolidierungControl";

        /// <summary>
        /// Builds a position from pairs of account numbers, each pair becoming one Von–Bis range:
        /// Position(110, ..., 190, 0, 699) covers accounts 0 to 699 under parent 190. An odd count
        /// would index past the array. With no ranges the position gets Summe=1 and no accounts of
        /// its own.
        /// </summary>
        private static XElement Position(int nr, string taxonomie, int bereich, int? parent, params int[] konten)
        {
            var e = new XElement("Bilanzposition", new XAttribute("Nr", nr), new XAttribute("Bezeichnung", "Position " + nr), new XAttribute("Taxonomie", taxonomie), new XAttribute("Bereich", bereich));
            if (parent != null)
                e.Add(new XAttribute("Parent", parent));
            if (konten.Length == 0)
                e.Add(new XAttribute("Summe", 1));
            for (int i = 0; i < konten.Length; i += 2)
                e.Add(new XElement("Konten", new XAttribute("Von", konten[i]), new XAttribute("Bis", konten[i + 1])));
            return e;
        }

        /// <summary>
        /// One posting with a single Detail line. The test data passes herkunft 3 for the period-0
        /// opening entries and keeps the default 1 for the others.
        /// </summary>
        private static XElement Buchung(int periode, int konto, int gegenkonto, int betrag, int herkunft = 1) =>
            new XElement("Buchung", new XAttribute("Herkunft", herkunft), new XAttribute("Periode", periode),
                new XElement("Detail", new XAttribute("Konto", konto), new XAttribute("GKonto", gegenkonto), new XAttribute("Betrag", betrag)));

        /// <summary>Ein Mandant mit einem Jahr 2025, dem Bilanzschema, den Konten und den Buchungen (Stapel mit Buchungskreis 9: Konsolidierung).</summary>
        private static XElement Mandant(int nr, string name, XElement konsolidierung, XElement[] buchungen, params XElement[] kons)
        {
            // Every client gets the same eight accounts and the same positions. Only 10001 gets
            // Bilanzschema 7 with MandantSpezifisch 1, which the factory test relies on. A null
            // konsolidierung adds no element, and the kons postings go into a separate Stapel
            // marked Buchungskreis 9.
            var wj = new XElement("FibuWJ", new XAttribute("Beginn", "2025-01-01"), new XAttribute("Ende", "2025-12-31"), new XAttribute("Periode", 12),
                new XAttribute("Bilanzschema", nr == 10001 ? 7 : 1), new XAttribute("MandantSpezifisch", nr == 10001 ? 1 : 0),
                new[] { 440, 500, 800, 1600, 1800, 4200, 8400, 9000 }.Select(k => new XElement("Konto", new XAttribute("Art", 0), new XAttribute("Nr", k), new XAttribute("Kurz", "Konto " + k))),
                Position(110, "bs.ass.fixAss", 0, 190, 0, 699), Position(120, "bs.ass.currAss", 0, 190, 1800, 1899), Position(190, "bs.ass", 0, null),
                Position(200, "bs.eqLiab.equity", 1, 290), Position(210, "bs.eqLiab.equity.subscribed", 1, 200, 800, 899), Position(220, "bs.eqLiab.equity.profitLoss", 1, 200, 3000, 8999),
                Position(230, "bs.eqLiab.liab", 1, 290, 1600, 1699), Position(290, "bs.eqLiab", 1, null),
                Position(310, "is.netSales", 2, 390, 8000, 8999), Position(320, "is.otherCost", 2, 390, 4000, 4999), Position(390, "incomeUse.gainLoss", 2, null),
                konsolidierung, new XElement("Stapel", buchungen), new XElement("Stapel", new XAttribute("Buchungskreis", 9), kons));
            return new XElement("Mandant", new XAttribute("Nr", nr), new XAttribute("Name", name), new XElement("Fibu", wj));
        }

        /// <summary>10001 mit den Töchtern 10003 (100 %) und 10004 (60 %; ohne Auswertungskreis, wenn verlangt).</summary>
        private static OffeneDaten Konzern(bool tochterOhneKreis = false) => new OffeneDaten(
            Mandant(10001, "Müller Bau GmbH", new XElement("Konsolidierung", new XAttribute("Auswertungskreis", 1), new XAttribute("Buchungskreis", 9),
                    new XElement("Tochter", new XAttribute("Mandant", 10003), new XAttribute("Anteil", 100)), new XElement("Tochter", new XAttribute("Mandant", 10004), new XAttribute("Anteil", 60))),
                new[] { Buchung(0, 440, 9000, 80000, 3), Buchung(0, 500, 9000, 50000, 3), Buchung(0, 1800, 9000, 30000, 3), Buchung(0, 9000, 800, 100000, 3), Buchung(0, 9000, 1600, 60000, 3), Buchung(3, 1800, 8400, 2000) },
                Buchung(12, 800, 500, 50000)),
            Mandant(10003, "Müller Hochbau GmbH", new XElement("Konsolidierung", new XAttribute("Auswertungskreis", 1)),
                new[] { Buchung(0, 440, 9000, 40000, 3), Buchung(0, 9000, 800, 30000, 3), Buchung(0, 9000, 1600, 10000, 3), Buchung(4, 1800, 8400, 5000) }),
            Mandant(10004, "Müller Tiefbau GmbH", tochterOhneKreis ? null : new XElement("Konsolidierung", new XAttribute("Auswertungskreis", 1)),
                new[] { Buchung(0, 1800, 9000, 20000, 3), Buchung(0, 9000, 800, 20000, 3), Buchung(6, 4200, 1800, 1000) }),
            new XElement("Kontenrahmen", new XAttribute("Nr", 4), new XAttribute("Name", "SKR 03")));

        /// <summary>
        /// Reads a private instance field by its exact name. A misspelt name makes GetField return
        /// null, so the test fails with a NullReferenceException instead of an assertion.
        /// </summary>
        private static T Feld<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        /// <summary>
        /// Null when the grid has no DataTable bound, which the test for a client without
        /// subsidiaries expects.
        /// </summary>
        private static DataTable Tabelle(KonsolidierungControl c, string grid) => Feld<GridControl>(c, grid).DataSource as DataTable;

        /// <summary>
        /// Single makes a missing or doubled position number fail the test. Nummer is read as long
        /// in the position grids.
        /// </summary>
        private static DataRow Zeile(DataTable t, long nr) => t.Rows.Cast<DataRow>().Single(r => (long)r["Nummer"] == nr);

        private static double[] Werte(DataRow r, params string[] spalten) => spalten.Select(s => (double)r[s]).ToArray();

        /// <summary>Öffnet die Ansicht, wie das Hauptfenster sie öffnet, für den Mandanten.</summary>
        private static KonsolidierungControl Oeffne(MainFrame frame, int mandant)
        {
            // The frame must be the global application before the link is handled. DoEvents lets
            // pending window messages run so the view is in _screens. A link that opened nothing
            // makes the lookup throw.
            ApplicationFactory.Application = frame;
            frame.Show();
            frame.HandleLink(Root + "#StartView?mandantNr=" + mandant);
            Application.DoEvents();
            return (KonsolidierungControl)frame._screens[Root];
        }

        [Fact]
        public void ConsolidationShowsClientsConsolidationSumsAccountsAndStructure()
        {
            using (Konzern())
            using (var frame = new MainFrame())
            {
                KonsolidierungControl c = Oeffne(frame, 10001);
                DataTable bilanz = Tabelle(c, "gridControlBilanz");
                // Balance rows come in position order, sum positions included; positions 310–390
                // go to the GuV grid instead.
                Assert.Equal(new long[] { 110, 120, 190, 200, 210, 220, 230, 290 }, bilanz.Rows.Cast<DataRow>().Select(r => (long)r["Nummer"]));
                string[] spalten = { "Zwischensumme JE", "AB Konzern", "Verkehrszahlen", "Tochter 1", "Tochter 2", "Zwischensumme Konsolidiert", "Konsolidierung", "Summe" };
                // AB Konzern 130000 is 10001's opening 80000 on 440 plus 50000 on 500, and Tochter
                // 1 is 10003's 40000 on 440. Zwischensumme Konsolidiert is 130000 + 40000 + 0 =
                // 170000. The Buchungskreis-9 posting from 800 to 500 gives Konsolidierung −50000
                // and Summe 120000, and Zwischensumme JE 80000 equals 130000 less those 50000.
                Assert.Equal(new double[] { 80000, 130000, 0, 40000, 0, 170000, -50000, 120000 }, Werte(Zeile(bilanz, 110), spalten));
                // Row 120 covers 1800–1899. 10001 has 30000 opening plus 2000 in period 3, and
                // 10003 has 5000. 10004 has 20000 less its 1000 posting to 4200, so 19000, shown
                // in full despite the 60 % share. The total is 32000 + 5000 + 19000 = 56000.
                Assert.Equal(new double[] { 32000, 30000, 2000, 5000, 19000, 56000, 0, 56000 }, Werte(Zeile(bilanz, 120), spalten));
                // Summen aus den Konzernzahlen: Aktiva 112000 + 45000 + 19000, Eigenkapital 52000 + 35000 + 19000
                Assert.Equal(new double[] { 176000, 106000, 6000 }, new[] { 190, 200, 220 }.Select(nr => (double)Zeile(bilanz, nr)["Summe"]));
                // Position 310 covers 8000–8999: the 2000 of 10001 and the 5000 of 10003 on 8400
                // appear as positive amounts, and 10004 has nothing there.
                Assert.Equal(new double[] { 2000, 5000, 0, 2000 + 5000 }, Werte(Zeile(Tabelle(c, "gridControlGuV"), 310), "Zwischensumme JE", "Tochter 1", "Tochter 2", "Summe"));
                // 6000 is the 7000 of revenue less 10004's 1000 on 4200, which falls under
                // position 320.
                Assert.Equal(6000.0, (double)Zeile(Tabelle(c, "gridControlGuV"), 390)["Summe"]);

                var view = Feld<BandedGridView>(c, "bandedGridViewBilanz");
                // Subsidiary columns are captioned with the clients' names in the order of the
                // Tochter entries, and band 1 carries the parent's name.
                Assert.Equal(new[] { "Müller Hochbau GmbH", "Müller Tiefbau GmbH" }, new[] { "Tochter 1", "Tochter 2" }.Select(f => view.Columns[f].Caption));
                Assert.Equal("Müller Bau GmbH", view.Bands[1].Caption);

                // Row handle 1 is position 120, the second row. DoEvents lets the focus change
                // fill the account grid, where only account 1800 falls into 1800–1899.
                view.FocusedRowHandle = 1;
                Application.DoEvents();
                DataRow konto = Tabelle(c, "gridBilanzKonten").Rows.Cast<DataRow>().Single();
                // Account numbers in this grid are int, unlike the long position numbers.
                Assert.Equal(1800, (int)konto["Nummer"]);
                Assert.Equal(new double[] { 32000, 30000, 19000 }, Werte(konto, "Zwischensumme JE", "AB Konzern", "Tochter 2"));
                var baum = Feld<TreeList>(c, "treeBilanzkonten");
                // One top node per client of the group plus one for the consolidation. Under
                // 10001's node its single account shows number, short name and 32000, all as
                // strings.
                Assert.Equal(new[] { "Müller Bau GmbH", "Müller Hochbau GmbH", "Müller Tiefbau GmbH", "Konsolidierung" }, baum.Nodes.Select(n => ((object[])baum.GetDataRecordByNode(n))[0]));
                Assert.Equal(new[] { "1800", "Konto 1800", "32000" }, (object[])baum.GetDataRecordByNode(baum.Nodes[0].Nodes.Single()));

                List<DiagramItem> diagramm = Feld<DiagramControl>(c, "diagramControl1").Items;
                // One shape per client and two connectors, as many as 10001 has Tochter entries.
                Assert.Equal(new[] { "Müller Bau GmbH", "Müller Hochbau GmbH", "Müller Tiefbau GmbH" }, diagramm.OfType<DiagramShape>().Select(s => s.Content));
                Assert.Equal(2, diagramm.OfType<DiagramConnector>().Count());
            }
        }

        /// <summary>Bucht beim Mandanten im ersten Stapel seines Jahres.</summary>
        private static void Buche(int mandant, int periode, int konto, int gegenkonto, int betrag) =>
            Native.Store.Root.Elements("Mandant").Single(m => (int)m.Attribute("Nr") == mandant).Descendants("Stapel").First().Add(Buchung(periode, konto, gegenkonto, betrag));

        [Fact]
        public void ToolbarRefreshesChoosesViewAndPeriodAndZoomsColumns()
        {
            using (Konzern())
            using (var frame = new MainFrame())
            {
                KonsolidierungControl c = Oeffne(frame, 10001);
                // The posting is added after the view loaded its figures, so only the refresh
                // button makes the period-5 amount appear in 32100.
                Buche(10001, 5, 1800, 8400, 100);
                Feld<BarButtonItem>(c, "barButtonItem2").PerformClick();
                Assert.Equal(32100.0, (double)Zeile(Tabelle(c, "gridControlBilanz"), 120)["Zwischensumme JE"]);

                // Up to period 11 the period-12 consolidation posting is left out, so row 110
                // shows the full 130000 and Konsolidierung 0.
                Feld<BarEditItem>(c, "barEditPeriode").EditValue = "Periode 11";
                Assert.Equal(new double[] { 130000, 0 }, Werte(Zeile(Tabelle(c, "gridControlBilanz"), 110), "Zwischensumme JE", "Konsolidierung"));
                // Up to period 3 the period-5 posting of 100 drops out again while the period-3
                // 2000 stays. 10003's 5000 is booked in period 4, so Tochter 1 is zero.
                Feld<BarEditItem>(c, "barEditPeriode").EditValue = "Periode 3";
                Assert.Equal(new double[] { 32000, 0 }, Werte(Zeile(Tabelle(c, "gridControlBilanz"), 120), "Zwischensumme JE", "Tochter 1"));
                Assert.Equal(new long[] { 310, 320, 390 }, Tabelle(c, "gridControlGuV").Rows.Cast<DataRow>().Select(r => (long)r["Nummer"]));
                // The group view is expected to drop row 320, whose only posting (10004's on 4200)
                // lies in period 6 and so is zero at period 3.
                Feld<BarEditItem>(c, "barEditAnsicht").EditValue = "Werteanzeige Konzern";
                Assert.Equal(new long[] { 310, 390 }, Tabelle(c, "gridControlGuV").Rows.Cast<DataRow>().Select(r => (long)r["Nummer"]));

                // Faktor 1 - (1 - 0,97) * 8, in double knapp unter 0,76
                Feld<BarEditItem>(c, "barEditZoom").EditValue = 97;
                Assert.Equal(94, Feld<BandedGridView>(c, "bandedGridViewBilanz").Columns["Summe"].Width);
                Assert.Equal(208, Feld<DevExpress.XtraGrid.Views.Grid.GridView>(c, "gridViewBilanzKonten").Columns["Bezeichnung"].Width);
            }
        }

        [Fact]
        public void ExcelExportWritesOneSheetPerGridUnderTheDocumentFolderAndHandsItToTheDesktop()
        {
            // A fresh temp folder serves both as document folder and as home of the fake viewer,
            // so runs cannot see each other's files.
            string dokumente = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            ImportTests.Einstellung("DocumentFolder", dokumente);
            // ein xdg-open, das nur festhält, welche Datei es öffnen soll
            string pfad = Environment.GetEnvironmentVariable("PATH"), viewer = Path.Combine(dokumente, "xdg-open");
            // The script writes its argument to a .tmp file and then renames it to .datei, so the
            // polling below never reads a half-written path.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > \"$0.tmp\" && mv \"$0.tmp\" \"$0.datei\"\n");
            // Needs a system with sh and chmod, because without the executable bit the fake would
            // not run.
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            // Putting the folder first in PATH makes a program started by the name xdg-open
            // resolve to the fake.
            Environment.SetEnvironmentVariable("PATH", dokumente + ":" + pfad);
            try
            {
                using (Konzern())
                using (var frame = new MainFrame())
                {
                    KonsolidierungControl c = Oeffne(frame, 10001);
                    // Taken before the click so that messages from the export are captured. If
                    // none was shown, showing "keine" makes the assertion pass, while any export
                    // message fails it with its text in the report.
                    Func<string> meldung = Dialoge.Meldung();
                    Feld<BarButtonItem>(c, "barButtonItem3").PerformClick();
                    if (meldung() == null)
                        MessageBox.Show("keine");
                    Assert.Equal("keine", meldung());
                }
                string ordner = Path.Combine(dokumente, "bilanz", "10001", "1-2025");
                // The viewer runs as its own process, so the test waits up to 100 × 50 ms = 5 s
                // for its file.
                for (int i = 0; i < 100 && !File.Exists(viewer + ".datei"); i++)
                    System.Threading.Thread.Sleep(50);
                Assert.Equal(Path.Combine(ordner, "Konsolidierung.xlsx"), File.ReadAllText(viewer + ".datei").Trim());
                using (var wb = new XLWorkbook(Path.Combine(ordner, "Konsolidierung.xlsx")))
                {
                    Assert.Equal(new[] { "Bilanz", "GuV" }, wb.Worksheets.Select(w => w.Name));
                    Assert.StartsWith("Konsolidierung zum ", wb.Worksheet("Bilanz").Cell(1, 1).GetString());
                    Assert.Contains("Position 310", wb.Worksheet("GuV").CellsUsed().Select(z => z.GetString()));
                }
                // The folder must hold the workbook only, with no other files left by the export.
                Assert.Equal(new[] { "Konsolidierung.xlsx" }, Directory.GetFiles(ordner).Select(Path.GetFileName));
            }
            finally
            {
                // Runs even after a failed assertion: clears the setting, restores PATH and
                // deletes the folder together with the fake viewer.
                ImportTests.Einstellung("DocumentFolder", null);
                Environment.SetEnvironmentVariable("PATH", pfad);
                Directory.Delete(dokumente, true);
            }
        }

        [Fact]
        public void ShowsTheFiguresOfTheMainWindowsFiscalYear()
        {
            using (Konzern())
            using (var frame = new MainFrame())
            {
                // vor jedes Jahr 2025 ein Jahr 2024, in dem 10001 700 mehr auf 1800 hat
                foreach (XElement wj in Native.Store.Root.Descendants("FibuWJ").ToList())
                {
                    // The copy keeps its Stapel and postings, so 2024 starts with the same figures
                    // as 2025. Being inserted first, it also receives Buche's posting.
                    var vorjahr = new XElement(wj);
                    vorjahr.SetAttributeValue("Beginn", "2024-01-01");
                    vorjahr.SetAttributeValue("Ende", "2024-12-31");
                    wj.AddBeforeSelf(vorjahr);
                }
                Buche(10001, 3, 1800, 8400, 700);
                // Switching to 2024 and back makes the frame go through a change to 2025, whatever
                // year it started with.
                frame.Wirtschaftsjahr.Value = 2024;
                frame.Wirtschaftsjahr.Value = 2025;
                // Oeffne is called again after each year switch and must show that year's figures:
                // 32000 for 2025 and 32000 + 700 for 2024.
                Assert.Equal(32000.0, (double)Zeile(Tabelle(Oeffne(frame, 10001), "gridControlBilanz"), 120)["Zwischensumme JE"]);
                frame.Wirtschaftsjahr.Value = 2024;
                Assert.Equal(32700.0, (double)Zeile(Tabelle(Oeffne(frame, 10001), "gridControlBilanz"), 120)["Zwischensumme JE"]);
            }
        }

        [Fact]
        public void RefreshLinkKeepsSubsidiariesDiagramSwitchesClientAndChangesClose()
        {
            using (Konzern())
            using (var frame = new MainFrame())
            {
                KonsolidierungControl c = Oeffne(frame, 10001);
                Buche(10001, 5, 1800, 8400, 100);
                Buche(10003, 5, 1800, 8400, 100);
                // The refresh link reloads the parent only: 10001 shows the extra 100 while
                // Tochter 1 keeps its 5000.
                frame.HandleLink(Root + "#Refresh");
                Assert.Equal(new double[] { 32100, 5000 }, Werte(Zeile(Tabelle(c, "gridControlBilanz"), 120), "Zwischensumme JE", "Tochter 1"));
                // The toolbar button reloads the subsidiaries too, so 10003's 100 now shows.
                Feld<BarButtonItem>(c, "barButtonItem2").PerformClick();
                Assert.Equal(5100.0, (double)Zeile(Tabelle(c, "gridControlBilanz"), 120)["Tochter 1"]);

                var diagramm = Feld<DiagramControl>(c, "diagramControl1");
                // The double-click handler is private and is called through reflection. The mouse
                // point lies 2 pixels inside the shape's corner so that it hits the shape.
                MethodInfo doppelklick = c.GetType().GetMethod("diagramControl1_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
                Action<string> klicke = name =>
                {
                    DiagramShape s = diagramm.Items.OfType<DiagramShape>().Single(x => x.Content == name);
                    doppelklick.Invoke(c, new object[] { diagramm, new MouseEventArgs(MouseButtons.Left, 2, (int)s.X + 2, (int)s.Y + 2, 0) });
                };
                klicke("Müller Bau GmbH");
                Assert.Same(c, frame._screens[Root]);
                // A double-click on a subsidiary switches the frame to that client and closes and
                // disposes the consolidation view. A double-click on the parent, just above, keeps
                // the view.
                klicke("Müller Hochbau GmbH");
                Assert.Equal("10003", frame.Mandant.Text);
                Assert.False(frame._screens.ContainsKey(Root));
                Assert.True(c.IsDisposed);

                c = Oeffne(frame, 10001);
                // Changing the fiscal year closes the view as well.
                frame.Wirtschaftsjahr.Value = frame.Wirtschaftsjahr.Value - 1;
                Assert.False(frame._screens.ContainsKey(Root));
            }
        }

        [Fact]
        public void UndefinedCircleIsReportedAndAClientWithoutSubsidiariesStaysEmpty()
        {
            // 10004 then gets no Konsolidierung element, since XElement skips null content.
            using (Konzern(tochterOhneKreis: true))
            {
                using (var frame = new MainFrame())
                {
                    // Taken before opening so that the message raised while loading is captured.
                    Func<string> meldung = Dialoge.Meldung();
                    KonsolidierungControl c = Oeffne(frame, 10001);
                    Assert.Equal("Bei folgenden Mandanten ist der Konsolidierungsauswertungskreis nicht definiert:\n10004 Müller Tiefbau GmbH\n", meldung());
                    // The group still shows all eight balance rows despite the reported client.
                    Assert.Equal(8, Tabelle(c, "gridControlBilanz").Rows.Count);
                }
                using (var frame = new MainFrame())
                {
                    // 10003 has a Konsolidierung element but no Tochter entries, so both grids
                    // stay unbound and the diagram has no items.
                    KonsolidierungControl c = Oeffne(frame, 10003);
                    Assert.Null(Tabelle(c, "gridControlBilanz"));
                    Assert.Null(Tabelle(c, "gridControlGuV"));
                    Assert.Empty(Feld<DiagramControl>(c, "diagramControl1").Items);
                }
            }
        }

        [Fact]
        public void SchemesOfAClientYearAndChartsThroughTheFactory()
        {
            using (Konzern())
            {
                IBilanzSchemen schemen;
                // A date inside the 2025 year, not its start, is expected to find that year.
                Assert.True(BilanzFactory.CreateBilanzSchemen(new BaseConfiguration { Mandantennummer = 10001, WJBeginn = new DateTime(2025, 6, 30) }, out schemen));
                var liste = new List<IBilanzSchema>();
                // Only 10001's year carries MandantSpezifisch 1, so the client-specific filter
                // yields its scheme 7.
                schemen.GetBilanzSchemen(BilanzschemaConfiguration.SchemenFilter.Mandantenspezifisch, ref liste);
                IBilanzSchema schema = liste.Single();
                Assert.Equal(7, schema.Nummer);
                var positionen = new List<IBilanzPosition>();
                // The positions under bs.eqLiab include the root 290 itself and come in number
                // order.
                schema.GetBilanzPositionen("bs.eqLiab", ref positionen);
                Assert.Equal(new long[] { 200, 210, 220, 230, 290 }, positionen.Select(p => p.Nummer));
                schemen.GetBilanzSchemen(BilanzschemaConfiguration.SchemenFilter.Standard, ref liste);
                Assert.Empty(liste);
                // 10003's year has Bilanzschema 1 with MandantSpezifisch 0 and is expected to give
                // no scheme.
                schemen.GetMandantenSchemen(10003, new DateTime(2025, 12, 31), ref liste);
                Assert.Empty(liste);

                IKontenrahmen kontenrahmen;
                Assert.True(BilanzFactory.CreateKontenrahmen(out kontenrahmen));
                var rahmen = new Dictionary<long, string>();
                kontenrahmen.GetKontenrahmen(ref rahmen);
                // The chart list is keyed by the Nr of the Kontenrahmen element.
                Assert.Equal("SKR 03", rahmen[4]);
            }
        }
    }
}
