using System.Collections.Generic;

namespace STSdb4.Database
{
    /// <summary>A table of records kept in key order.</summary>
    public interface ITable<TKey, TRecord> : IEnumerable<KeyValuePair<TKey, TRecord>>
    {
        TRecord this[TKey key] { get; set; }
        void Replace(TKey key, TRecord record);
        void InsertOrIgnore(TKey key, TRecord record);
        void Delete(TKey key);
        void Delete(TKey fromKey, TKey toKey);
        bool Exists(TKey key);
        void Clear();
        IEnumerable<KeyValuePair<TKey, TRecord>> Forward(TKey from, bool hasFrom, TKey to, bool hasTo);
        long Count();
    }
}
