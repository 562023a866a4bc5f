using System;

namespace Core.Model
{
    /// <summary>The server's fault: the session is unknown to the server.</summary>
    public class SessionDoNotExistException : Exception
    {
    }
}
