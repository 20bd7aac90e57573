/*
 * Holds one line entry as a mutable data object: a number, a label, a type string and independent
 * boolean flags for styling and display, with nothing here that checks or links the values.
 */
namespace WeldeVia.Definitions.Controlling.DataContainer
{
    public class ZeilenItem
    {
        public int Nummer { get; set; }
        public string Bezeichnung { get; set; }
        /// <summary>
        /// The type is free text, and nothing here restricts its values.
        /// </summary>
        public string Typ { get; set; }
        public bool IsBold { get; set; }
        public bool IsItalic { get; set; }
        public bool IsHigher { get; set; }
        public bool IsGrey { get; set; }
        public bool IsChangePage { get; set; }
        public bool IsEmptyLine { get; set; }
        public bool IsGraphic { get; set; }
        public bool IsNullValue { get; set; }
        public bool IsDecimal { get; set; }
        public bool IsQuantityAsAmount { get; set; }
        public bool IsCollapsed { get; set; }
    }
}
