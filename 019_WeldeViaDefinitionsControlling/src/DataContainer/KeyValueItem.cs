/*
 * Pairs a key with a display text and the name of the field it belongs to. ToString returns Value,
 * so list controls show the text rather than the key. Description stays empty unless the
 * four-argument constructor sets it, and every property is read-only after construction.
 */
namespace WeldeVia.Definitions.Controlling.DataContainer
{
    public class KeyValueItem<TKey>
    {
        public KeyValueItem(TKey key, string value, string fieldName)
        {
            Key = key;
            Value = value;
            FieldName = fieldName;
        }

        public KeyValueItem(TKey key, string value, string description, string fieldName)
            : this(key, value, fieldName)
        {
            Description = description;
        }

        public TKey Key { get; }

        public string Value { get; }

        public string Description { get; } = string.Empty;

        public string FieldName { get; }

        public override string ToString()
        {
            return Value;
        }
    }
}
