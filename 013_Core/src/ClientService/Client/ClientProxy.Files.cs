/*
 * The calls on the user's file library: the files translated, and their segments. The file types
 * and secret levels of a filter go by their names.
 */
using Core.ClientService.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Core.ClientService.Client
{
    public partial class ClientProxy
    {
        public Task<PageResult<FileLib>> GetFileLibsAsync(FileLibParam param)
        {
            return ClientManager.Connection.CallAsync<PageResult<FileLib>>(nameof(GetFileLibsAsync), new { param = JObject.FromObject(param, JsonSerializer.Create(new JsonSerializerSettings { Converters = { new StringEnumConverter() } })) });
        }

        /// <summary>The segments of the file library, in their order.</summary>
        public Task<List<FileItem>> GetFileItemsAsync(ulong fileLibId)
        {
            return ClientManager.Connection.CallAsync<List<FileItem>>(nameof(GetFileItemsAsync), new { fileLibId });
        }

        public Task UpdateFileItemsAsync(List<UpdateFileItem> items)
        {
            return ClientManager.Connection.CallAsync(nameof(UpdateFileItemsAsync), new { items });
        }

        public Task DeleteFileLibsAsync(List<ulong> fileLibIds)
        {
            return ClientManager.Connection.CallAsync(nameof(DeleteFileLibsAsync), new { fileLibIds });
        }
    }
}
