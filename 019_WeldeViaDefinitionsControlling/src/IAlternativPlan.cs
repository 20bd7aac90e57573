using System;

namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// Nummer and Index are separate values. According to its own comment, BasisPlan refers to the
    /// index and uses 0 for the original plan.
    /// </summary>
    public interface IAlternativPlan
    {
        /// <summary>
        /// Gibt die Nummer des Alternativplanes an
        /// </summary>
        Int32 Nummer
        {
            get;
            set;
        }

        /// <summary>
        /// Gibt die Bezeichnung des Alternativplanes zurück
        /// </summary>
        String Bezeichnung
        {
            get;
            set;
        }

        /// <summary>
        /// Gibt die Kurzbezeichnung des Alternativplanes zurück.
        /// </summary>
        String KurzBezeichnung
        {
            get;
            set;
        }

        /// <summary>
        /// Gibt die Anzahl der Synchronisationen an
        /// </summary>
        Int32 Synchronisiert
        {
            get;
            set;
        }

        /// <summary>
        /// Gesperrt and DatumGesperrt are two separate settable values. Setting one does not change
        /// the other.
        /// </summary>
        bool Gesperrt
        {
            get;
            set;
        }

        DateTime DatumGesperrt
        {
            get;
            set;
        }

        /// <summary>
        /// Gibt die Index des Alternativplanes
        /// </summary>
        int Index
        {
            // BasisPlan counts plans in this index numbering, not by Nummer.
            get;
            set;
        }

        /// <summary>
        /// Gibt an, ob die Risiko Simulation Einstellungen an Alternativplan gespeichert sind
        /// </summary>
        bool IsRisikoSimulation
        {
            // Says only whether risk-simulation settings are stored on this plan.
            get;
            set;
        }

        /// <summary>
        /// Gibt Nummer des Basis (Wurzel) Planes 
        /// 0 für den originalen Plan 1 für den ersten Ap, 2 für den zweite Ap .... bzw. den Index des Planes
        /// </summary>
        int BasisPlan
        {
            get;
            set;
        }
    }
}
