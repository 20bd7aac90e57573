/*
 * Reads a firm's payroll data through the inherited WeldeVia connection and turns it into contract
 * types: a mapped LohnFirma, valid Konfessionen, Lohnart texts, Kostenstellen and Kostentraeger,
 * and GehaltsModelle. Every public method follows the same steps under one static lock. It creates
 * the connection and returns null if no BOLibrary is available, then locks the connection and runs
 * a private helper or inline code against the BOLibrary. Nested finally blocks then unlock the
 * connection and dispose its embedded part. The helpers share one lookup chain: IMandant, then
 * global Lohn project data that is present, not abstract and an ILohnGlobal, then the ILohnFirma
 * for the client number. A broken link before the firm gives null, while a missing ILohnFirma
 * gives a different result depending on the method.
 */
namespace Common.Business.Lohn.Data.Provider.WeldeVia
{
    using Common.Business.Lohn.Data.Contract;
    using Common.Business.Lohn.Data.Provider.Contract;
    using Common.Business.Lohn.Mapper.Factory;
    using global::WeldeVia.Definitions;
    using global::WeldeVia.Definitions.Lohn;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Reads a client company's payroll data through the WeldeVia connection inherited from the
    /// base class. One static lock serialises every public call across all instances, because each
    /// call creates the connection, uses it and then disposes its embedded part.
    /// </summary>
    internal class LohnFirmaLohnWeldeViaDataProvider : WeldeViaDataProvider, ILohnFirmaLohnWeldeViaDataProvider
    {
        private static object _LockObject = new object();
        /// <summary>
        /// Passed as the second argument of GetMandant in every private helper; GetGehaltsModelle
        /// passes the literal false, which is the same value.
        /// </summary>
        private const bool IsKanzlei = false;
        /// <summary>
        /// Passed as the year argument of GetGlobalProjectData in the private helpers;
        /// GetGehaltsModelle passes the literal 0, which is the same value.
        /// </summary>
        private const int Veranlagungsjahr = 0;
        /// <summary>
        /// Used only in Map, which hands it to the mapper factory; the constructor rejects null, so
        /// Map never passes null.
        /// </summary>
        private ILohnFirmaXsdDataProvider _firmaXsdDataProvider;

        internal LohnFirmaLohnWeldeViaDataProvider(string user, string password, bool detectConnectionType, ILohnFirmaXsdDataProvider firmaXsdDataProvider)
             : base(user, password, detectConnectionType)
        {
            if (firmaXsdDataProvider is null)
            {
                throw new ArgumentNullException(nameof(firmaXsdDataProvider));
            }

            this._firmaXsdDataProvider = firmaXsdDataProvider;
        }

        public LohnFirma FindFirma(uint mandantenNr, DateTime abrechnungsMonat, bool lazy = false)
        {
            lock (_LockObject)
            {
                // Create runs on every request. If it yields no BOLibrary, the method returns null
                // at once, without locking the connection.
                this.Connection.Create();

                if (this.Connection.BOLibrary == null)
                {
                    return null;
                }

                try
                {
                    // UnLock in the inner finally matches this Lock. DisposeEmbedded in the outer
                    // finally runs after UnLock, so the embedded part is released even when the
                    // helper or the mapper throws.
                    this.Connection.Lock();

                    try
                    {
                        // The lazy flag is passed through to Map, where it chooses MapLazy instead
                        // of Map on the mapper.
                        return this.FindFirma(this.Connection.BOLibrary, mandantenNr, abrechnungsMonat, lazy);
                    }
                    finally
                    {
                        this.Connection.UnLock();
                    }
                }
                finally
                {
                    this.Connection.DisposeEmbedded();
                }
            }
        }

        public List<string> GetValidKonfessionen(uint mandantenNr, DateTime datum)
        {
            // The empty list is replaced by the helper's result, so the caller gets null when the
            // mandant, the project data or the firm is missing.
            List<string> isValid = new List<string>();
            lock (_LockObject)
            {
                this.Connection.Create();

                if (this.Connection.BOLibrary == null)
                {
                    return null;
                }

                try
                {
                    this.Connection.Lock();

                    try
                    {
                        // The private overload does the lookup chain; the connection is already
                        // locked here.
                        isValid = this.GetValidKonfessionen(this.Connection.BOLibrary, mandantenNr, datum);

                    }
                    finally
                    {
                        this.Connection.UnLock();
                    }
                }
                finally
                {
                    this.Connection.DisposeEmbedded();
                }
            }

            return isValid;
        }

        public string GetLohnartenText(uint mandantenNr, DateTime datum, uint nummer, uint abwTextTyp)
        {
            // Replaced by the helper's result: null when the mandant or project data is missing,
            // and an empty string when the firm is missing.
            string text = string.Empty;
            lock (_LockObject)
            {
                this.Connection.Create();

                if (this.Connection.BOLibrary == null)
                {
                    return null;
                }

                try
                {
                    this.Connection.Lock();

                    try
                    {
                        text = this.GetLohnartenText(this.Connection.BOLibrary, mandantenNr, datum, nummer, abwTextTyp);
                    }
                    finally
                    {
                        this.Connection.UnLock();
                    }
                }
                finally
                {
                    this.Connection.DisposeEmbedded();
                }
            }

            return text;
        }

        public Kostenrechnung GetKostenrechnung(uint mandantenNr, DateTime abrechnungsMonat)
        {
            // Replaced by the helper's result, which is null when the firm has neither
            // Kostenstellen nor Kostentraeger.
            Kostenrechnung kostenrechnung = new Kostenrechnung();

            lock (_LockObject)
            {
                this.Connection.Create();

                if (this.Connection.BOLibrary == null)
                {
                    return null;
                }

                try
                {
                    this.Connection.Lock();

                    try
                    {
                        kostenrechnung = this.GetKostenrechnung(this.Connection.BOLibrary, mandantenNr);
                    }
                    finally
                    {
                        this.Connection.UnLock();
                    }
                }
                finally
                {
                    this.Connection.DisposeEmbedded();
                }
            }

            return kostenrechnung;
        }

        /// <summary>
        /// Reads salary model templates and their lines from the firm's key/value data. Entry #0 of
        /// a key holds the count, and entries #1 to #count hold the items. As in the other public
        /// methods, UnLock is in a finally block, so it also runs if something throws or
        /// returns early inside the using blocks.
        /// </summary>
        public ImportFile GetGehaltsModelle(uint mandantenNr)
        {
            // Returned as it is when no ILohnFirma is found, so the caller then gets an ImportFile
            // with no models added rather than null.
            ImportFile importFile = new ImportFile();

            lock (_LockObject)
            {
                this.Connection.Create();

                if (this.Connection.BOLibrary == null)
                {
                    return null;
                }

                try
                {
                    this.Connection.Lock();

                    try
                    {
                    // The same lookup chain as the private helpers, written inline with the
                    // literal values false and 0.
                    using (IMandant mandant = this.Connection.BOLibrary.GetMandant(mandantenNr, false))
                    {
                        if (mandant == null)
                        {
                            return null;
                        }

                        using (IGlobalProjectDataFactory dataFactory = this.Connection.BOLibrary.GetGlobalProjectData(ProjektSachgebiet.Lohn, 0))
                        {
                            if (dataFactory == null)
                            {
                                return null;
                            }

                            if (dataFactory.IsAbstract)
                            {
                                return null;
                            }

                            ILohnGlobal dataFactLohn = dataFactory as ILohnGlobal;
                            if (dataFactLohn == null)
                            {
                                return null;
                            }

                            ILohnFirma lohnFirma = dataFactLohn.GetLohnFirma(mandantenNr);
                            if (lohnFirma != null)
                            {
                                int nummerAnzahlModelle = 0;

                                // Key #0 holds the model count. Convert.ToInt32 turns a null value
                                // into 0, so a missing count reads no models. A value that is not
                                // a number throws out of the method, after UnLock and
                                // DisposeEmbedded have run.
                                nummerAnzahlModelle = Convert.ToInt32(lohnFirma.GetDaten(string.Format("TemplateGehaltsmodellNr#{0}", 0)));

                                //Liste der Modelle erstellen
                                for (int index = 1; index <= nummerAnzahlModelle; index++)
                                {
                                    GehaltsModell modell = new GehaltsModell();
                                    bool isValid = true;

                                    // Example: with a count of 2, keys #1 and #2 are read. If Nr#2
                                    // is not a number, the catch clears isValid and only model 1
                                    // is added, so one bad entry skips only its own model and the
                                    // loop goes on.
                                    try
                                    {
                                        modell.id = Convert.ToInt32(lohnFirma.GetDaten(string.Format("TemplateGehaltsmodellNr#{0}", index)));
                                        modell.name = lohnFirma.GetDaten(string.Format("TemplateGehaltsmodellBez#{0}", index));
                                        modell.hinweis = lohnFirma.GetDaten(string.Format("TemplateGehaltsmodellHinweis#{0}", index));
                                    }
                                    catch (Exception)
                                    {
                                        isValid = false;
                                    }

                                    if (isValid)
                                    {
                                        importFile.gehaltmodelle.Add(modell);
                                    }
                                }

                                //modllzeilen erstellen
                                nummerAnzahlModelle = Convert.ToInt32(lohnFirma.GetDaten(string.Format("TemplateGehaltsmodellZeileNr#{0}", 0)));
                                // Lines are collected on their own and attached to models by
                                // ModellNummer once both loops are done.
                                List<GehaltsModellZeile> zeilen = new List<GehaltsModellZeile>();

                                // The line count comes from the separate key
                                // TemplateGehaltsmodellZeileNr#0 and treats null and non-numeric
                                // values the same way as the model count.
                                for (int index = 1; index <= nummerAnzahlModelle; index++)
                                {
                                    GehaltsModellZeile zeile = new GehaltsModellZeile();
                                    bool isValid = true;

                                    try
                                    {
                                        zeile.ModellNummer = Convert.ToInt32(lohnFirma.GetDaten(string.Format("TemplateGehaltsmodellZeileNr#{0}", index)));
                                        zeile.feld = Convert.ToInt32(lohnFirma.GetDaten(string.Format("TemplateGehaltsmodellZeileFeld#{0}", index)));

                                        zeile.anzeige = false;
                                        // Any stored number above 0 sets anzeige to true; 0, a
                                        // negative number or a missing value leaves it false.
                                        if (Convert.ToInt32(lohnFirma.GetDaten(string.Format("TemplateGehaltsmodellZeileAnzeigen#{0}", index))) > 0)
                                        {
                                            zeile.anzeige = true;

                                        }

                                        zeile.bezeichung = lohnFirma.GetDaten(string.Format("TemplateGehaltsmodellZeileBeschreibung#{0}", index));
                                        zeile.startmonat = Convert.ToInt32(lohnFirma.GetDaten(string.Format("TemplateGehaltsmodellZeileStartMonat#{0}", index)));

                                        // Only 1, 3, 6 and 12 set zyklus; for example, 3 gives
                                        // Zyklus.Quartal. Any other number leaves zyklus as a new
                                        // GehaltsModellZeile has it, and the line is still added.
                                        switch (Convert.ToInt32(lohnFirma.GetDaten(string.Format("TemplateGehaltsmodellZeileZyklus#{0}", index))))
                                        {
                                            case 1:
                                                zeile.zyklus = Zyklus.Monat;
                                                break;

                                            case 3:
                                                zeile.zyklus = Zyklus.Quartal;
                                                break;

                                            case 6:
                                                zeile.zyklus = Zyklus.Halbjahr;
                                                break;

                                            case 12:
                                                zeile.zyklus = Zyklus.Jahr;
                                                break;
                                        }

                                        zeile.lohnart = Convert.ToInt32(lohnFirma.GetDaten(string.Format("TemplateGehaltsmodellZeileLohnart#{0}", index)));
                                    }
                                    catch (Exception)
                                    {
                                        // A failure in any field drops the whole line, including
                                        // the fields that were already set.
                                        isValid = false;
                                    }

                                    if (isValid)
                                    {
                                        zeilen.Add(zeile);
                                    }
                                }

                                // einsammengung der gehaltsmodelle mit den zugehörigen modell-zeilen
                                foreach (GehaltsModell modell in importFile.gehaltmodelle)
                                {
                                    // Lines are matched to models by id. With models 5 and 7 and
                                    // lines for 5, 5 and 9, model 5 gets two lines, model 7 gets
                                    // none, and the line for 9 is attached nowhere. Models that
                                    // share an id each get the same line objects.
                                    modell.zeilen.AddRange(zeilen.Where(zeile => zeile.ModellNummer == modell.id));
                                }
                            }
                        }
                    }
                    }
                    finally
                    {
                        this.Connection.UnLock();
                    }
                }
                finally
                {
                    this.Connection.DisposeEmbedded();
                }
            }

            return importFile;
        }

        private LohnFirma FindFirma(IBOLibrary boLibrary, uint mandantenNr, DateTime abrechnungsMonat, bool lazy)
        {
            if (boLibrary == null)
            {
                return null;
            }

            using (IMandant mandant = boLibrary.GetMandant(mandantenNr, IsKanzlei))
            {
                if (mandant == null)
                {
                    return null;
                }

                // Each of the following checks ends the lookup with null; the using blocks dispose
                // the mandant and the project data on every return.
                using (IGlobalProjectDataFactory dataFactory = boLibrary.GetGlobalProjectData(ProjektSachgebiet.Lohn, Veranlagungsjahr))
                {
                    if (dataFactory == null)
                    {
                        return null;
                    }

                    if (dataFactory.IsAbstract)
                    {
                        return null;
                    }

                    ILohnGlobal dataFactLohn = dataFactory as ILohnGlobal;
                    if (dataFactLohn == null)
                    {
                        return null;
                    }

                    ILohnFirma lohnFirma = dataFactLohn.GetLohnFirma(mandantenNr);
                    // lohnFirma is not checked here, because Map returns null for a null firm.
                    return this.Map(mandant, lohnFirma, abrechnungsMonat, lazy);
                }
            }
        }

        private List<string> GetValidKonfessionen(IBOLibrary boLibrary, uint mandantenNr, DateTime datum)
        {
            if (boLibrary == null)
            {
                return null;
            }

            using (IMandant mandant = boLibrary.GetMandant(mandantenNr, IsKanzlei))
            {
                if (mandant == null)
                {
                    return null;
                }

                using (IGlobalProjectDataFactory dataFactory = boLibrary.GetGlobalProjectData(ProjektSachgebiet.Lohn, Veranlagungsjahr))
                {
                    if (dataFactory == null)
                    {
                        return null;
                    }

                    if (dataFactory.IsAbstract)
                    {
                        return null;
                    }

                    ILohnGlobal dataFactLohn = dataFactory as ILohnGlobal;
                    if (dataFactLohn == null)
                    {
                        return null;
                    }

                    ILohnFirma lohnFirma = dataFactLohn.GetLohnFirma(mandantenNr);

                    // A missing lohnFirma gives null, as in GetLohnartenText.
                    return lohnFirma?.GetKonfessionen(datum);
                }
            }
        }

        private string GetLohnartenText(IBOLibrary boLibrary, uint mandantenNr, DateTime datum, uint nummer, uint abwTextTyp)
        {
            if (boLibrary == null)
            {
                return null;
            }

            string bez = string.Empty;
            using (IMandant mandant = boLibrary.GetMandant(mandantenNr, IsKanzlei))
            {
                if (mandant == null)
                {
                    return null;
                }

                using (IGlobalProjectDataFactory dataFactory = boLibrary.GetGlobalProjectData(ProjektSachgebiet.Lohn, Veranlagungsjahr))
                {
                    if (dataFactory == null)
                    {
                        return null;
                    }

                    if (dataFactory.IsAbstract)
                    {
                        return null;
                    }

                    ILohnGlobal dataFactLohn = dataFactory as ILohnGlobal;
                    if (dataFactLohn == null)
                    {
                        return null;
                    }

                    ILohnFirma lohnFirma = dataFactLohn.GetLohnFirma(mandantenNr);

                    if (lohnFirma != null)
                    {
                        // GetLaText fills bez through its out parameter, and an empty or null
                        // result starts the fallback below.
                        ILohnartTexte lat = lohnFirma.GetLohnartTexte(datum, abwTextTyp);

                        lat.GetLaText(nummer, true, out bez);

                        //Durch falsches Abw-Text durch Charts kommt es dazu das im Personal die Bezeichnung ausgeblendet sind. Aus diesem Grund wird die Standard-Bezeichnung hier geholt
                        if (string.IsNullOrEmpty(bez))
                        {
                            // The fallback reads the Text field of the entry with this number from
                            // the firm's LA plan for the date. Each ?. turns a missing plan or
                            // entry into null instead of an exception.
                            bez = dataFactLohn.GetLaPlan(lohnFirma.GetLAPlan(datum))?.GetByNummer((int)nummer, datum)?.GetDaten("Text");
                        }
                    }

                    // When lohnFirma is null, bez keeps its starting value, so the caller gets an
                    // empty string rather than null.
                    return bez;
                }
            }
        }

        private Kostenrechnung GetKostenrechnung(IBOLibrary boLibrary, uint mandantenNr)
        {
            // Created before the checks, but returned only when at least one of the two
            // dictionaries has entries.
            Kostenrechnung kostenrechnung = new Kostenrechnung();

            if (boLibrary == null)
            {
                return null;
            }

            using (IMandant mandant = boLibrary.GetMandant(mandantenNr, IsKanzlei))
            {
                if (mandant == null)
                {
                    return null;
                }

                using (IGlobalProjectDataFactory dataFactory = boLibrary.GetGlobalProjectData(ProjektSachgebiet.Lohn, Veranlagungsjahr))
                {
                    if (dataFactory == null)
                    {
                        return null;
                    }

                    if (dataFactory.IsAbstract)
                    {
                        return null;
                    }

                    ILohnGlobal dataFactLohn = dataFactory as ILohnGlobal;
                    if (dataFactLohn == null)
                    {
                        return null;
                    }

                    ILohnFirma lohnFirma = dataFactLohn.GetLohnFirma(mandantenNr);
                    if (lohnFirma == null)
                    {
                        return null;
                    }

                    Dictionary<int, string> Kostenstellen = lohnFirma.GetKostenstellen();
                    Dictionary<int, string> Kostentraeger = lohnFirma.GetKostentraeger();

                    // Because both empty gives null, a non-null result always has at least one
                    // filled array.
                    if (Kostenstellen.Count == 0 && Kostentraeger.Count == 0)
                    {
                        return null;
                    }

                    // ToArray copies the pairs in the order the dictionary enumerates them, and
                    // that order sets the element order. For example, Kostenstellen {10:"A",
                    // 20:"B"} enumerated in that order gives Kostenstellen[0] with nummer 10 and
                    // bezeichnung "A".
                    var StellenArray = Kostenstellen.ToArray();
                    var TraegerArray = Kostentraeger.ToArray();

                    // An empty dictionary leaves its array as a new Kostenrechnung has it; only
                    // the non-empty side is filled.
                    if (Kostenstellen.Count > 0)
                    {
                        kostenrechnung.Kostenstellen = new Element[Kostenstellen.Count];
                        for (int erg = 0; erg < Kostenstellen.Count; ++erg)
                        {
                            kostenrechnung.Kostenstellen[erg] = new Element { bezeichnung = StellenArray[erg].Value, nummer = StellenArray[erg].Key };
                        }
                    }

                    if(Kostentraeger.Count > 0)
                    {
                        kostenrechnung.Kostentraeger = new Element[Kostentraeger.Count];
                        for (int erg = 0; erg < Kostentraeger.Count; ++erg)
                        {
                            kostenrechnung.Kostentraeger[erg] = new Element { bezeichnung = TraegerArray[erg].Value, nummer = TraegerArray[erg].Key };
                        }
                    }
                }
            }

            return kostenrechnung;
        }

        private LohnFirma Map(IMandant mandant, ILohnFirma firma, DateTime abrechnungsMonat, bool lazy)
        {
            if (mandant == null)
            {
                return null;
            }

            if (firma == null)
            {
                return null;
            }

            // The mapper receives the mandant, the firm, the billing month and the firm XSD
            // provider from the constructor. A null mapper gives null.
            var mapper = MapperFactory.CreateLohnToLohnFirmaMapper<LohnFirma>(mandant, firma, abrechnungsMonat, this._firmaXsdDataProvider);
            if (mapper == null)
            {
                return null;
            }

            // lazy true returns MapLazy, anything else returns Map. What each one fills in is
            // decided by the mapper, not by this class.
            if (lazy)
            {
                return mapper.MapLazy();
            }

            return mapper.Map();
        }
    }
}
