namespace Dorrinex.Business.Anl.FibuAnbindung
{
    public static class AnlEnums
    {
        /// <summary>Bewegungsart einer Kontenzuordnung (native Nummer).</summary>
        public enum Bewegung { }

        /// <summary>Status einer Kontenzuordnung (native Nummer).</summary>
        public enum ZuordnungsStatus { }
    }

    /// <summary>
    /// Zuordnung einer Anlagenbewegung zu den Fibu-Konten.
    /// </summary>
    public abstract class AnlFibuZuordnung
    {
        public abstract double ZuordnungReferenz { get; }
        public abstract AnlEnums.Bewegung Bewegung { get; }
        public abstract double KontoReferenz { get; }
        public abstract double GegenKontoReferenz { get; }
        public abstract AnlEnums.ZuordnungsStatus ZuordnungsStatus { get; }
        public abstract bool StandardZuordnung { get; set; }
        public abstract bool IsInUpdate { get; }
        public bool IsLocked { get; set; }
        public abstract void Dispose();
    }
}
