using System;
using System.Collections.Generic;

namespace STSdb4.Database
{
    /// <summary>The tables of one file; enumerating it lists their descriptors.</summary>
    public interface IStorageEngine : IEnumerable<IDescriptor>, IDisposable
    {
        ITable<TKey, TRecord> OpenXTable<TKey, TRecord>(string name);
        bool Exists(string name);
        void Delete(string name);
        void Commit();
    }

    public interface IDescriptor
    {
        string Name { get; }
    }
}
