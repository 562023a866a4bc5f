using Newtonsoft.Json.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace STSdb4.Database
{
    interface ITableData
    {
        JToken ToJson();
    }

    /// <summary>Rows in key order; every member takes the table's lock, so parallel writers are safe.</summary>
    class Table<TKey, TRecord> : ITable<TKey, TRecord>, ITableData
    {
        /// <summary>
        /// Every row sits in one in-memory SortedDictionary, and Range scans all rows to find a key
        /// range, where STSdb4 reads a tree kept in its file.
        /// </summary>
        readonly SortedDictionary<TKey, TRecord> rows = new SortedDictionary<TKey, TRecord>(Comparer<TKey>.Default);

        public TRecord this[TKey key]
        {
            get { lock (rows) return rows[key]; }
            set { lock (rows) rows[key] = value; }
        }

        public void Replace(TKey key, TRecord record) { lock (rows) rows[key] = record; }

        public void InsertOrIgnore(TKey key, TRecord record)
        {
            lock (rows)
                if (!rows.ContainsKey(key))
                    rows.Add(key, record);
        }

        public void Delete(TKey key) { lock (rows) rows.Remove(key); }

        public void Delete(TKey fromKey, TKey toKey)
        {
            lock (rows)
                foreach (var key in Range(fromKey, true, toKey, true).Select(r => r.Key).ToList())
                    rows.Remove(key);
        }

        public bool Exists(TKey key) { lock (rows) return rows.ContainsKey(key); }

        public void Clear() { lock (rows) rows.Clear(); }

        public IEnumerable<KeyValuePair<TKey, TRecord>> Forward(TKey from, bool hasFrom, TKey to, bool hasTo)
        {
            lock (rows)
                return Range(from, hasFrom, to, hasTo).ToList();
        }

        IEnumerable<KeyValuePair<TKey, TRecord>> Range(TKey from, bool hasFrom, TKey to, bool hasTo)
        {
            var comparer = rows.Comparer;
            return rows.Where(r => (!hasFrom || comparer.Compare(r.Key, from) >= 0) && (!hasTo || comparer.Compare(r.Key, to) <= 0));
        }

        public long Count() { lock (rows) return rows.Count; }

        public IEnumerator<KeyValuePair<TKey, TRecord>> GetEnumerator()
        {
            lock (rows)
                return rows.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public JToken ToJson()
        {
            lock (rows)
                return new JArray(rows.Select(r => new JArray(
                    r.Key == null ? JValue.CreateNull() : JToken.FromObject(r.Key, StorageEngine.Serializer),
                    r.Value == null ? JValue.CreateNull() : JToken.FromObject(r.Value, StorageEngine.Serializer))));
        }
    }
}
