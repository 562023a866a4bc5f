namespace Client.Common.Base
{
    /// <summary>A key and the text (or other value) shown for it, e.g. a choice of a list.</summary>
    public class KeyValueModel<TKey, TValue>
    {
        public KeyValueModel(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }

        public TKey Key { get; set; }
        public TValue Value { get; set; }
    }
}
