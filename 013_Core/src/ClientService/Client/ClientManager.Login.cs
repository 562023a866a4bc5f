/*
 * The login calls: signing in (by password or by a checked fingerprint) starts a session that the
 * later calls carry; the editions the user may work in.
 */
using Core.ClientService.DataContract;
using Core.ClientService.Model;
using Core.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Core.ClientService.Client
{
    public static partial class ClientManager
    {
        /// <summary>Signs the user in; the server's faults: WrongUserType, PwdErrorLocked, UserNameLocked.</summary>
        public static Task<ClientLoginResult> LoginAsync(string userName, string password, LoginApp loginApp, DomainType? domainType, string twoLetterISOLanguageName)
        {
            return Login(nameof(LoginAsync), new { userName, password, loginApp, domainType, twoLetterISOLanguageName });
        }

        /// <summary>Signs in the user whose fingerprint the fingerprint server has checked.</summary>
        public static Task<ClientLoginResult> LoginByFingerAsync(string userName, string password, LoginApp loginApp, DomainType? domainType, string twoLetterISOLanguageName)
        {
            return Login(nameof(LoginByFingerAsync), new { userName, password, loginApp, domainType, twoLetterISOLanguageName });
        }

        static async Task<ClientLoginResult> Login(string call, object args)
        {
            var result = await Connection.CallAsync<ClientLoginResult>(call, args);
            Connection.Session = result.Session;
            return result;
        }

        public static Task<IList<DomainTypeItem>> GetUserDomainTypesAsync()
        {
            return Connection.CallAsync<IList<DomainTypeItem>>(nameof(GetUserDomainTypesAsync));
        }

        /// <summary>The edition (a DomainType value) the user works in from now on.</summary>
        public static Task SetUserCurrentDomainTypeAsync(int domainType)
        {
            return Connection.CallAsync(nameof(SetUserCurrentDomainTypeAsync), new { domainType });
        }
    }
}
