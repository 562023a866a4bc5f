using System;

namespace Core.Model
{
    /// <summary>The server's fault: no user has this name and password.</summary>
    public class UserNameOrPasswordIsWrongException : Exception
    {
    }
}
