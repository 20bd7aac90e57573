/*
 * Exercises the Anl project over the AnlDaten fixture: fiscal years and their lock, locations,
 * stock-takings, assets with master data and depreciation details, cost splits, movements,
 * investment deductions and report trees. Every test gets a fresh fixture, because xUnit creates
 * the class once per test and calls Dispose afterwards. Changes such as locking a year therefore
 * do not leak between tests. Setters return 0 on success and a nonzero code on refusal. Many
 * checks look the value up again through a new Jahr call, to show the change is seen on a fresh
 * lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using weldeviaanl;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Anl;
using Xunit;

namespace Dorrinex.Tests
{
    /// <summary>021 über das Anl-Projekt eines Mandanten, das 020 mit IMandant.GetProject lädt.</summary>
    public class AnlTests : IDisposable
    {
        readonly AnlDaten m_Anl = new AnlDaten();

        public void Dispose() => m_Anl.Dispose();

        [Fact]
        public void ProjectAndFiscalYears()
        {
            IAnlProject projekt = Assert.IsType<AnlProject>(m_Anl.Projekt());
            // The project has three Wirtschaftsjahr elements. The second Mandant has no Anl
            // element and so yields an abstract project.
            Assert.Equal(3, projekt.AnzahlWJ);
            Assert.True(m_Anl.Projekt(10002).IsAbstract);
            // A day outside all three years finds no fiscal year.
            Assert.Null(projekt.GetWJ(new DateTime(2030, 1, 1)));

            IAnlWirtschaftsjahr wj2022 = projekt.GetWJ(new DateTime(2022, 12, 31));
            Assert.Equal(new DateTime(2022, 1, 1), wj2022.Beginn);
            Assert.True(wj2022.IsFestgeschrieben);
            Assert.Equal(StatusWj.Jahresabschlussrechnung, wj2022.Status);
            // Any day in the same year returns the identical object, not just an equal one.
            Assert.Same(wj2022, projekt.GetWJ(new DateTime(2022, 1, 1)));
            // Finalising an already locked year is refused with a nonzero code.
            Assert.NotEqual(0, wj2022.JahresabschlussEndgueltig());

            Assert.Equal(StatusWj.BuchhalterischeVorbereitung, projekt.GetWJ(new DateTime(2023, 5, 1)).Status);
            IAnlWirtschaftsjahr wj2024 = projekt.GetWJ(new DateTime(2024, 5, 1));
            Assert.Equal(StatusWj.EinnahmenAusgabenrechnung, wj2024.Status);
            Assert.False(wj2024.IsFestgeschrieben);
            // On the open year the call succeeds and locks the year, as the next assert shows;
            // this mutation is why a fresh fixture per test matters.
            Assert.Equal(0, wj2024.JahresabschlussEndgueltig());
            Assert.True(wj2024.IsFestgeschrieben);
        }

        [Fact]
        public void Locations()
        {
            IAnlWirtschaftsjahr wj2023 = m_Anl.Jahr(2023);
            List<IAnlStandort> standorte = m_Anl.Jahr(2024).StandortVerwaltung.ToList();
            Assert.Equal(new ulong[] { 1, 2, 3 }, standorte.Select(s => s.Nummer));
            // The list comes in number order, so index 1 is Nr 2 with parent 1, and index 2 is Nr
            // 3 with 0 for no parent.
            Assert.Equal(1UL, standorte[1].GetParentStandort());
            Assert.Equal(0UL, standorte[2].GetParentStandort());

            // in 2023 gesetzt, in 2024 vorgetragen; unbekannter oder eigener Standort abgelehnt
            IAnlStandort buero2023 = wj2023.StandortVerwaltung.Last();
            Assert.Equal(0, buero2023.SetParentStandort(1));
            Assert.Equal(1UL, buero2023.GetParentStandort());
            Assert.Equal(1UL, m_Anl.Jahr(2024).StandortVerwaltung.Last().GetParentStandort());
            Assert.NotEqual(0, buero2023.SetParentStandort(9));
            Assert.NotEqual(0, buero2023.SetParentStandort(3));
            Assert.Equal(1UL, buero2023.GetParentStandort());

            // The first year is locked, and even setting a parent there is expected to be refused.
            Assert.NotEqual(0, m_Anl.Jahr(2022).StandortVerwaltung.First().SetParentStandort(0));
        }

        [Fact]
        public unsafe void StockTaking()
        {
            IAnlInventurVerwaltung inventuren = m_Anl.Jahr(2024).GetInventurVerwaltung();
            // Inventur ids 7 and 8 belong to the open year; Inventur 6 of the locked year is kept
            // separate.
            Assert.Equal(new ulong[] { 7, 8 }, inventuren.Select(i => i.GetID()));
            IAnlInventur inventur = inventuren.First();
            Assert.Equal(InventurStatusEnum.INVENTUR_STATUS_BEARBEITUNG, inventur.GetStatus());
            List<IAnlInventurEintrag> eintraege = inventur.ToList();
            Assert.Equal(new ulong[] { 100, 101 }, eintraege.Select(e => e.GetZugeordnetesWgId()));

            IAnlInventurEintrag eintrag = eintraege[0];
            // Each setter returns 0, and the values are read back below through a fresh lookup.
            Assert.Equal(0, eintrag.SetStandortnummer(3));
            Assert.Equal(0, eintrag.SetMenge(5));
            Assert.Equal(0, eintrag.SetStatus(InventurEintragStatusEnum.EINTRAG_STATUS_GELÖSCHT));
            Assert.Equal(0, eintrag.SetGeprueft(true));
            // Key 2 already belongs to the second entry and the change is expected to fail, so the
            // entry keeps key 1.
            Assert.NotEqual(0, eintrag.SetEintragKey(2));
            IAnlInventurEintrag gelesen = m_Anl.Jahr(2024).GetInventurVerwaltung().First().First();
            Assert.Equal(new object[] { 3UL, 5, InventurEintragStatusEnum.EINTRAG_STATUS_GELÖSCHT, true, 1UL },
                new object[] { gelesen.GetStandortnummer(), gelesen.GetMenge(), gelesen.GetStatus(), gelesen.IsGeprueft(), gelesen.GetEintragKey() });

            // im festgeschriebenen Jahr: Fehlercode, nichts geändert
            IAnlInventurEintrag alt = m_Anl.Jahr(2022).GetInventurVerwaltung().First().First();
            Assert.NotEqual(0, alt.SetMenge(9));
            Assert.Equal(2, alt.GetMenge());

            IAnlInventur zweite = inventuren.Last();
            // The first delete removes Inventur 8; a second call on the same object is refused,
            // and only 7 remains.
            Assert.Equal(0, zweite.DeleteInventur());
            Assert.NotEqual(0, zweite.DeleteInventur());
            Assert.Equal(new ulong[] { 7 }, m_Anl.Jahr(2024).GetInventurVerwaltung().Select(i => i.GetID()));

            // Zeiger reaches the only WgOhneEtikett element directly, without going through its
            // Inventur.
            var ohneEtikett = new AnlInventurWgOhneEtikett(OffeneDaten.Zeiger<ANL.TAnlInventurWgOhneEtikett>("WgOhneEtikett"));
            Assert.Equal(3UL, ohneEtikett.GetStandort());
            Assert.Equal(0, ohneEtikett.SetStandort(2));
            Assert.Equal(2UL, ohneEtikett.GetStandort());
            // No entry has key 9, so that call is refused; key 2 exists and is accepted.
            Assert.NotEqual(0, ohneEtikett.SetInventurEintragKey(9));
            Assert.Equal(0, ohneEtikett.SetInventurEintragKey(2));
            Assert.Equal(2UL, ohneEtikett.GetInventurEintragKey());
        }

        [Fact]
        public void Assets()
        {
            IWirtschaftsgutVerwaltung verwaltung = m_Anl.Jahr(2024).WirtschaftsgutVerwaltung;
            Assert.Equal(2, verwaltung.GetAnzahl());
            List<IWirtschaftsgut> gueter = verwaltung.Cast<IWirtschaftsgut>().ToList();
            Assert.Equal(new[] { 100, 101 }, gueter.Select(g => g.GetWirtschaftsgutID()));
            Assert.Equal(1UL, gueter[1].ZusatzNummer);

            IWirtschaftsgut wg = gueter[0];
            IWirtschaftsgutStammDaten stamm = wg.StammDaten;
            // Setters called outside BeginUpdate return -1. Inside an update they return 0 and
            // take effect with CommitUpdate. A second commit without a new begin returns -1.
            Assert.Equal(-1, stamm.SetMenge(3));
            Assert.Equal(0, wg.BeginUpdate());
            Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { stamm.SetMenge(3), stamm.SetEinheitswert(99.5), stamm.SetZugangsart(WirtschaftsgutZugangsart.Herstellung), stamm.SetGueterklasse(Gueterklasse.Immateriell) });
            Assert.Equal(-1, stamm.SetStammKostenStelle(KostKreis.Kostentraeger, 77));
            Assert.Equal(0, wg.CommitUpdate());
            Assert.Equal(-1, wg.CommitUpdate());
            Assert.Equal(new object[] { 3, 99.5, WirtschaftsgutZugangsart.Herstellung, Gueterklasse.Immateriell },
                new object[] { stamm.GetMenge(), stamm.GetEinheitswert(), stamm.GetZugangsart(), stamm.GetGueterklasse() });
            // The Kostentraeger circle is expected to hold one split, whose item carries number 77
            // and the full 100 percent.
            KostVerteilungItem ktr = wg.GetKostVerteilungen(KostKreis.Kostentraeger).Single().Single();
            Assert.Equal(77UL, ktr.Nummer);
            Assert.Equal(100.0, ktr.Prozent);

            ISonderAfA sonderAfA = wg.SonderAfA;
            // These values come from the SonderAfA element of asset 100.
            Assert.Equal(SonderAfAArt.Paragraph7g, sonderAfA.SonderAfAArt);
            Assert.Equal(2, sonderAfA.GetBGZ());
            Assert.Equal(0, sonderAfA.SetSonderAfASatz(40));
            Assert.Equal(0, sonderAfA.SetVolumen(true, 500m));
            Assert.Equal(500m, sonderAfA.GetVolumen(out bool manuell));
            Assert.True(manuell);
            // BGZ 6 is refused, and the earlier Satz of 40 stays in place.
            Assert.NotEqual(0, sonderAfA.SetBGZ(6));
            Assert.Equal(40.0, sonderAfA.GetSonderAfASatz());

            List<ISchichtItem> schichten = wg.SchichtNutzung.ToList();
            // The second Schicht has no Bis attribute and so reports null, an open-ended period.
            Assert.Equal(new DateTime?[] { new DateTime(2024, 6, 30), null }, schichten.Select(s => s.Bis));
            Assert.Equal(SchichtNutzungArt.Dreischichtig, schichten[1].Nutzung);
            Assert.Equal(25.0, schichten[0].Satz);
        }

        [Fact]
        public void CostSplits()
        {
            IWirtschaftsgut wg = m_Anl.Jahr(2024).WirtschaftsgutVerwaltung.Cast<IWirtschaftsgut>().First();
            IKostVerteilungList kst = wg.GetKostVerteilungen(KostKreis.Kostenstelle);
            IKostVerteilung verteilung = kst.Single();
            // The existing split has number 10 at 60 percent. Adding 40 makes 100, and a further 1
            // percent is expected to be refused.
            Assert.True(verteilung.CreateAufteilung(20, 40));
            Assert.False(verteilung.CreateAufteilung(30, 1));
            Assert.Equal(new ulong[] { 10, 20 }, verteilung.Select(a => a.Nummer));

            // Deleting the same distribution twice returns true and then false, leaving the list
            // empty.
            Assert.True(kst.DeleteKostVerteilung(verteilung));
            Assert.Equal(0, kst.Count);
            Assert.False(kst.DeleteKostVerteilung(verteilung));
        }

        [Fact]
        public void Movements()
        {
            IWirtschaftsgut wg = m_Anl.Jahr(2024).WirtschaftsgutVerwaltung.Cast<IWirtschaftsgut>().First();
            IBewegungenVerwaltung bewegungen = wg.Bewegungen;
            // The only movement in the data is a subsidy with Typ 4. Its Foerdergeber number
            // resolves through the project's Foerdergeber list.
            IBewegungFoerderung foerderung = Assert.IsAssignableFrom<IBewegungFoerderung>(bewegungen.Cast<IBewegung>().Single());
            Assert.Equal(5000m, foerderung.BetragAKHK);
            Assert.Equal("KfW", ((IAnlProject)m_Anl.Projekt()).GetFoerdergeberVerwaltung().GetName(foerderung.FoerdergeberNummer));

            // CreateBewegung returns 0 and hands out the new movement, whose interface depends on
            // the BuchungTyp. btNone is refused and leaves the out value null.
            Assert.Equal(0, bewegungen.CreateBewegung(BuchungTyp.btZugang, new DateTime(2024, 2, 1), out IBewegung zugang));
            zugang.BetragAKHK = 12000m;
            Assert.Equal(0, bewegungen.CreateBewegung(BuchungTyp.btAbgang, new DateTime(2024, 11, 30), out IBewegung b));
            IBewegungAbgang abgang = Assert.IsAssignableFrom<IBewegungAbgang>(b);
            Assert.Equal(AfAAbgangEnum.aaNone, abgang.AfAAbgang);
            abgang.AfAAbgang = AfAAbgangEnum.aaZeitanteilig;
            abgang.VerkaufsErloes = 250m;
            Assert.Equal(AfAAbgangEnum.aaZeitanteilig, abgang.AfAAbgang);
            Assert.Equal(0, bewegungen.CreateBewegung(BuchungTyp.btVortrag, new DateTime(2024, 1, 1), out b));
            IBewegungVortrag vortrag = Assert.IsAssignableFrom<IBewegungVortrag>(b);
            vortrag.VortragTeilwertAfA = 100m;
            Assert.Equal(0, bewegungen.CreateBewegung(BuchungTyp.btBetriebsPruefung, new DateTime(2024, 6, 1), out b));
            Assert.IsAssignableFrom<IBewegungBetriebsPruefung>(b);
            Assert.NotEqual(0, bewegungen.CreateBewegung(BuchungTyp.btNone, new DateTime(2024, 6, 1), out b));
            Assert.Null(b);

            // The type filter hides the subsidy and the other new movements, leaving only the
            // disposal.
            bewegungen.SetFilter(new BewegungenFilter { Typ = BuchungTyp.btAbgang });
            IBewegungAbgang gelesen = Assert.IsAssignableFrom<IBewegungAbgang>(bewegungen.Cast<IBewegung>().Single());
            Assert.Equal(new DateTime(2024, 11, 30), gelesen.Datum);
            Assert.Equal(250m, gelesen.VerkaufsErloes);

            // Reading Bewegungen again gives a manager without the type filter. Its date window at
            // the start of the year leaves out the subsidy dated later.
            IBewegungenVerwaltung neu = wg.Bewegungen;
            neu.SetFilter(new BewegungenFilter { Von = new DateTime(2024, 1, 1), Bis = new DateTime(2024, 2, 28) });
            List<IBewegung> anfang = neu.Cast<IBewegung>().ToList();
            // The expected order is Zugang before Vortrag, even though the Vortrag is dated
            // earlier.
            Assert.Equal(new[] { BuchungTyp.btZugang, BuchungTyp.btVortrag }, anfang.Select(x => x.Typ).ToArray());
            Assert.Equal(12000m, anfang[0].BetragAKHK);
            Assert.Equal(100m, ((IBewegungVortrag)anfang[1]).VortragTeilwertAfA);

            IWirtschaftsgut alt = m_Anl.Jahr(2022).WirtschaftsgutVerwaltung.Cast<IWirtschaftsgut>().First();
            // Creating a movement in the locked first year is refused.
            Assert.NotEqual(0, alt.Bewegungen.CreateBewegung(BuchungTyp.btZugang, new DateTime(2022, 2, 1), out b));
        }

        [Fact]
        public void InvestmentDeductions()
        {
            IAnlProject projekt = (IAnlProject)m_Anl.Projekt();
            // A null filter throws. An empty filter leaves out the IAB marked Papierkorb, and
            // Papierkorb true includes it, giving 2.
            Assert.Throws<Exception>(() => projekt.GetIABVerwaltung(null));
            IInvestitionsabzugsbetragVerwaltung ohne = projekt.GetIABVerwaltung(new IABFilter());
            Assert.Equal(1u, ohne.GetAnzahlIABs());
            // Equal filters return the very same manager object.
            Assert.Same(ohne, projekt.GetIABVerwaltung(new IABFilter()));
            Assert.Equal(2u, projekt.GetIABVerwaltung(new IABFilter { Papierkorb = true }).GetAnzahlIABs());

            // GetIAB takes an index from zero over the filtered entries, so index 1 is past the
            // only one.
            IInvestitionsabzugsbetrag iab = ohne.GetIAB(0);
            Assert.Null(ohne.GetIAB(1));
            Assert.Equal(1u, iab.GetAnschaffungen().Single().IABId);
            IInvestitionsabzugsbetragBeleg beleg = iab.GetBelege().Single();
            // Begin must be followed by Commit or Abort: a second BeginUpdate while one is open,
            // or a Commit or Abort without one, returns nonzero.
            Assert.Equal(0, beleg.BeginUpdate());
            Assert.NotEqual(0, beleg.BeginUpdate());
            Assert.Equal(0, beleg.CommitUpdate());
            Assert.NotEqual(0, beleg.CommitUpdate());
            Assert.Equal(0, beleg.BeginUpdate());
            Assert.Equal(0, beleg.AbortUpdate());
            Assert.NotEqual(0, beleg.AbortUpdate());
        }

        [Fact]
        public unsafe void Reports()
        {
            // Raw pointers from Zeiger: the Anl element as the project, and at index 2 the third
            // Wirtschaftsjahr, the only one with an Auswertung.
            TAnlProjectImp* projekt = OffeneDaten.Zeiger<TAnlProjectImp>("Anl");
            ANL.TAnlWj* wj = OffeneDaten.Zeiger<ANL.TAnlWj>("Wirtschaftsjahr", 2);
            IAnlAfAVorschau vorschau = new AnlAfAVorschau(projekt, wj, new AuswertungsParameter { Gliederung = PositionsArt.BilanzPosition });
            // With BilanzPosition grouping, the root has one child, the Zeile with Art 1, and the
            // asset row sits under it.
            IAuswPositionBilanzPosition bilanz = Assert.IsAssignableFrom<IAuswPositionBilanzPosition>(vorschau.WurzelPosition.Unterpositionen.Single());
            Assert.Equal(440UL, bilanz.Nummer);
            Assert.Equal("Technische Anlagen und Maschinen", bilanz.Bezeichnung);
            Assert.Equal("de-gaap-ci:bs.ass.fixAss.tan.machinery", bilanz.XBRLTaxonomie);
            IAuswPositionWirtschaftsgut bagger = Assert.IsAssignableFrom<IAuswPositionWirtschaftsgut>(bilanz.Unterpositionen.Single());
            // The expected rate of 12.5 equals 100 divided by the useful life of 8.
            Assert.Equal(new object[] { 100UL, "Bagger", (AfAArt)2, new DateTime(2022, 3, 15), 8, 12.5 },
                new object[] { bagger.Nummer, bagger.Bezeichnung, bagger.AbschreibungsArt, bagger.AnschaffungsDatum, bagger.NutzungsDauer, bagger.AfASatz });
            // Disposes the first report before the second one is built over the same pointers.
            vorschau.Dispose();

            // Anlageverzeichnis grouping picks the Zeile with Art 3 and takes its KontoAnlage as
            // the number.
            IAnlAuswertung verzeichnis = new AnlAfAVorschau(projekt, wj, new AuswertungsParameter { Gliederung = PositionsArt.Anlageverzeichnis });
            IAuswPosition position = verzeichnis.WurzelPosition.Unterpositionen.Single();
            Assert.Equal(PositionsArt.Anlageverzeichnis, position.PosArt);
            Assert.Equal(4400UL, position.Nummer);

            // Sonderposten are read from asset 100 of the open year.
            ISonderPosten sonderposten = m_Anl.Jahr(2024).WirtschaftsgutVerwaltung.Cast<IWirtschaftsgut>().First().SonderPosten.Single();
            Assert.Equal(5UL, sonderposten.Nummer);
            Assert.Equal(SonderPostenArt.Zuschuss, sonderposten.Art);
        }
    }
}
