/*
 * Tests the Fibu project of client 10001 against the data of FibuDaten: fiscal years, accounts and
 * the chart of accounts, bookings and account sheets, the booking import, balance sheet, BWA and
 * KKE evaluations, open items, reconciliation, filing orders and the action journal. xUnit builds
 * a new instance for each test, so each test opens its own OffeneDaten and project in the
 * constructor and disposes both in Dispose. Bookings imported within a test are seen by the later
 * assertions of that same test. Some tests cast to the concrete Wirtschaftsjahr to reach
 * GetTFibuWJ, LoadInfo and GetDefaultBwaParameter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;
using Xunit;

namespace Dorrinex.Tests
{
    using talrolio;

    /// <summary>weldevia.fibu (022): die Fibu eines Mandanten über IMandant.GetProject, auf einer eigenen Datendatei.</summary>
    public class FibuTests : IDisposable
    {
        /// <summary>
        /// Data of this instance only; the constructor and several tests reach clients through its
        /// Library.
        /// </summary>
        readonly OffeneDaten _daten = new OffeneDaten(FibuDaten.Inhalt());
        readonly IFibuProject _fibu;

        public FibuTests()
        {
            // The project is opened without a year argument; FiscalYearsOfAClient shows that its
            // current year then depends on Native.Store.Jahr.
            _fibu = (IFibuProject)_daten.Library.GetMandant(10001, false).GetProject(ProjektSachgebiet.Fibu);
        }

        /// <summary>
        /// Disposes the project before the data it was opened from, the reverse of the order of
        /// creation.
        /// </summary>
        public void Dispose()
        {
            _fibu.Dispose();
            _daten.Dispose();
        }

        /// <summary>
        /// Casts each element of a non-generic enumerable, such as a Fibu collection, to T and
        /// copies it into a list, so tests can count, index and compare; an element that is not a T
        /// makes Cast throw.
        /// </summary>
        static List<T> Liste<T>(System.Collections.IEnumerable e) => e.Cast<T>().ToList();

        [Fact]
        public void FiscalYearsOfAClient()
        {
            // Client 10001 has a Fibu element, so its project is a real one; client 10002 further
            // down has none and gets the abstract project.
            Assert.False(_fibu.IsAbstract);
            Assert.Equal(2, _fibu.AnzahlWJ);
            IWirtschaftsjahr wj = _fibu.AktuellesWJ;
            // A second read returns the very same object, so the current year is held rather than
            // rebuilt on each access.
            Assert.Same(wj, _fibu.AktuellesWJ);
            Assert.Equal(new DateTime(2024, 1, 1), wj.Beginn);
            Assert.Equal(new DateTime(2024, 12, 31), wj.Ende);
            // Periode 11 of the 2024 year; the default BWA parameter in Evaluations takes this
            // period.
            Assert.Equal(11, wj.AktuellePeriode);
            Assert.Equal(4, wj.KRNummer);
            Assert.Equal(3, wj.Bilanzschema);
            Assert.True(wj.IsMandantSpezifisch);
            Assert.False(wj.EinnahmeUeberschuss);
            // Enumerating the project yields its fiscal years in document order, 2024 then 2025;
            // only the 2025 year has EUER set.
            List<IWirtschaftsjahr> alle = Liste<IWirtschaftsjahr>(_fibu);
            Assert.Equal(new[] { 2024, 2025 }, alle.Select(j => j.Beginn.Year));
            Assert.True(alle[1].EinnahmeUeberschuss);
            // ein Mandant ohne Fibu bekommt das abstrakte Projekt
            Assert.True(_daten.Library.GetMandant(10002, false).GetProject(ProjektSachgebiet.Fibu).IsAbstract);
            // für ein Jahr geöffnet: dessen Wirtschaftsjahr; sonst das im Jahr des Programms, hier keins (und keine OPs)
            Native.Store.Jahr = 2030;
            // Native.Store.Jahr is now 2030, yet passing 2025 as the year still selects the 2025
            // fiscal year.
            using (var fibu = (IFibuProject)_daten.Library.GetMandant(10001, false).GetProject(ProjektSachgebiet.Fibu, 2025))
                Assert.Equal(2025, fibu.AktuellesWJ.Beginn.Year);
            // Without a year argument no fiscal year contains 2030, so there is no current year
            // and the list of open items is empty.
            using (var fibu = (IFibuProject)_daten.Library.GetMandant(10001, false).GetProject(ProjektSachgebiet.Fibu))
            {
                Assert.Null(fibu.AktuellesWJ);
                Assert.Empty(fibu.GetOPs());
            }
        }

        [Fact]
        public void AccountsAndChartOfAccounts()
        {
            IWirtschaftsjahr wj = _fibu.AktuellesWJ;
            // Sachkonten are the accounts with Art 0, in document order: 1000, 1200, 8400; the
            // debtor and creditor lists take Art 1 and Art 2.
            List<IKonto> sach = Liste<IKonto>(wj.GetSachkonten());
            Assert.Equal(new ulong[] { 1000, 1200, 8400 }, sach.Select(k => k.Nummer));
            Assert.Equal("Sparkasse Giro", sach[1].Langbezeichnung);
            // Both 1000 and 1200 are marked Finanzkonto, but only 1000 counts as a cash account;
            // the Referenz 1000 on 1200 is read back as ReferenzkontoNr.
            Assert.True(sach[0].GetSachKonto().IsKassenkonto());
            Assert.False(sach[1].GetSachKonto().IsKassenkonto());
            Assert.Equal(1000ul, sach[1].GetSachKonto().ReferenzkontoNr);
            // A Sachkonto has no personal-account view and a debtor has no Sachkonto view, so each
            // of these calls returns null for the other kind.
            Assert.Null(sach[0].GetPersKonto());
            IKonto debitor = Liste<IKonto>(wj.GetDebitorkonten()).Single();
            Assert.Equal("Huber", debitor.Kurzbezeichnung);
            Assert.NotNull(debitor.GetPersKonto());
            Assert.Null(debitor.GetSachKonto());
            Assert.Equal(70000ul, Liste<IKonto>(wj.GetKreditorkonten()).Single().Nummer);

            IKontoSuche suche = wj.GetKontoSuche();
            // With no filter set, the search returns nothing rather than every account.
            Assert.Empty(Liste<IKonto>(suche));
            // The lowercase filter still finds debtor 10000 by its name, so name matching ignores
            // case.
            suche.SetFilter("huber");
            Assert.Equal(10000ul, Liste<IKonto>(suche).Single().Nummer);
            // The filter 10 matches numbers that contain it: 1000 and 10000 qualify, while 1200,
            // 8400 and 70000 do not.
            suche.SetFilter("10");
            Assert.Equal(new ulong[] { 1000, 10000 }, Liste<IKonto>(suche).Select(k => k.Nummer));

            IKontenrahmen kr = wj.GetKontenrahmen();
            Assert.Equal(4, kr.Nummer);
            // Chart accounts are chosen by validity date. At 2024-12-31, 1200 has ended and 1800
            // applies; at 2019-06-30 the list is 1000 and 1200.
            IKRKonten krSach = kr.GetSachKonten(wj.Ende);
            Assert.Equal(new ulong[] { 1000, 1800 }, Liste<IKRKonto>(krSach).Select(k => k.Nummer));
            Assert.Equal(new ulong[] { 1000, 1200 }, Liste<IKRKonto>(kr.GetSachKonten(new DateTime(2019, 6, 30))).Select(k => k.Nummer));
            Assert.Equal("Bank (neu)", krSach.GetKonto(1800).Langbezeichnung);
            Assert.Equal(1200ul, krSach.GetKonto(1800).ReferenzkontoNr);
            // Lookup by number also respects the date, so the ended 1200 is not found at the end
            // of 2024.
            Assert.Null(krSach.GetKonto(1200));
            Assert.Equal(KontoArt.eKreditor, Liste<IKRKonto>(kr.GetKreditorKonten(wj.Ende)).Single().KontoArt);
            Assert.Equal(KontoArt.eDebitor, Liste<IKRKonto>(kr.GetDebitorKonten(wj.Ende)).Single().KontoArt);
            IKRKontoSuche krSuche = kr.GetKontoSuche(wj.Ende);
            // Both 1200 and 1800 are named Bank, but only 1800 is valid at the year end, so the
            // search yields one account.
            krSuche.SetFilter("bank");
            Assert.Equal(1800ul, Liste<IKRKonto>(krSuche).Single().Nummer);
            Assert.NotNull(kr.GetSteuerSlNrConverter());
        }

        [Fact]
        public void BookingsWithTheirDetails()
        {
            IWirtschaftsjahr wj = _fibu.AktuellesWJ;
            // Bookings of the 2024 year come in document order across both batches; Herkunft 1, 7
            // and 6 are expected as FIBU_NEU, ANLAGEN_ABSCHREIBUNGEN and LOHN_UND_GEHALT.
            List<IBuchung> buchungen = Liste<IBuchung>(wj.GetBuchungen());
            Assert.Equal(3, buchungen.Count);
            Assert.Equal(new[] { "FIBU_NEU", "ANLAGEN_ABSCHREIBUNGEN", "LOHN_UND_GEHALT" }, buchungen.Select(b => b.Herkunft.ToString()));
            Assert.True(buchungen[1].IsAnlAfaBuchung);
            Assert.True(buchungen[2].IsLohnBuchung);
            Assert.True(buchungen[2].IsSmartBuchenBuchung);
            Assert.False(buchungen[0].IsSmartBuchenBuchung);

            // Enumerating a booking yields its detail rows; the first booking has one, whose
            // attributes map one to one onto the properties checked below.
            IBuchungsDetail d = Liste<IBuchungsDetail>(buchungen[0]).Single();
            Assert.Equal(10000ul, d.KontoNr);
            Assert.Equal(8400ul, d.GegenKontoNr);
            Assert.Equal(1190m, d.Betrag);
            Assert.Equal("RE-1", d.BelegNr1);
            Assert.Equal("2024-01-05", d.BelegNr2);
            Assert.Equal("Rechnung Huber", d.Buchungstext);
            Assert.Equal(3, d.SteuerschluesselNr);
            Assert.Equal("DE111", d.UStId);
            Assert.Equal("100", d.Kost1);
            // This detail carries Kost rows and so is cost relevant; the Einlage detail below has
            // none.
            Assert.True(d.IsKostRelevant());
            Assert.False(d.IsBrutto());
            Assert.Same(buchungen[0], d.Buchung);
            // The argument is the cost circle. Circle 1 gives centres 100 and 200 with 700 and
            // 300, together 1000 rather than the 1190 of the detail. Circle 3 has no rows and
            // yields an empty list.
            List<IKostAufteilung> kost = Liste<IKostAufteilung>(d.GetKostaufteilungen(1));
            Assert.Equal(new[] { "100", "200" }, kost.Select(k => k.Kostenstelle));
            Assert.Equal(new[] { 700m, 300m }, kost.Select(k => k.Betrag));
            Assert.Equal(2m, kost[0].Menge);
            Assert.Empty(Liste<IKostAufteilung>(d.GetKostaufteilungen(3)));
            List<IBuchungsDetail> zwei = Liste<IBuchungsDetail>(buchungen[2]);
            Assert.Equal(new[] { "Einlage", "Barverkauf" }, zwei.Select(x => x.Buchungstext));
            // Brutto='1' on the Barverkauf detail makes IsBrutto true.
            Assert.True(zwei[1].IsBrutto());
            Assert.False(zwei[0].IsKostRelevant());

            // Bookings are found by their Guid across the project; an unknown Guid yields an empty
            // sequence.
            IBuchung beleg = _fibu.GetBuchungenForBeleg(new Guid("7f1c2d3e-4a5b-4c6d-8e7f-901234567891")).Single();
            Assert.Equal("KA-7", Liste<IBuchungsDetail>(beleg).Single().BelegNr1);
            Assert.Empty(_fibu.GetBuchungenForBeleg(Guid.NewGuid()));
            Assert.Equal(Buchungsherkunft.SMART_BOOKING, Buchung.ConvertHerkunft(eBuchungsherkunft.eBH_SmartBooking));
            Assert.Equal(Buchungsherkunft.NIX, Buchung.ConvertHerkunft(eBuchungsherkunft.eBH_Undefiniert));

            // das Kontenblatt der Bank: alle Kontierungen, dann nur Periode 2
            IKonto bank = Liste<IKonto>(wj.GetSachkonten())[1];
            // Both entries on account 1200 were booked in period 2, so SetFilter(1) below leaves
            // none.
            IKontierungen kontierungen = bank.GetKontierungen();
            Assert.Equal(new[] { "Zahlung Huber", "Einlage" }, Liste<IBuchungsDetail>(kontierungen).Select(k => k.Buchungstext));
            kontierungen.SetFilter(1);
            Assert.Empty(Liste<IBuchungsDetail>(kontierungen));
            // The first entry on the debtor's sheet is the invoice detail, with counter account
            // 8400 and the same circle 1 split as above.
            IBuchungsDetail kontierung = Liste<IBuchungsDetail>(Liste<IKonto>(wj.GetDebitorkonten())[0].GetKontierungen()).First();
            Assert.Equal(8400ul, kontierung.GegenKontoNr);
            Assert.Equal(new[] { 700m, 300m }, Liste<IKostAufteilung>(kontierung.GetKostaufteilungen(1)).Select(k => k.Betrag));
        }

        [Fact]
        public void BookingImportFromAFile()
        {
            // GetTempFileName creates an empty file; the finally block deletes it whatever the
            // assertions do.
            string datei = Path.GetTempFileName();
            try
            {
                File.WriteAllLines(datei, new[] { "1000;8400;119.00;BAR-1;Barverkauf", "kaputt", "1200;1000;500;;Einzahlung", "4711;8400;10;;Unbekannt" });
                IBuchungsImport import = _fibu.GetBuchungsImport();
                import.DefaultStapelname = "Import";
                import.DefaultBuchungsdatum = new DateTime(2025, 3, 1);
                Assert.True(import.SofortAktualisieren);
                // In every call of this test the result equals the number of error messages: 2
                // here and 1 further down; client 10002 without a Fibu gives -1.
                Assert.Equal(2, import.StartImport(10001, false, datei));
                Assert.Equal(new[] { "Zeile 2: ungültiger Buchungssatz", "Zeile 4: Konto 4711 ist im Wirtschaftsjahr nicht angelegt" }, import.Fehlermeldungen);
                // in das Jahr des Buchungsdatums, in seine Periode (März: 3)
                Assert.Equal(3, Liste<IBuchung>(_fibu.AktuellesWJ.GetBuchungen()).Count);
                // The booking date 1 March 2025 puts the two good lines into the 2025 year after
                // its February booking, giving 3 bookings; index 1 is the first imported one.
                List<IBuchung> buchungen = Liste<IBuchung>(Liste<IWirtschaftsjahr>(_fibu)[1].GetBuchungen());
                Assert.Equal(3, buchungen.Count);
                IBuchungsDetail neu = Liste<IBuchungsDetail>(buchungen[1]).Single();
                Assert.Equal(119m, neu.Betrag);
                Assert.Equal("BAR-1", neu.BelegNr1);
                Assert.Equal(Buchungsherkunft.FIBU_NEU, buchungen[1].Herkunft);
                // Cash account 1000 of 2025 is the account of Barverkauf and the counter account
                // of Einzahlung, so its sheet for period 3 lists both.
                IKontierungen kasse = Liste<IKonto>(Liste<IWirtschaftsjahr>(_fibu)[1].GetSachkonten())[0].GetKontierungen();
                kasse.SetFilter(3);
                Assert.Equal(new[] { "Barverkauf", "Einzahlung" }, Liste<IBuchungsDetail>(kasse).Select(k => k.Buchungstext));

                // ein Datum in keinem Wirtschaftsjahr: gemeldet, nichts gebucht
                import.DefaultBuchungsdatum = new DateTime(2023, 6, 1);
                // No fiscal year holds 1 June 2023, so the run gives one message, with the date
                // written as dd.MM.yyyy, and the 2025 count stays 3.
                Assert.Equal(1, import.StartImport(10001, false, datei));
                Assert.Equal("Buchungsdatum 01.06.2023 liegt in keinem Wirtschaftsjahr des Mandanten", import.Fehlermeldungen.Single());
                Assert.Equal(3, Liste<IBuchung>(Liste<IWirtschaftsjahr>(_fibu)[1].GetBuchungen()).Count);
                import.DefaultBuchungsdatum = new DateTime(2025, 3, 1);

                // bei Fehlern abbrechen: nichts übernommen, Abbruch in Zeile 2
                import.BeiFehlernAbbrechenDefault = true;
                // With abort on errors nothing is kept, not even the valid first line.
                // AbbruchPosition is 2, the line of the first error.
                Assert.Equal(1, import.StartImport(10001, false, datei));
                Assert.Equal(2, import.AbbruchPosition);
                Assert.Equal(3, Liste<IBuchung>(Liste<IWirtschaftsjahr>(_fibu)[1].GetBuchungen()).Count);
                Assert.Equal(-1, import.StartImport(10002, false, datei));
            }
            finally
            {
                File.Delete(datei);
            }
        }

        [Fact]
        public unsafe void BalancePositionIsTheBalanceOfItsAccountsUpToThePeriod()
        {
            // The 2025 year is used because its position 40 sums accounts 1000 to 1299 instead of
            // holding a finished value.
            var wj = (Wirtschaftsjahr)Liste<IWirtschaftsjahr>(_fibu)[1];
            // Each call builds and disposes a new BilanzInfo for the given period and returns
            // column 0 of position 40, so a call after the import sees the new booking.
            Func<int, decimal> umlaufvermoegen = periode =>
            {
                using (var bilanz = new BilanzInfo(wj.GetTFibuWJ(), new BilanzInfoParameter { Periode = periode }))
                    return bilanz.GetPosition(40u, bilanz.GetDefaultAuswertungsart()).Wert(0);
            };
            // die Buchung auf 1200 (nicht der gespeicherte Wert)
            Assert.Equal(500m, umlaufvermoegen(12));

            string datei = Path.GetTempFileName();
            // One booking of 119 on cash 1000, dated 1 March 2025 (period 3), imported without
            // errors.
            File.WriteAllLines(datei, new[] { "1000;8400;119;BAR-1;Barverkauf" });
            IBuchungsImport import = _fibu.GetBuchungsImport();
            import.DefaultBuchungsdatum = new DateTime(2025, 3, 1);
            Assert.Equal(0, import.StartImport(10001, false, datei));
            File.Delete(datei);
            // Through period 12 the position is 500 + 119 = 619; through period 2 the March
            // booking is left out and the value stays 500.
            Assert.Equal(619m, umlaufvermoegen(12));
            Assert.Equal(500m, umlaufvermoegen(2));
            // BWA: die Periode allein und das Jahr bis zu ihr
            BwaInfoParameter parameter = wj.GetDefaultBwaParameter(null);
            // Period 3 is the period of the imported March booking on 8400; the 500 on 8400 lies
            // in period 2.
            parameter.Periode = 3;
            IBwaInfo bwa = wj.LoadInfo(parameter);
            IBwaPosition erloese = bwa.GetBwaPositionen(bwa.GetDefaultAuswertungsart()).Single();
            // Position 1020 sums accounts 8000 to 8999. Column 0 is period 3 alone, 119; column 1
            // is the year through period 3, 500 + 119 = 619.
            Assert.Equal(new[] { 119m, 619m }, new[] { erloese.Wert(0), erloese.Wert(1) });
        }

        [Fact]
        public void OpenItemsAndRings()
        {
            // Without a filter, only the items not cleared come back: one on 10000 and one on
            // 70000, out of five in the data.
            IOPs ops = _fibu.GetOPs();
            Assert.Equal(2, ops.Count());
            ops.SetFilter(new OPFilter { KontoNr = 70000 });
            IOP op = ops.Single();
            Assert.False(op.Ausgeziffert);
            Assert.Null(op.GetOPRing());
            // The two cleared items on 10000 both belong to ring 1, so each item's ring holds two
            // items; Count and enumeration agree.
            ops.SetFilter(new OPFilter { Ausgeziffert = true, KontoNr = 10000 });
            List<IOP> ausgeziffert = ops.ToList();
            Assert.Equal(2, ausgeziffert.Count);
            Assert.Equal(2, ausgeziffert[0].GetOPRing().Count);
            Assert.Equal(2, ausgeziffert[0].GetOPRing().Count());

            // Rings come in order, ring 1 with two items and ring 2 with one; filtering by 70000
            // leaves ring 2.
            IOPRinge ringe = _fibu.GetOPRinge();
            Assert.Equal(new[] { 2, 1 }, ringe.Select(r => r.Count));
            ringe.SetFilter(new OPRingFilter { KontoNr = 70000 });
            Assert.Equal(1, ringe.Single().Count);
        }

        [Fact]
        public unsafe void Evaluations()
        {
            var wj = (Wirtschaftsjahr)_fibu.AktuellesWJ;
            using (var bilanz = new BilanzInfo(wj.GetTFibuWJ(), new BilanzInfoParameter { Periode = 12 }))
            {
                // Seven evaluation kinds exist; the default one is used for the positions below.
                Assert.Equal(7, bilanz.GetAuswertungsArten().Count);
                Auswertungsart art = bilanz.GetDefaultAuswertungsart();
                // Count is 0 until GetBilanzPositionen has loaded the positions, then 2.
                Assert.Equal(0, bilanz.Count());
                List<IBilanzPosition> positionen = bilanz.GetBilanzPositionen(art);
                // Position 20 holds only zeros and is left out by default. With MitNullwert all
                // three positions count, and a default filter makes GetPositionFiltered return
                // null for 20.
                Assert.Equal(new uint[] { 10, 30 }, positionen.Select(p => p.Position));
                Assert.Equal(2, bilanz.Count());
                IBilanzPosition ek = bilanz.GetPosition("bs.eqLiab.equity", art);
                Assert.Equal(new[] { 5000m, 3500m }, new[] { ek.Wert(0), ek.Wert(1) });
                // Wert takes a column index; the position stores two values, and column 5 gives 0.
                Assert.Equal(0m, ek.Wert(5));
                Assert.Equal(Bereich.Passiva, ek.Bereich);
                Assert.Equal("Sachanlagen", bilanz.GetPosition(10u, art).Bezeichnung);
                Assert.Equal(3, bilanz.GetBilanzPositionenFiltered(art, new BilanzPositionsFilter { MitNullwert = true }).Count);
                Assert.Null(bilanz.GetPositionFiltered(20u, art, new BilanzPositionsFilter()));
                // Kind 3 has six columns, indexed 0 to 5.
                Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, bilanz.GetAuswertungsart("3").Spalten.Select(s => s.Index));
            }

            // The default parameter for schema 10 takes period 11, the current period of the 2024
            // year.
            BwaInfoParameter parameter = wj.GetDefaultBwaParameter(wj.GetBwaSchema("10"));
            Assert.Equal(11, parameter.Periode);
            IBwaInfo bwa = wj.LoadInfo(parameter);
            Auswertungsart standard = bwa.GetDefaultAuswertungsart();
            List<IBwaPosition> bwaPositionen = bwa.GetBwaPositionen(standard);
            // Only the positions of frame 10 are listed, in document order; 1020 has Fett set and
            // is bold.
            Assert.Equal(new uint[] { 1020, 1280 }, bwaPositionen.Select(p => p.Position));
            Assert.True(bwaPositionen[0].FormatBold);
            Assert.Equal(3000m, bwa.GetPosition(1280, standard).Wert(1));
            Assert.Null(bwa.GetAuswertungsart("2"));
            Assert.Null(wj.GetBwaSchema("99"));

            using (var kke = new KKEInfo(OffeneDaten.Zeiger<TKKE>("KKE")))
            {
                // The KKE data holds two Jahr entries: modes 1 and 3 read as Hafter and Erwerb for
                // index 0 and 1, and index 2, past the end, reads as Undefined.
                Assert.Equal(KKEModus.Hafter, kke.GetModus(0));
                Assert.Equal(KKEModus.Erwerb, kke.GetModus(1));
                Assert.Equal(KKEModus.Undefined, kke.GetModus(2));
                Assert.Equal(new[] { "Vollhafter", "Teilhafter" }, kke.GetAuswertungsArten().Select(a => a.Bezeichnung));
            }
        }

        [Fact]
        public void ReconciliationGivesRowsOfTheCheckedCases()
        {
            using (var helper = new ReweAbstimmInfoHelper())
            {
                // Client 10001 for December 2024, with the dates passed as dd.MM.yyyy text.
                helper.SetRahmendaten(10001, "01.12.2024", "31.12.2024", "", false);
                helper.AddPruefFall((int)ePruefIDTyp.ptBuchungsstapelAktualisiertJournalisiert, true, "");
                helper.AddPruefFall((int)ePruefIDTyp.ptUStVASendedatumerreicht, false, "");
                helper.AddPruefFall((int)ePruefIDTyp.ptBankkontoauszuegeVerarbeitet, true, "");
                helper.AuswertungStarten();
                List<ReweAbstimmInfoErgebnisZeile> zeilen = helper.GetErgebnisZeilen();
                // Of the three Ergebnis rows in the data, only 22 and 40 are expected back, in
                // that order, with KNr, batch name, amount and text taken from their attributes.
                Assert.Equal(new[] { 22, 40 }, zeilen.Select(z => z.PrueffallID));
                Assert.Equal(1200, zeilen[0].KNr);
                Assert.Equal("Lohn", zeilen[0].BuStapelBezeichnung);
                Assert.Equal(50.5, zeilen[0].Betrag);
                Assert.Equal("3 Kontoauszüge offen", zeilen[1].ReportText);
            }
        }

        /// <summary>
        /// Subclass that makes CheckRegisterData of OffenlegungContainer callable from the test.
        /// </summary>
        sealed class Container : OffenlegungContainer
        {
            public bool Registerdaten(IList<IAuftrag> auftraege) => CheckRegisterData(auftraege);
        }

        [Fact]
        public void FilingOrders()
        {
            // A new folder per run, because Offenlegung takes its companion files from the folder
            // of content.xml; the finally block removes the folder with all its contents.
            string ordner = Path.Combine(Path.GetTempPath(), "offenlegung-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            try
            {
                string content = Path.Combine(ordner, "content.xml");
                File.WriteAllText(content, "<bericht Auftragsname='Offenlegung 2024'><position /></bericht>");
                File.WriteAllText(Path.Combine(ordner, "webservice.xml"),
                    "<webservice><metadata><wjbegin>2024-01-01</wjbegin><wjend>2024-12-31</wjend><revision>true</revision></metadata></webservice>");
                // Auftragsname comes from content.xml, while AuftragDatum and PeriodeVon come from
                // wjend and wjbegin of webservice.xml.
                using (var offenlegung = new Offenlegung(content))
                {
                    Assert.Equal("Offenlegung 2024", offenlegung.Auftragsname);
                    Assert.Equal(new DateTime(2024, 12, 31), offenlegung.AuftragDatum);
                    Assert.Equal(new DateTime(2024, 1, 1), offenlegung.PeriodeVon);
                    Assert.Equal(Path.Combine(ordner, "xbrl.xml"), offenlegung.XBRLFilePath);
                    // Save keeps the report body: the position element is still in content.xml.
                    offenlegung.Save();
                    Assert.Contains("<position />", File.ReadAllText(content));
                    // The register check succeeds for the single order and writes a registerdata
                    // element into the metadata file.
                    Assert.True(new Container().Registerdaten(new List<IAuftrag> { offenlegung }));
                    Assert.Contains("<registerdata>oldregisterdata</registerdata>", File.ReadAllText(offenlegung.MetadataFilePath));
                }
            }
            finally
            {
                Directory.Delete(ordner, true);
            }

            // Project data not bound to a client; the statuses below follow the single order of
            // the Auftraege data.
            var global = (FibuGlobal)_daten.Library.GetGlobalProjectData(ProjektSachgebiet.Fibu, 0);
            // The only order is for client 10001 and year 2024, so 2024 is finished, while 2023
            // and the DiFin module report Nicht_implementiert.
            Assert.Equal(MandantenanalyseStatus.Abgeschlossen, global.GetStatusMandantenanalyse(10001, false, Module.Offenlegung, 2024, 12));
            Assert.Equal(MandantenanalyseStatus.Nicht_implementiert, global.GetStatusMandantenanalyse(10001, false, Module.Offenlegung, 2023, 12));
            Assert.Equal(MandantenanalyseStatus.Nicht_implementiert, global.GetStatusMandantenanalyse(10001, false, Module.DiFin, 2024, 12));
            Assert.Throws<NotImplementedException>(() => global.GetDifinContainer().GetCount());
            Assert.Throws<NotImplementedException>(() => global.GetEBilanzContainer().GetAuftraege(new Dictionary<string, string>()));
            Assert.Equal(1013u, new Difin().AuftragForm);
        }

        [Fact]
        public unsafe void ActionJournalAndDocumentManager()
        {
            using (var journal = new FibuActionJournalContainer(OffeneDaten.Zeiger<TFibuActionJournalContainer>("ActionJournal")))
            {
                List<IFibuActionJournalEntry> eintraege = journal.ToList();
                Assert.Equal(2, eintraege.Count);
                // The text 7 comes back as the value of ANLAGEN_ABSCHREIBUNGEN, the same Herkunft
                // 7 as in the bookings test; the text kein comes back as the value of NIX.
                Assert.Equal(((int)Buchungsherkunft.ANLAGEN_ABSCHREIBUNGEN).ToString(), eintraege[0].GetDataField(ActionJournalEntryDataFieldType.AE_ExtensionTxt));
                Assert.Equal(((int)Buchungsherkunft.NIX).ToString(), eintraege[1].GetDataField(ActionJournalEntryDataFieldType.AE_ExtensionTxt));
            }

            // The document manager is opened, closed and disposed in that order, and no exception
            // is expected.
            IFibuDokumentVerwaltung dokumente = _fibu.GetFibuDokumentVerwaltung();
            dokumente.Open();
            dokumente.Close();
            dokumente.Dispose();
        }
    }
}
