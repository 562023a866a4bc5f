/*
 * Extension helpers that walk the given sequence once in its own order and call the action, or
 * Add, for each item, so AddRange raises one Add notification per item.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Client.Modules.Components.Extessions
{
    /// <summary>ForEach over any sequence, AddRange for the bound lists.</summary>
    public static class CollectionExtessions
    {
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
                action(item);
        }

        /// <summary>
        /// The collection and the items must be different objects, since adding while enumerating
        /// the same ObservableCollection throws.
        /// </summary>
        public static void AddRange<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
                collection.Add(item);
        }
    }
}
