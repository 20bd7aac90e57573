using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// Maps an account number range Von to Bis for one integration. The default constructors
    /// include debit, credit and opening balance.
    /// </summary>
    public class Kontenzuordnung
    {
        Int64          _von = 0;
        Int64          _bis = 0;

        Boolean _mitUnterkonten = false;
        String _integration = String.Empty;

        Boolean _soll = true;
        Boolean _haben = true;
        Boolean _anfangsbestand = true;
        String _unterKonten = String.Empty;

        public Kontenzuordnung()
        {
        }

        public Kontenzuordnung(String integration, Int64 von, Int64 bis)
        {
            this._integration = integration;
            this._von = von;
            this._bis = bis;
        }

        public Kontenzuordnung(String integration, Int64 von, Int64 bis, Boolean soll, Boolean haben, Boolean angangsbestand, Boolean mitUnterkonten, String unterkontenliste)
        {
            this._integration = integration;
            this._von = von;
            this._bis = bis;
            this._soll = soll;
            this._haben = haben;
            this._anfangsbestand = angangsbestand;
            this._mitUnterkonten = mitUnterkonten;
            this._unterKonten = unterkontenliste;
        }

        /// <summary>
        /// Soll Bewegungen
        /// </summary>
        public Boolean Soll { get { return this._soll; } }
        /// <summary>
        /// Haben Bewegungen
        /// </summary>
        public Boolean Haben { get { return this._haben; } }
        /// <summary>
        /// Anfangsbestand
        /// </summary>
        public Boolean Anfangsbestand { get { return this._anfangsbestand; } }
        /// <summary>
        /// mit Unterkonten
        /// </summary>
        public Boolean MitUnterkonten { get { return this._mitUnterkonten; } }
        /// <summary>
        /// Unterkonten für „MITUNTER“-Konten
        /// </summary>
        public String UnterKonten { get { return this._unterKonten; } }

        public String Integration { get { return this._integration; } }
        public Int64 Von { get { return this._von; } }
        public Int64 Bis { get { return this._bis; } }
    }

    /// <summary>
    /// All account ranges assigned to one cost type number. The number is fixed at construction.
    /// </summary>
    public class Kontenzuordnungen : List<Kontenzuordnung>
    {
        readonly Int32 _kostenart;
        public Int32 KostenartNr { get { return this._kostenart; } }
        public Kontenzuordnungen(Int32 kostenart)
        {
            this._kostenart = kostenart;
        }
    }
}
