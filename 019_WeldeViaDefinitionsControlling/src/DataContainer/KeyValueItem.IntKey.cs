/*
 * Pairs an integer key with a display value, the name of the field it belongs to and an optional
 * description, all read-only after construction; converting an item to text yields its value.
 */
namespace WeldeVia.Definitions.Controlling.DataContainer
{
    public class KeyValueItem
    {
        #region Properties
        public int Key { get; }
        public string Value { get; }
        public string FieldName { get; }
        /// <summary>
        /// Empty by default, so items built with the three-argument constructor have a non-null
        /// description.
        /// </summary>
        public string Description { get; } = string.Empty;

        #endregion
        #region Constructor
        public KeyValueItem(int key, string value, string fieldName)
        {
            Key = key;
            Value = value;
            FieldName = fieldName;
        }

        /// <summary>
        /// Runs the three-argument constructor first, then replaces the empty default description.
        /// </summary>
        public KeyValueItem(int key, string value, string description, string fieldName) : this(key, value, fieldName)
        {
            Description = description;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Need for datagrid binding
        /// </summary>
        public override string ToString()
        {
            return Value;
        }

        #endregion

    }
}
