using System.Collections.Generic;

namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// The list can only be read through this property, so callers change its contents, not the
    /// list itself.
    /// </summary>
    public interface IAuswertungsZeile
    {
        /// <summary>
        /// Liste von Werten der Zeile je Plan
        /// </summary>
        List<EinzelWert> Werte
        {
            get;
        }
    }
}
