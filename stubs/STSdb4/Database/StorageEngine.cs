/*
 * Keeps every table in memory and on Commit rewrites the whole file as one JSON object of key and
 * record pairs, unlike STSdb4, which stores its tables in its own binary tree file.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using STSdb4.WaterfallTree;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace STSdb4.Database
{
    /// <summary>
    /// Reads the file once when opened; tables opened from it work on memory and Commit writes every
    /// table back to the file at once. What is not committed is lost when the engine is disposed.
    /// </summary>
    class StorageEngine : IStorageEngine
    {
        internal static readonly JsonSerializer Serializer = JsonSerializer.Create(new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
        });

        readonly string fileName;
        readonly object sync = new object();
        readonly Dictionary<string, JToken> stored = new Dictionary<string, JToken>();
        readonly Dictionary<string, ITableData> opened = new Dictionary<string, ITableData>();

        public StorageEngine(string fileName)
        {
            this.fileName = fileName;
            if (!File.Exists(fileName))
                return;
            try
            {
                var text = File.ReadAllText(fileName);
                if (text.Length > 0)
                    foreach (var table in JObject.Parse(text).Properties())
                        stored[table.Name] = table.Value;
            }
            catch (JsonException ex)
            {
                throw new STSDBException("The database file is damaged: " + fileName, ex);
            }
        }

        public ITable<TKey, TRecord> OpenXTable<TKey, TRecord>(string name)
        {
            lock (sync)
            {
                if (opened.TryGetValue(name, out var data))
                {
                    if (data is Table<TKey, TRecord> same)
                        return same;
                    throw new STSDBMessageException($"Table {name} is open with other types.");
                }
                var table = new Table<TKey, TRecord>();
                if (stored.TryGetValue(name, out var rows))
                {
                    try
                    {
                        foreach (JArray row in rows)
                            table.Replace(row[0].ToObject<TKey>(Serializer), row[1].ToObject<TRecord>(Serializer));
                    }
                    catch (Exception ex) when (ex is JsonException || ex is InvalidCastException || ex is ArgumentException)
                    {
                        throw new STSDBMessageException($"Table {name} doesn't hold {typeof(TKey).Name} keys and {typeof(TRecord).Name} records.", ex);
                    }
                }
                opened[name] = table;
                return table;
            }
        }

        public bool Exists(string name)
        {
            lock (sync)
                return opened.ContainsKey(name) || stored.ContainsKey(name);
        }

        public void Delete(string name)
        {
            lock (sync)
            {
                opened.Remove(name);
                stored.Remove(name);
            }
        }

        public void Commit()
        {
            lock (sync)
            {
                foreach (var table in opened)
                    stored[table.Key] = table.Value.ToJson();
                var root = new JObject();
                foreach (var table in stored)
                    root[table.Key] = table.Value;
                var dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
                if (!string.IsNullOrEmpty(dir))
                    Directory.CreateDirectory(dir);
                var tmp = fileName + ".tmp";
                File.WriteAllText(tmp, root.ToString(Formatting.None));
                if (File.Exists(fileName))
                    File.Delete(fileName);
                File.Move(tmp, fileName);
            }
        }

        public IEnumerator<IDescriptor> GetEnumerator()
        {
            lock (sync)
                return opened.Keys.Union(stored.Keys).Select(n => (IDescriptor)new Descriptor(n)).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose()
        {
            lock (sync)
                opened.Clear();
        }

        class Descriptor : IDescriptor
        {
            public Descriptor(string name) { Name = name; }
            public string Name { get; }
        }
    }
}
