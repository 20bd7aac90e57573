using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// Positions for GetKostkreisAt run below AnzahlKostkreise, and positions for GetWJAt run below
    /// AnzahlWJ. The project is IDisposable, and GetCashManagement and GetAlternativPlaene return
    /// new objects from it.
    /// </summary>
    public interface IControllingProject : IProject, IDisposable
    {
        /// <summary>
        /// Gibt die Anzahl der Kostenkreise die im Modell definiert sind an
        /// </summary>
        Int32 AnzahlKostkreise
        {
            get;
        }

        /// <summary>
        /// Gibt die Anzahl der Wirtschaftsjahre zurück die im Controlling-Modell eingetragen sind
        /// </summary>
        Int32 AnzahlWJ
        {
            get;
        }

        /// <summary>
        /// Prognosedatum
        /// </summary>
        DateTime Prognosedatum
        {
            // Prognosedatum can be set. Other members read it; this interface does not say which.
            get;
            set;
        }

        /// <summary>
        /// Gibt zurück ob die Lizenz Finanzmanager genutzt wird.
        /// </summary>
        Boolean IsFinanzManager
        {
            // IsFinanzManager, HasControllingLizenz and HasControllingProLizenz are read-only and
            // independent. Check the one the feature needs.
            get;
        }

        /// <summary>
        /// Rückgabe des Kostkreises
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        IKostkreis GetKostkreisAt(Int32 index);

        /// <summary>
        /// Rückgabe von einem Wirtschaftsjahr
        /// </summary>
        /// <returns></returns>
        IWirtschaftsjahr GetWJAt(Int32 pos);

        /// <summary>
        /// Holt Liste von den Alternativplaenen
        /// </summary>
        /// <returns></returns>
        List<IAlternativPlan> GetAlternativPlaene();

        /// <summary>
        /// Objekt für Aufgaben im Zusammenhang mit Cashmanagement
        /// </summary>
        /// <returns></returns>
        ICashManagement GetCashManagement();


        /// <summary>
        /// Lizenzzugehörigkeit des genannten Elements prüfen
        /// </summary>
        bool HasControllingLizenz
        {
            get;
        }

        /// <summary>
        /// Lizenzzugehörigkeit des genannten Elements prüfen Pro
        /// </summary>
        bool HasControllingProLizenz
        {
            get;
        }
        
    }
}
