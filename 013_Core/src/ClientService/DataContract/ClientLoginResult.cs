using Core.Model;

namespace Core.ClientService.DataContract
{
    /// <summary>What the server answers to a login.</summary>
    public class ClientLoginResult
    {
        public string Session { get; set; }

        public CompanyType CompanyType { get; set; }

        /// <summary>The company's logo (an image file's bytes), or null.</summary>
        public byte[] Logo { get; set; }

        /// <summary>The password must be changed before the user goes on.</summary>
        public bool IsResetPassword { get; set; }

        /// <summary>Days until the password expires (below 0: it has expired); null when it doesn't expire.</summary>
        public double? PwdValidDay { get; set; }

        /// <summary>Whether the user still wants to be reminded that the password expires soon.</summary>
        public bool RemindModifyPwd { get; set; }

        /// <summary>Minutes without use after which the program locks; null when it doesn't.</summary>
        public double? AutoOfflineInterval { get; set; }
    }
}
