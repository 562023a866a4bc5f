using System;

namespace Core.Model
{
    /// <summary>The server's fault: the account logged in elsewhere, so this session ended.</summary>
    public class UserLoginedOnOtherPlaceException : Exception
    {
    }
}
