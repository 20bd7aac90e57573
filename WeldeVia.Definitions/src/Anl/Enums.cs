/*
 * Enumerations shared by the asset accounting contracts: position kinds, disposal and inventory
 * states, fiscal-year status, booking and movement types, special items, cost circles, asset
 * classes and shift usage.
 */
namespace WeldeVia.Definitions.Anl
{
    public enum PositionsArt
    {
        Unbekannt = 0,
        BilanzPosition = 1,
        Abschreibung = 2,
        Anlageverzeichnis = 3,
        Wirtschaftsgut = 4,
        /// <summary>
        /// POSART_WG is an alias with the same value, 4, as Wirtschaftsgut, so comparisons and
        /// switches treat the two as one value, and ToString on 4 may return either name.
        /// </summary>
        POSART_WG = Wirtschaftsgut
    }

    /// <summary>Abschreibungsart; die Wrapper setzen die Werte 0 bis 30 als Zahlen.</summary>
    public enum AfAArt { }

    public enum AfAAbgangEnum { aaNone, aaVoll, aaZeitanteilig }

    public enum InventurStatusEnum { INVENTUR_STATUS_KONFIGURATION, INVENTUR_STATUS_BEARBEITUNG }

    public enum InventurEintragStatusEnum { EINTRAG_STATUS_AKTIV, EINTRAG_STATUS_GELÖSCHT }

    public enum StatusWj { Unwichtig, EinnahmenAusgabenrechnung, BuchhalterischeVorbereitung, Jahresabschlussrechnung }

    /// <summary>
    /// btNone is value 0 and therefore the default of BuchungTyp, which an unset field or filter
    /// holds.
    /// </summary>
    public enum BuchungTyp { btNone, btZugang, btAbgang, btVortrag, btFoerderung, btBetriebsPruefung }

    public enum BewegungStatus { bsNone, bsErfasst, bsVerbucht }

    public enum SonderPostenArt { Unbekannt, Zuschuss, Ruecklage6b, RuecklageErsatzbeschaffung }

    public enum SonderAfAArt { Keine, Paragraph7g, Paragraph7b }

    public enum KostKreis { Kostenstelle, Kostentraeger }

    public enum Gueterklasse { Unbekannt, Beweglich, Unbeweglich, Immateriell, Geringwertig }

    public enum WirtschaftsgutZugangsart { Unbekannt, Anschaffung, Herstellung, Einlage, UnentgeltlicherErwerb }

    public enum SchichtNutzungArt { Einschichtig, Zweischichtig, Dreischichtig }
}
