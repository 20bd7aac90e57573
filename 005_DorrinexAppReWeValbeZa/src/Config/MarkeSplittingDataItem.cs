namespace Dorrinex.App.ReWe.ValbeZa.Config {
    /// <summary>
    /// One unit an account of a brand is split to (cost centre, sales channel, cost unit) and its
    /// share; the grid makes its columns from the properties in this order.
    /// </summary>
    public class MarkeSplittingDataItem {
        public string KSt { get; set; }
        public string AK { get; set; }
        public string KTr { get; set; }
        public double portion { get; set; }
    }
}
