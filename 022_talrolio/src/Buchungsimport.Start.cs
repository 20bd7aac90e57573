namespace talrolio
{
    using System;

    public partial class Buchungsimport
    {
        /// <summary>
        /// Importiert die Datei in die Fibu des Mandanten; 0, wenn alle Buchungssätze übernommen
        /// wurden, sonst die Zahl der Fehler (-1 ohne Fibu oder Datei). Die Meldungen stehen in
        /// Fehlermeldungen, beim Abbruch die Zeile in AbbruchPosition.
        /// </summary>
        protected int StartImport(uint mandantNr, string importDateiName)
        {
            this.m_ProtokollMeldungen.Clear();
            DateTime datum = this.m_DefaultDatum == DateTime.MinValue ? DateTime.Today : this.m_DefaultDatum;
            int result = Module1.TBuchungsImport_Start(mandantNr, importDateiName, this.m_DefaultStapelname, datum,
                this.m_BeiFehlernAbbrechenDefault, this.m_ProtokollMeldungen, out this.m_AbbruchPosition);
            GC.KeepAlive(this);
            return result;
        }
    }
}
