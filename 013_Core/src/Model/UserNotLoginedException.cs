using System;

namespace Core.Model
{
    /// <summary>The server's fault: the call needs a logged-in user.</summary>
    public class UserNotLoginedException : Exception
    {
    }
}
