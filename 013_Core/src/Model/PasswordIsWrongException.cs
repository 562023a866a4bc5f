using System;

namespace Core.Model
{
    /// <summary>The server's fault: the old password of a password change is wrong.</summary>
    public class PasswordIsWrongException : Exception
    {
    }
}
