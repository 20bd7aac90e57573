namespace talrolio
{
    /// <summary>
    /// Die Prüffälle der Abstimmung, wie 007 (Status der Buchhaltung) sie nennt.
    /// </summary>
    public enum ePruefIDTyp
    {
        ptBuchungsstapelAktualisiertJournalisiert,
        ptUStVASendedatumerreicht,
        ptBankkontoauszuegeVerarbeitet,
        ptInvBuchungenVerarbeitet,
        ptFibuOffenePostenAlteOP,
        ptInvDuplicatSide,
        ptDauerbuchungsstapelVerbucht,
        ptAnlagenABSGebucht,
        ptLohnBuchungsbelegErstellt,
        ptBelegnummernAusVorgaengen,
        ptOhneBelegnummerImBelegarchiv,
        ptDubletteBelegnummerImBelegarchiv,
        ptInvRSPoolObjekte,
        ptInvOlIntVwgs,
        ptInvOlPrbuindex
    }
}
