/*
 * The calls on the items of the user's translation memory libraries, and the words left. Languages
 * go by their names.
 */
using Core.ClientService.Model;
using Core.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Core.ClientService.Client
{
    public partial class ClientProxy
    {
        /// <summary>
        /// A page (from 0) of the library's items whose source or target holds text, in the
        /// languages and the time asked (null: any), by their time (null: the newest first).
        /// </summary>
        public Task<PageResult<MemoryItem>> GetMemoryItemsAsync(ulong memoryLibId, string searchText, LanguageType? srcLanguageType, LanguageType? tgtLanguageType,
            DateTime? dateFrom, DateTime? dateTo, int pageIndex, int pageSize, bool? isCreateTimeAsc)
        {
            return ClientManager.Connection.CallAsync<PageResult<MemoryItem>>(nameof(GetMemoryItemsAsync), new
            {
                memoryLibId, searchText, srcLanguageType = srcLanguageType?.ToString(), tgtLanguageType = tgtLanguageType?.ToString(),
                dateFrom = dateFrom?.ToUniversalTime(), dateTo = dateTo?.ToUniversalTime(), pageIndex, pageSize, isCreateTimeAsc,
            });
        }

        public Task UpdateMemoryItemAsync(ulong memoryItemId, string srcContent, string tgtContent)
        {
            return ClientManager.Connection.CallAsync(nameof(UpdateMemoryItemAsync), new { memoryItemId, srcContent, tgtContent });
        }

        public Task DeleteMemoryItemsAsync(List<ulong> memoryItemIds)
        {
            return ClientManager.Connection.CallAsync(nameof(DeleteMemoryItemsAsync), new { memoryItemIds });
        }

        /// <summary>Puts the pairs of a file library's segments in the memory library (a pair with the same source gets the new target).</summary>
        public Task AddOrUpdateMemoryItemsAsync(ulong memoryLibId, ulong fileLibId, List<MemoryItemForAdd> items)
        {
            return ClientManager.Connection.CallAsync(nameof(AddOrUpdateMemoryItemsAsync), new { memoryLibId, fileLibId, items });
        }

        /// <summary>Puts a pair in the memory library (a pair with the same source and languages gets the new target).</summary>
        public Task AddOrUpdateMemoryItemAsync(ulong memoryLibId, LanguageType srcLanguageType, LanguageType tgtLanguageType, string srcContent, string tgtContent)
        {
            return ClientManager.Connection.CallAsync(nameof(AddOrUpdateMemoryItemAsync), new { memoryLibId, srcLanguageType = srcLanguageType.ToString(), tgtLanguageType = tgtLanguageType.ToString(), srcContent, tgtContent });
        }

        public Task<UserWord> GetRemainWordsAsync()
        {
            return ClientManager.Connection.CallAsync<UserWord>(nameof(GetRemainWordsAsync));
        }
    }
}
