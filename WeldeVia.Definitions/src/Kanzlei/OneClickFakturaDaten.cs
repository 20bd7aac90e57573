/*
 * Holds billing data for purchases made in the program, nested per client. Each MandantDaten
 * carries items per service period, and each item carries the single app entries with price,
 * billing date and visibility. Every list property starts as an empty list, so a new object can be
 * filled without null checks. The protocol and trace classes record the error text and trace
 * output of a billing run.
 */
using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions
{
    /// <summary>Abrechnungsdaten der im Programm gekauften Leistungen (OneClick), je Mandant.</summary>
    public class OneClickFakturaDaten
    {
        public class MandantDaten
        {
            public int KanzleiId { get; set; }
            public int MandantId { get; set; }
            public List<FakturaItem> FakturaItems { get; set; } = new List<FakturaItem>();
        }

        public class FakturaItem
        {
            /// <summary>Leistungszeitraum (jjjjmm).</summary>
            public int FlZeitraum { get; set; }
            public int GGWBerechnungsCode { get; set; }
            public List<AppFakturaItem> EinzelPosten { get; set; } = new List<AppFakturaItem>();
        }

        public class AppFakturaItem
        {
            /// <summary>
            /// ShowEntry is the zero value, so an entry whose HideEntry is never set is shown with
            /// its billing address.
            /// </summary>
            public enum HideOptions { ShowEntry, ShowEntryWithoutBillingAddress, HideEntry }

            public HideOptions HideEntry { get; set; }
            public string InternalAppName { get; set; }
            public string OfficialAppName { get; set; }
            public string Hinweis { get; set; }
            /// <summary>
            /// decimal keeps prices exact when entries are summed.
            /// </summary>
            public decimal Preis { get; set; }
            public DateTime AbrechnungsDatum { get; set; }
        }
    }

    /// <summary>Protokoll eines OneClick-Fakturalaufs.</summary>
    public class OneClickFakturaProtocol
    {
        /// <summary>
        /// Starts as an empty string rather than null, so callers can test or append to it
        /// directly.
        /// </summary>
        public string ErrorMessage { get; set; } = "";
    }

    /// <summary>Ablaufverfolgung eines OneClick-Fakturalaufs.</summary>
    public class OneClickFakturaTrace
    {
        /// <summary>
        /// Virtual, so a subclass can send the text elsewhere. The base version writes it to
        /// System.Diagnostics.Trace under the category OneClickFaktura.
        /// </summary>
        public virtual void Write(string text) => System.Diagnostics.Trace.WriteLine(text, "OneClickFaktura");
    }
}
