using Client.Service.LocalService;
using System.Collections.Generic;
using System.Linq;

namespace Client.Modules.Components.ItemsProvider
{
    /// <summary>The segments of a file library, as the list of the window holds them.</summary>
    public class FileItemsProvider : IItemsProvider<MFModel>
    {
        readonly IList<MFModel> items;

        public FileItemsProvider(IList<MFModel> items)
        {
            this.items = items;
        }

        public int FetchCount()
        {
            return items.Count;
        }

        public IList<MFModel> FetchRange(int startIndex, int count)
        {
            return items.Skip(startIndex).Take(count).ToList();
        }
    }
}
