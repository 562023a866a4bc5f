using System;

namespace Core.Model
{
    /// <summary>The server's fault: the server could not reach its data centre.</summary>
    public class DataCenterRequestException : Exception
    {
    }
}
