using System.Collections.Generic;

namespace Dorrinex.App.ReWe.ValbeZa.Config {
    /// <summary>An account of a brand and the units its amounts are split to.</summary>
    public class MarkeDataItem {
        public string Marke { get; set; }
        public string Konto { get; set; }
        public List<MarkeSplittingDataItem> Splittings { get; set; } = new List<MarkeSplittingDataItem>();
    }
}
