/*
 * Stand-in for NetRpc's faults (NetRpc is not served by any registry): a failure that the server
 * reported, with the server's error object as Detail when the client knows its type.
 */
using System;

namespace NetRpc.Contract
{
    public class FaultException : Exception
    {
        public FaultException(string message) : base(message)
        {
        }
    }

    public class FaultException<T> : FaultException where T : Exception
    {
        public FaultException(T detail, string message = null) : base(message ?? detail.Message)
        {
            Detail = detail;
        }

        public T Detail { get; }
    }
}
