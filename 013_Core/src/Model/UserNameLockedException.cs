using System;

namespace Core.Model
{
    /// <summary>The server's fault: the account is locked or not enabled.</summary>
    public class UserNameLockedException : Exception
    {
    }
}
