namespace talrolio
{
    /// <summary>
    /// Die Prüffälle der Abstimmung, wie 007 (Status der Buchhaltung) sie nennt, mit den Nummern der
    /// Prüfliste in ePruefIDTyp.cs (43 ist ptInvBuchungenVerarbeitet); die ohne Gegenstück dort folgen
    /// nach deren letzter Nummer (52).
    /// </summary>
    public enum ePruefIDTyp
    {
        ptBuchungsstapelAktualisiertJournalisiert = 22,
        ptUStVASendedatumerreicht = 41,
        ptBankkontoauszuegeVerarbeitet = 40,
        ptInvBuchungenVerarbeitet = 43,
        ptFibuOffenePostenAlteOP = 39,
        ptInvDuplicatSide = 45,
        ptDauerbuchungsstapelVerbucht = 32,
        ptAnlagenABSGebucht = 42,
        ptLohnBuchungsbelegErstellt = 52,
        ptBelegnummernAusVorgaengen,
        ptOhneBelegnummerImBelegarchiv,
        ptDubletteBelegnummerImBelegarchiv,
        ptInvRSPoolObjekte,
        ptInvOlIntVwgs,
        ptInvOlPrbuindex
    }
}
