/*
 * Holds a fingerprint server's address and credentials; FingerServerHelper fills Url, AppId,
 * AuthenId and AuthenPwd from App.config.
 */
using Client.Modules.Components;
using Lib.Base;
using System.Windows;

namespace Client.Modules.Components
{
    public class ServerUserModel
    {
        public string Url { get; set; }
        public int Port { get; set; }
        public string AppId { get; set; }
        public string AuthenId { get; set; }
        public string AuthenPwd { get; set; }
        public string ThirdUserId { get; set; }
    }

}
