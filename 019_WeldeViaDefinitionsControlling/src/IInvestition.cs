using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// All members are read-only. Ahk is Decimal, while the calculation methods return Double.
    /// </summary>
    public interface IInvestition
    {
        /// <summary>
        /// Gibt die Nummer der Investition an
        /// </summary>
        UInt32 Nummer
        {
            get;
        }

        /// <summary>
        /// Gibt die Bezeichnung der Investition zurück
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
        /// Datum ab dem die Investition gilt
        /// </summary>
        DateTime Start
        {
            // Start matches the `start` argument of IKostkreis.GetInvestitionen.
            get;
        }

        /// <summary>
        /// Gibt die Anschaffungs- und Herstellungskosten der Investition an
        /// </summary>
        Decimal Ahk
        {
            get;
        }

        /// <summary>
        /// Gibt die Liste der Abschreibungsraten an
        /// </summary>
        List<InvestitionsRate> Abschreibungen
        {
            // Each call may return a new list, so changes to it are not written back.
            get;
        }
    }
}
