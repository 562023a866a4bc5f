/*
 * The indexer is the only place rows are fetched: a read of a missing page marks it in loading,
 * runs FetchRange on a pool thread and returns null. The continuation goes back to the reader's
 * synchronization context, stores the page if the fetch completed, and raises IsLoading and a
 * Reset so the view reads again and now finds the rows. The pages and loading sets are shared
 * between readers and continuations and are guarded by locking pages. The count is fetched once
 * and kept, no page is ever dropped, and every mutating member throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

namespace Client.Modules.Components.ItemsProvider
{
    /// <summary>
    /// A long list that a virtualizing list view shows: only the pages of pageSize rows that the
    /// view reads are fetched from the provider, in the background; until a page is there its rows
    /// read as null, and the view is told to read again (a reset) when it comes, on the thread
    /// that read.
    /// </summary>
    public class AsyncVirtualizingCollection<T> : IList<T>, IList, INotifyCollectionChanged, INotifyPropertyChanged where T : class
    {
        readonly IItemsProvider<T> provider;
        readonly int pageSize;
        readonly Dictionary<int, IList<T>> pages = new Dictionary<int, IList<T>>();
        readonly HashSet<int> loading = new HashSet<int>();
        /// <summary>
        /// -1 marks the count as not fetched yet; any value of zero or more is kept for good.
        /// </summary>
        int count = -1;

        public AsyncVirtualizingCollection(IItemsProvider<T> provider, int pageSize)
        {
            this.provider = provider;
            this.pageSize = pageSize;
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Whether a page is being fetched.</summary>
        public bool IsLoading => loading.Count > 0;

        /// <summary>
        /// The first read calls FetchCount, so a provider count of 0 is cached and never asked
        /// again.
        /// </summary>
        public int Count => count < 0 ? count = provider.FetchCount() : count;

        public T this[int index]
        {
            get
            {
                // With pageSize 20, index 45 falls in page 2 at row 5, and a missing page is
                // fetched from row 40 for 20 rows.
                var page = index / pageSize;
                lock (pages)
                {
                    if (pages.TryGetValue(page, out var rows))
                        return rows[index % pageSize];
                    // A page already being fetched gives null without starting a second fetch.
                    if (!loading.Add(page))
                        return null;
                }
                RaisePropertyChanged(nameof(IsLoading));
                // Captured on the reading thread so the result is applied there; with no context
                // the continuation runs on a pool thread.
                var context = SynchronizationContext.Current;
                Task.Run(() => provider.FetchRange(page * pageSize, pageSize)).ContinueWith(task => Post(context, () =>
                {
                    lock (pages)
                    {
                        loading.Remove(page);
                        // A faulted or canceled fetch only leaves loading, so the page stays
                        // missing and the next read of it tries again.
                        if (task.Status == TaskStatus.RanToCompletion)
                            pages[page] = task.Result;
                    }
                    RaisePropertyChanged(nameof(IsLoading));
                    // Reset is raised even after a failed fetch, so the view reads again and
                    // starts the retry.
                    CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                }));
                return null;
            }
            set { throw new NotSupportedException(); }
        }

        object IList.this[int index]
        {
            get { return this[index]; }
            set { throw new NotSupportedException(); }
        }

        static void Post(SynchronizationContext context, Action action)
        {
            if (context == null)
                action();
            else
                context.Post(_ => action(), null);
        }

        void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Enumerating goes through the indexer, so it starts fetches for every missing page
            // and yields null for their rows; both CopyTo overloads do the same.
            for (var i = 0; i < Count; i++)
                yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>The place of a row among the pages fetched, else -1.</summary>
        public int IndexOf(T item)
        {
            // Only fetched pages are searched, so a row on a page not yet read gives -1.
            lock (pages)
            {
                foreach (var page in pages)
                {
                    var i = page.Value.IndexOf(item);
                    if (i >= 0)
                        return page.Key * pageSize + i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Any object that is not a T becomes null before the search.
        /// </summary>
        int IList.IndexOf(object value) => IndexOf(value as T);
        public bool Contains(T item) => IndexOf(item) >= 0;
        bool IList.Contains(object value) => Contains(value as T);

        public void CopyTo(T[] array, int arrayIndex)
        {
            foreach (var item in this)
                array[arrayIndex++] = item;
        }

        void ICollection.CopyTo(Array array, int index)
        {
            foreach (var item in this)
                array.SetValue(item, index++);
        }

        public bool IsReadOnly => true;
        bool IList.IsFixedSize => false;
        /// <summary>
        /// The same object the class locks on, so outside code that locks SyncRoot excludes the
        /// indexer and IndexOf.
        /// </summary>
        object ICollection.SyncRoot => pages;
        bool ICollection.IsSynchronized => false;

        public void Add(T item) => throw new NotSupportedException();
        int IList.Add(object value) => throw new NotSupportedException();
        public void Insert(int index, T item) => throw new NotSupportedException();
        void IList.Insert(int index, object value) => throw new NotSupportedException();
        public bool Remove(T item) => throw new NotSupportedException();
        void IList.Remove(object value) => throw new NotSupportedException();
        public void RemoveAt(int index) => throw new NotSupportedException();
        public void Clear() => throw new NotSupportedException();
    }
}
