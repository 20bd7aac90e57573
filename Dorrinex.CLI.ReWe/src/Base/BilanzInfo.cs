/*
 * Builds a client's balance sheet and its consolidation from native fiscal-year data. Initialize
 * resolves the client and year, then the subsidiaries and their years, and fills _listen once:
 * index 0 holds the positions at year end, 1 the opening balance, then one list per subsidiary in
 * the order of _toechter, and last the consolidation postings. All later queries only read these
 * lists. Position values come from account balances through Saldo and are summed up the parent
 * tree. Projects opened along the way are kept in _projekte and disposed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrinex.Business.Abschluss.Base;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;
using weldevia;
using IBilanzPosition = Dorrinex.Business.Abschluss.Base.IBilanzPosition;
using IBilanzInfo = Dorrinex.Business.Abschluss.Base.IBilanzInfo;
using Bereich = Dorrinex.Business.Abschluss.Base.Bereich;
using Konto = Dorrinex.Business.Abschluss.Base.Konto;

namespace Dorrinex.CLI.ReWe.Base
{
    /// <summary>
    /// Die Bilanz eines Mandanten (016, geladen über BilanzFactory) über weldevia.fibu: die
    /// Positionen des Wirtschaftsjahres (talrolio.BilanzInfo), ihre Werte aus den Salden ihrer
    /// Konten bis zur Periode, und die Konsolidierung mit den Tochtermandanten des Jahres.
    /// </summary>
    public class BilanzInfo : IBilanzInfo
    {
        /// <summary>
        /// Key under which the parent client's name is stored in the label dictionary.
        /// </summary>
        private const string Konzern = "Konzern";
        /// <summary>
        /// Every project GetWJ opens, kept so that Dispose can release it.
        /// </summary>
        private readonly List<IProject> _projekte = new List<IProject>();
        private BilanzConfiguration _config;
        private IMandant _mandant;
        private talrolio.Wirtschaftsjahr _wj;

        internal IMandant Mandant => _mandant;
        internal talrolio.Wirtschaftsjahr WJ => _wj;
        internal List<IBilanzPosition> Jahresende => _listen[0];
        /// <summary>
        /// Subsidiary number and share from the native year. _toechterWJ holds the resolved client
        /// and year at the same index, and either of those may be null.
        /// </summary>
        private List<KeyValuePair<uint, double>> _toechter;
        private List<KeyValuePair<IMandant, talrolio.Wirtschaftsjahr>> _toechterWJ;
        /// <summary>
        /// Lists per client in the fixed order set by Initialize; indexes 2 to Count-2 are the
        /// subsidiaries.
        /// </summary>
        private List<List<IBilanzPosition>> _listen;
        private Dictionary<string, string> _bezeichnungen;

        /// <summary>
        /// Der Mandant der Konfiguration, das Wirtschaftsjahr, in dem WJBeginn liegt (ohne Datum
        /// das aktuelle); false, wenn er keines hat.
        /// </summary>
        public virtual bool Initialize(BilanzConfiguration bilConfig)
        {
            _config = bilConfig;
            // A missing library or client gives a null _mandant; GetWJ then returns null and
            // Initialize returns false.
            _mandant = BOLibraryConnector.ReadLibrary()?.GetMandant((uint)bilConfig.Mandantennummer, false);
            _wj = GetWJ(_mandant, bilConfig.WJBeginn);
            if (_wj == null)
                return false;
            _toechter = NativeToechter(_wj);
            // Subsidiaries are looked up with the same WJBeginn as the parent, so each
            // subsidiary's year is the one containing that date.
            _toechterWJ = _toechter.Select(t =>
            {
                IMandant tochter = BOLibraryConnector.ReadLibrary().GetMandant(t.Key, false);
                return new KeyValuePair<IMandant, talrolio.Wirtschaftsjahr>(tochter, GetWJ(tochter, bilConfig.WJBeginn));
            }).ToList();
            int periode = bilConfig.Periode;
            int kreis = Konsolidierungsbuchungskreis(_wj);
            _listen = new List<List<IBilanzPosition>>();
            // The balance delegates capture periode and kreis, so every list uses the period of
            // this configuration; the second list asks only for opening balances.
            _listen.Add(Positionen(_wj, (wj, konto) => Saldo(wj, konto, periode, false, 0)));
            _listen.Add(Positionen(_wj, (wj, konto) => Saldo(wj, konto, periode, true, 0)));
            foreach (var tochter in _toechterWJ)
                _listen.Add(tochter.Value == null ? new List<IBilanzPosition>() : Positionen(tochter.Value, (wj, konto) => Saldo(wj, konto, periode, false, 0)));
            // Without a consolidation posting circle (kreis 0), every account in this list gets 0,
            // so its positions show 0.
            _listen.Add(Positionen(_wj, (wj, konto) => kreis == 0 ? 0 : Saldo(wj, konto, periode, false, kreis)));
            _bezeichnungen = new Dictionary<string, string>();
            _bezeichnungen[Konzern] = _mandant.Name;
            _bezeichnungen["Zwischensumme JE"] = "Jahresende";
            _bezeichnungen["AB Konzern"] = "Anfangsbestand";
            for (int i = 0; i < _toechterWJ.Count; i++)
                _bezeichnungen["Tochter " + (i + 1)] = _toechterWJ[i].Key?.Name ?? _toechter[i].Key.ToString();
            _bezeichnungen["Konsolidierung"] = "Konsolidierung";
            return true;
        }

        private talrolio.Wirtschaftsjahr GetWJ(IMandant mandant, DateTime datum)
        {
            // A null client, or one without a Fibu project, gives null.
            var projekt = mandant?.GetProject(ProjektSachgebiet.Fibu) as IFibuProject;
            if (projekt == null)
                return null;
            _projekte.Add(projekt);
            // DateTime.MinValue picks the current year; any other date asks Datencenter for the
            // year containing it.
            if (datum == DateTime.MinValue)
                return projekt.AktuellesWJ as talrolio.Wirtschaftsjahr;
            return Datencenter.GetWJ(projekt, datum) as talrolio.Wirtschaftsjahr;
        }

        internal static unsafe double Saldo(talrolio.Wirtschaftsjahr wj, ulong konto, int periode, bool nurAnfangsbestand, int buchungskreis) =>
            NativeBilanz.TFibuWJ_GetSaldo(wj.GetTFibuWJ(), konto, periode, nurAnfangsbestand, buchungskreis);

        private static unsafe List<KeyValuePair<uint, double>> NativeToechter(talrolio.Wirtschaftsjahr wj) => NativeBilanz.TFibuWJ_GetToechter(wj.GetTFibuWJ());

        private static unsafe int Konsolidierungsbuchungskreis(talrolio.Wirtschaftsjahr wj) => NativeBilanz.TFibuWJ_GetKonsolidierungsbuchungskreis(wj.GetTFibuWJ());

        private static unsafe int Konsolidierungskreis(talrolio.Wirtschaftsjahr wj) => NativeBilanz.TFibuWJ_GetKonsolidierungskreis(wj.GetTFibuWJ());

        /// <summary>
        /// Die Positionen des Jahres: eine Position mit Kontenbereichen hat die Summe der Salden
        /// ihrer Konten (Aktiva im Soll, Passiva und GuV im Haben positiv), eine ohne die Summe
        /// ihrer Unterpositionen, eine ohne beides ihren Wert aus dem Schema. Ohne Nullwerte
        /// fallen die Positionen ohne Wert weg.
        /// </summary>
        private unsafe List<IBilanzPosition> Positionen(talrolio.Wirtschaftsjahr wj, Func<talrolio.Wirtschaftsjahr, ulong, double> saldo)
        {
            TFibuWJ* p = wj.GetTFibuWJ();
            List<IKonto> konten = Datencenter.AlleKonten(wj).ToList();
            var positionen = new List<BilanzPosition>();
            // Positions are read with zero values included, so parent links and sums see every
            // position; zero filtering happens only at the end.
            using (var info = new talrolio.BilanzInfo(p, new BilanzInfoParameter { MitNullwert = true, Periode = _config.Periode }))
                foreach (WeldeVia.Definitions.Fibu.IBilanzPosition position in info.GetBilanzPositionenFiltered(info.GetDefaultAuswertungsart(), new BilanzPositionsFilter { MitNullwert = true }))
                {
                    uint nr = position.Position;
                    var bilPos = new BilanzPosition(nr, position.Bezeichnung, position.XBRLTaxonomie, position.Gliederung,
                        position.Bereich == WeldeVia.Definitions.Fibu.Bereich.GuV ? Bereich.GuV : Bereich.AktivaPassiva);
                    bilPos.Summe = NativeBilanz.Bilanzposition_GetText(p, nr, "Summe") == "1";
                    bilPos.PrintWert = NativeBilanz.Bilanzposition_GetText(p, nr, "Druck") == "1";
                    bilPos.IsFehlbetrag = NativeBilanz.Bilanzposition_GetText(p, nr, "Fehlbetrag") == "1";
                    // Prefixing 0 lets an empty text parse as 0, while "3" becomes "03" and parses
                    // as 3.
                    bilPos.GliederungsArt = (Gliederungsart)Convert.ToInt32("0" + NativeBilanz.Bilanzposition_GetText(p, nr, "Gliederungsart"));
                    string parent = NativeBilanz.Bilanzposition_GetText(p, nr, "Parent");
                    // An empty Parent text marks a top-level position.
                    bilPos.ParentNummer = parent.Length == 0 ? (long?)null : Convert.ToInt64(parent);
                    // Only Aktiva keep the sign of the balance; Passiva and GuV are negated, so a
                    // credit balance of -500 shows as 500.
                    int vorzeichen = position.Bereich == WeldeVia.Definitions.Fibu.Bereich.Aktiva ? 1 : -1;
                    foreach (double[] bereich in NativeBilanz.Bilanzposition_GetKonten(p, nr))
                    {
                        bilPos.KontenPaare.Add(new Kontenpaar { VonKonto = bereich[0], BisKonto = bereich[1] });
                        // Account ranges are inclusive at both ends, and an account that lies in
                        // two ranges is added twice.
                        foreach (IKonto konto in konten.Where(k => k.Nummer >= bereich[0] && k.Nummer <= bereich[1]))
                            bilPos.Konten.Add(new Konto((int)konto.Nummer, konto.Kurzbezeichnung, vorzeichen * saldo(wj, konto.Nummer)));
                    }
                    // With account ranges, the value is the sum of the account values, which is 0
                    // when no account falls in the ranges; without ranges, the schema value of the
                    // position is used.
                    bilPos.Wert = bilPos.KontenPaare.Count > 0 ? bilPos.Konten.Sum(k => k.Wert) : (double)position.Wert(0);
                    positionen.Add(bilPos);
                }
            // Positions without account ranges that have children take their value from the
            // children, replacing the schema value.
            foreach (BilanzPosition position in positionen.Where(b => b.KontenPaare.Count == 0 && positionen.Any(u => u.ParentNummer == b.Nummer)))
                position.Wert = Summe(positionen, position.Nummer);
            // Example: with MitNullWerten off, a parent with value 0 is dropped while its nonzero
            // children remain.
            return positionen.Where(b => _config.MitNullWerten || b.Wert != 0).Cast<IBilanzPosition>().ToList();
        }

        /// <summary>
        /// Recursive sum over the children. A child with account ranges, or with no children of its
        /// own, contributes its own value; any other child is summed from its children. Example:
        /// parent P with children A (accounts, 100) and B (no accounts, children C at 30 and D at
        /// 20) gives 100 + 50 = 150.
        /// </summary>
        private static double Summe(List<BilanzPosition> positionen, long nummer) =>
            positionen.Where(u => u.ParentNummer == nummer).Sum(u => u.KontenPaare.Count > 0 || !positionen.Any(x => x.ParentNummer == u.Nummer) ? u.Wert : Summe(positionen, u.Nummer));

        /// <summary>
        /// Je Mandant eine Liste: Jahresende und Anfangsbestand der Mutter, jede Tochter, die
        /// Konsolidierungsbuchungen der Mutter; ohne Töchter die Töchter leer. false ohne
        /// Tochtermandanten.
        /// </summary>
        public virtual bool GetKonsolidierung(bool bOhneToechter, ref List<List<IBilanzPosition>> listsPositionen, ref Dictionary<string, string> listMandantenbezeichnungen)
        {
            // Without subsidiaries, no consolidation is delivered and the ref arguments stay
            // untouched.
            if (_toechter.Count == 0)
                return false;
            // bOhneToechter empties only the subsidiary lists: with two subsidiaries, the five
            // lists keep indexes 0, 1 and 4, and 2 and 3 become empty. The outer list is new, but
            // the inner lists are shared with this object.
            listsPositionen = _listen.Select((l, i) => bOhneToechter && i >= 2 && i < _listen.Count - 1 ? new List<IBilanzPosition>() : l).ToList();
            // A copy, so the caller can change the labels without touching _bezeichnungen.
            listMandantenbezeichnungen = new Dictionary<string, string>(_bezeichnungen);
            return true;
        }

        /// <summary>Wert der Position (nach XBRL) im Konzern: Mutter zum Jahresende und alle Töchter.</summary>
        private double KonzernWert(string xbrl) =>
            _listen.Where((l, i) => i != 1 && i != _listen.Count - 1).Sum(l => Wert(l, xbrl));

        /// <summary>
        /// Sums the current-year value of every position carrying the tag; a tag absent from the
        /// list contributes 0.
        /// </summary>
        private static double Wert(List<IBilanzPosition> positionen, string xbrl) => positionen.Where(b => b.XBRL == xbrl).Sum(b => b.GetWerte(1)[0]);

        public virtual bool GetFehlbetrag(out double fehlbetrag)
        {
            double eigenkapital = KonzernWert("bs.eqLiab.equity");
            // Negative group equity becomes a positive shortfall: equity of -5000 gives 5000, and
            // any equity of 0 or more gives 0.
            fehlbetrag = eigenkapital < 0 ? -eigenkapital : 0;
            return true;
        }

        /// <summary>Das Eigenkapital der Töchter nach dem Anteil der Mutter.</summary>
        public virtual bool GetSummeEigenkapitalFromToechter(out double summeEigenkapital)
        {
            // Each subsidiary's equity is weighted by its share as a percentage, so equity of
            // 200000 at a share of 60 contributes 120000. The list index is 2 plus the
            // subsidiary's index.
            summeEigenkapital = _toechter.Select((t, i) => Wert(_listen[2 + i], "bs.eqLiab.equity") * t.Value / 100).Sum();
            return true;
        }

        public virtual bool GetSummeEigenkapital(out double summeEigenkapital)
        {
            summeEigenkapital = KonzernWert("bs.eqLiab.equity");
            return true;
        }

        public virtual bool GetSummeAktiva(out double summeAktiva)
        {
            summeAktiva = KonzernWert("bs.ass");
            return true;
        }

        public virtual bool GetBilanzGewinn(out double bilanzGewinn)
        {
            bilanzGewinn = KonzernWert("bs.eqLiab.equity.profitLoss");
            return true;
        }

        /// <summary>Die Mutter mit ihren Töchtern; ohne Töchter bleibt deren Liste null.</summary>
        public virtual bool GetKonsolidierungsMandanten(out Konsolidierungsmandant Konsolidierungsmandanten)
        {
            Konsolidierungsmandanten = new Konsolidierungsmandant { MandantNummer = _mandant.MandantNr, MandantBezeichnung = _mandant.Name };
            if (_toechter.Count > 0)
                Konsolidierungsmandanten.Tochtermandanten = _toechterWJ.Select((t, i) => new Konsolidierungsmandant { MandantNummer = _toechter[i].Key, MandantBezeichnung = t.Key?.Name ?? "" }).ToList();
            return true;
        }

        /// <summary>Die Mandanten des Verbunds (Mutter und Töchter), deren Jahr keinen Konsolidierungsauswertungskreis hat.</summary>
        public virtual bool IsKonsolidierungsAWKUndefined(ref List<string> listMandantenWithUndefinedAWKs)
        {
            // Entries are appended to the caller's list, and the result also counts entries that
            // were already in it.
            if (_toechter.Count == 0)
                return false;
            if (Konsolidierungskreis(_wj) == 0)
                listMandantenWithUndefinedAWKs.Add(_mandant.MandantNr + " " + _mandant.Name);
            // Subsidiaries whose client could not be resolved are skipped; a resolved one without
            // a year counts as undefined.
            foreach (var tochter in _toechterWJ.Where(t => t.Key != null && (t.Value == null || Konsolidierungskreis(t.Value) == 0)))
                listMandantenWithUndefinedAWKs.Add(tochter.Key.MandantNr + " " + tochter.Key.Name);
            return listMandantenWithUndefinedAWKs.Count > 0;
        }

        public virtual bool NoKonsolidierungsbuchungskreisAssigned()
        {
            return Konsolidierungsbuchungskreis(_wj) == 0;
        }

        public virtual bool HasBuchungskreisConflict()
        {
            return false;
        }

        public virtual bool GetBilanzPosition(long posNr, out IBilanzPosition bilPos)
        {
            // Position lookups search only the parent's year-end list.
            bilPos = _listen[0].FirstOrDefault(b => b.Nummer == posNr);
            return bilPos != null;
        }

        public virtual bool GetBilanzPosition(string xbrl, out IBilanzPosition bilPos)
        {
            bilPos = _listen[0].FirstOrDefault(b => b.XBRL == xbrl);
            return bilPos != null;
        }

        public virtual bool GetBilanz(BilanzConfiguration.Bereich bereich, ref List<IBilanzPosition> listPositionen)
        {
            // Any choice other than GuV returns the Aktiva and Passiva positions.
            listPositionen = _listen[0].Where(b => bereich == BilanzConfiguration.Bereich.GuV ? b.Gliederungsbereich == Bereich.GuV : b.Gliederungsbereich != Bereich.GuV).ToList();
            return true;
        }

        public virtual bool HasVorjahr(out bool hasVorjahr)
        {
            hasVorjahr = false;
            return true;
        }

        public virtual bool GetKontenAuflistung(long posNr, bool nurKonten, int anzahlJahre, out List<KontoAuflistungEintrag> konten)
        {
            IBilanzPosition position;
            konten = new List<KontoAuflistungEintrag>();
            if (!GetBilanzPosition(posNr, out position))
                return false;
            foreach (Konto konto in position.Konten)
                konten.Add(new KontoAuflistungEintrag { KontoNummer = konto.KontoNummer, Bezeichnung = konto.Bezeichnung, Saldo = new double[anzahlJahre].Select((w, i) => i == 0 ? konto.Wert : 0).ToArray() });
            return true;
        }

        public virtual bool GetGliederung(ref Dictionary<long, double> positionsWerte, out Dictionary<long, string> positionsGliederung)
        {
            // Position numbers not found in the year-end list map to an empty string;
            // positionsWerte itself is left unchanged.
            positionsGliederung = positionsWerte.Keys.ToDictionary(nr => nr, nr => _listen[0].FirstOrDefault(b => b.Nummer == nr)?.Gliederung ?? "");
            return true;
        }

        /// <summary>Den Suchdialog des Bilanzschemas hat nur die native Oberfläche.</summary>
        public virtual bool StartBilanzPositionSuchDlg(out IBilanzPosition bilPos)
        {
            bilPos = null;
            return false;
        }

        public void Dispose()
        {
            // Disposes every project opened by GetWJ, subsidiaries' projects included, and clears
            // the list so that a second Dispose does nothing.
            foreach (IProject projekt in _projekte)
                projekt.Dispose();
            _projekte.Clear();
        }
    }

    /// <summary>Eine Position der Bilanz eines Mandanten mit ihrem Wert und ihren Konten.</summary>
    public class BilanzPosition : IBilanzPosition
    {
        /// <summary>
        /// Set while positions are built and replaced by the child sum for parent positions; read
        /// through GetWerte.
        /// </summary>
        internal double Wert;

        internal BilanzPosition(long nummer, string bezeichnung, string xbrl, string gliederung, Bereich bereich)
        {
            Nummer = nummer;
            Bezeichnung = bezeichnung;
            XBRL = xbrl;
            Gliederung = gliederung;
            Gliederungsbereich = bereich;
        }

        public long Nummer { get; }
        public string XBRL { get; }
        public string XBRLDimension => "";
        public string Bezeichnung { get; }
        public bool Summe { get; internal set; }
        public string Gliederung { get; }
        public bool PrintWert { get; internal set; }
        public Gliederungsart GliederungsArt { get; internal set; }
        public List<Kontenpaar> KontenPaare { get; } = new List<Kontenpaar>();
        public Bereich Gliederungsbereich { get; }
        public List<Konto> Konten { get; } = new List<Konto>();
        public bool IsFehlbetrag { get; internal set; }
        public long? ParentNummer { get; internal set; }
        public string ErlaeuterungsText => "";

        /// <summary>Der Wert des Jahres vorn, die Vorjahre (nicht geladen) 0.</summary>
        public double[] GetWerte(int anzahlJahre)
        {
            // Always at least one entry: GetWerte(0) gives [Wert] and GetWerte(3) gives [Wert, 0,
            // 0].
            return new double[Math.Max(anzahlJahre, 1)].Select((w, i) => i == 0 ? Wert : 0).ToArray();
        }

        public void Dispose()
        {
        }
    }
}
