namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// According to its comment, GetSteuerUStVSt is never empty: with no stored rates it returns
    /// one entry with 0.0. GetBasisZeilenAbhaenigkeit overwrites its `ref` argument with the base
    /// line number.
    /// </summary>
    public interface IKostenart : IZeile
    {
        Detailplanung Detailplanung
        {
            get;
        }

        /// <summary>
        /// Keine (0) means the line does not count toward liquidity.
        /// </summary>
        Liquiditaetswirksamkeit Liquiditaetswirksamkeit
        {
            get;
        }

        /// <summary>
        /// Liest alle gepflegten UStVSt Steuersätze aus der Datenbank und erstellt eine Liste.
        /// Dabei eine bestehende Liste gelöscht.
        /// Ist keine UStVSt Steuersätze vorhanden, wird eine einzige Position
        /// mit dem Buchwert 0,0 erstellt und als Wert zurückgegeben.
        /// </summary>
        /// <returns></returns>
        Steuersaetze GetSteuerUStVSt();

        /// <summary>
        /// Gibt die Zahlweise zurück
        /// </summary>
        /// <param name="planIndex"></param>
        /// <returns></returns>
        Zahlweise GetZahlweise(int planIndex);

        /// <summary>
        /// Gibt die Nummer der Basis Zeile, sowie die Abhängigkeit der Zeile
        /// </summary>
        /// <param name="zeile"></param>
        /// <returns></returns>
        ZeilenAbhaengigkeit GetBasisZeilenAbhaenigkeit(ref int zeile);
    }
}
