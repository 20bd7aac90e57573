namespace Dorrinex.App.ReWe.ValbeZa {
    /// <summary>
    /// One preset of the list; the grid makes its columns from the properties in this order.
    /// </summary>
    public class PresetDataItem {
        public PresetDataItem(string displayName, string key, string createdOn) {
            DisplayName = displayName;
            Key = key;
            CreatedOn = createdOn;
        }

        public string DisplayName { get; set; }
        /// <summary>"mandant\folder" of the preset.</summary>
        public string Key { get; set; }
        public string CreatedOn { get; set; }
    }
}
