using System;

namespace Core.Model
{
    /// <summary>The server's fault: the user may not log in with this program.</summary>
    public class WrongUserTypeException : Exception
    {
    }
}
