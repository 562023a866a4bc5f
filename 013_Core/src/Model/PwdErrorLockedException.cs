using System;

namespace Core.Model
{
    /// <summary>The server's fault: the password was wrong too often; the user is locked for LockedDuration minutes.</summary>
    public class PwdErrorLockedException : Exception
    {
        public int? LockedDuration { get; set; }
    }
}
