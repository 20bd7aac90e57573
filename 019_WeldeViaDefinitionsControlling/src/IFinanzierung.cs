using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// All members are read-only. Betrag is Decimal, while the calculation methods return Double.
    /// </summary>
    public interface IFinanzierung
    {
        /// <summary>
        /// Gibt den Nummer der Finanzierung an
        /// </summary>
        UInt32 Nummer
        {
            get;
        }

        /// <summary>
        /// Gibt die Bezeichnung der Finanzierung zurück
        /// </summary>
        String Bezeichnung
        {
            get;
        }

        /// <summary>
        /// Gibt das Konto an
        /// </summary>
        UInt64 Konto
        {
            get;
        }

        /// <summary>
        /// Datum ab dem die Finanzierung gilt
        /// </summary>
        DateTime Start
        {
            // Start matches the `start` argument of IKostkreis.GetFinanzierungen.
            get;
        }

        /// <summary>
        /// Gibt den Betrag der Finanzierung an
        /// </summary>
        Decimal Betrag
        {
            get;
        }

        /// <summary>
        /// Gibt die Liste der Raten am Tilgungsplan an
        /// </summary>
        List<FinanzierungsRate> Tilgungsplan
        {
            // Each call may return a new list, so changes to it are not written back.
            get;
        }
    }
}
