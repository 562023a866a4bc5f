using System.Collections.Generic;

namespace Client.Modules.Components.ItemsProvider
{
    /// <summary>The rows of a long list, read a range at a time.</summary>
    public interface IItemsProvider<T>
    {
        int FetchCount();

        IList<T> FetchRange(int startIndex, int count);
    }
}
