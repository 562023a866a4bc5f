/*
 * The calls of a signed-in user: account, language, logout, memory libraries, and the addresses of
 * the web tools.
 */
using Core.ClientService.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Core.ClientService.Client
{
    public partial class ClientProxy
    {
        /// <summary>The user's id at the fingerprint server, or null when the user has none.</summary>
        public Task<string> GetThirdUserInfo(string userName)
        {
            return ClientManager.Connection.CallAsync<string>(nameof(GetThirdUserInfo), new { userName });
        }

        /// <summary>No more reminders that the password expires soon.</summary>
        public Task UnRemindModifyPwdAsync()
        {
            return ClientManager.Connection.CallAsync(nameof(UnRemindModifyPwdAsync));
        }

        /// <summary>Changes the user's password; the server's fault PasswordIsWrong when oldPassword is wrong.</summary>
        public Task ModifyPasswordAsync(string oldPassword, string newPassword)
        {
            return ClientManager.Connection.CallAsync(nameof(ModifyPasswordAsync), new { oldPassword, newPassword });
        }

        /// <summary>The language (two letters) the server answers the user in.</summary>
        public Task SetLanguageAsync(string twoLetterISOLanguageName)
        {
            return ClientManager.Connection.CallAsync(nameof(SetLanguageAsync), new { twoLetterISOLanguageName });
        }

        /// <summary>Ends the session.</summary>
        public async Task LogoutAsync()
        {
            await ClientManager.Connection.CallAsync(nameof(LogoutAsync));
            ClientManager.Connection.Session = null;
        }

        public Task<List<MemoryLib>> GetMemoryLibsAsync()
        {
            return ClientManager.Connection.CallAsync<List<MemoryLib>>(nameof(GetMemoryLibsAsync));
        }

        /// <summary>Adds a memory library in the domain and returns it.</summary>
        public Task<MemoryLib> AddMemoryLibAsync(ulong domainId)
        {
            return ClientManager.Connection.CallAsync<MemoryLib>(nameof(AddMemoryLibAsync), new { domainId });
        }

        public Task<string> GetChatAddressAsync()
        {
            return ClientManager.Connection.CallAsync<string>(nameof(GetChatAddressAsync));
        }

        public Task<string> GetTermAddressAsync()
        {
            return ClientManager.Connection.CallAsync<string>(nameof(GetTermAddressAsync));
        }

        public Task<string> GetAlignToolAddressAsync()
        {
            return ClientManager.Connection.CallAsync<string>(nameof(GetAlignToolAddressAsync));
        }
    }
}
