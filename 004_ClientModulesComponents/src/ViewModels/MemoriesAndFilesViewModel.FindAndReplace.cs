using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Modules.Components.Models;
using Client.Service.LocalService;
using Client.Service.StaticService;
using Prism.Interactivity.InteractionRequest;
using System.Collections.ObjectModel;
using System.Linq;

namespace Client.Modules.Components.ViewModels
{
    public partial class MemoriesAndFilesViewModel : ViewModelBase, IInteractionRequestAware
    {
        /// <summary>The items of the memory shown (none before one is).</summary>
        public ObservableCollection<MFModel> MainLists => MainListsMemory ?? new ObservableCollection<MFModel>();

        /// <summary>The colour of a file library's memory tags.</summary>
        public TagColorModel mf_select_Pinyin { get; } = new TagColorModel("#FF4A90E2");

        /// <summary>The colour of a file library's last tag.</summary>
        public TagColorModel mf_select_Search { get; } = new TagColorModel("#FFF5A623");

        /// <summary>
        /// The find and replace (FindAndReplaceViewModel) over the segments of the file shown, by
        /// the text it keeps in CacheService: find goes to the next segment whose target holds the
        /// text, replace puts the replacement in that segment's target, replace all in every
        /// target that holds it. A changed target (Target2) is kept when the segment is saved;
        /// clearing (the dialog cancelled, a new search) puts each target back.
        /// </summary>
        void InitFindAndReplaceAggs()
        {
            MessageReceiver.MessageReceive(this, "QueryFindVirtual", arg => FindNextFileItem());
            MessageReceiver.MessageReceive(this, "ReplaceVirtual", arg =>
            {
                var find = CacheService.Current.FindText;
                if (string.IsNullOrEmpty(find) || MainListsFile == null)
                    return;
                var index = findIndex;
                if (index < 0 || index >= MainListsFile.Count || !(MainListsFile[index].Target2 ?? "").Contains(find))
                    index = FindNextFileItem();
                if (index < 0)
                    return;
                MainListsFile[index].Target2 = MainListsFile[index].Target2.Replace(find, CacheService.Current.ReplaceText ?? "");
                FindNextFileItem();
            });
            MessageReceiver.MessageReceive(this, "ReplaceAllVirtual", arg =>
            {
                var find = CacheService.Current.FindText;
                if (string.IsNullOrEmpty(find) || MainListsFile == null)
                    return;
                foreach (var item in MainListsFile.Where(X => (X.Target2 ?? "").Contains(find)))
                    item.Target2 = item.Target2.Replace(find, CacheService.Current.ReplaceText ?? "");
            });
            MessageReceiver.MessageReceive(this, "ClearReplace", arg => ClearFileItemsReplace());
            MessageReceiver.MessageReceive(this, "Clear2Replace", arg => ClearFileItemsReplace());
        }

        /// <summary>The segment found last (-1: none yet).</summary>
        int findIndex = -1;

        /// <summary>The place of the next segment (after the one found last, round to the start) whose target holds the find text, shown; -1 when none does.</summary>
        int FindNextFileItem()
        {
            var find = CacheService.Current.FindText;
            if (string.IsNullOrEmpty(find) || MainListsFile == null || MainListsFile.Count == 0)
                return -1;
            for (var step = 1; step <= MainListsFile.Count; step++)
            {
                var index = (findIndex + step) % MainListsFile.Count;
                if ((MainListsFile[index].Target2 ?? "").Contains(find))
                {
                    FileItemIndex = findIndex = index;
                    MessageBase.Notify("ToFileLine", index.ToString());
                    return index;
                }
            }
            return -1;
        }

        void ClearFileItemsReplace()
        {
            findIndex = -1;
            if (MainListsFile != null)
                MainListsFile.ToList().ForEach(X => X.Target2 = X.Target);
        }
    }
}
