using System;

namespace STSdb4.WaterfallTree
{
    /// <summary>A database file that can't be read.</summary>
    public class STSDBException : Exception
    {
        public STSDBException(string message, Exception inner = null) : base(message, inner) { }
    }

    /// <summary>A table used against what it holds.</summary>
    public class STSDBMessageException : Exception
    {
        public STSDBMessageException(string message, Exception inner = null) : base(message, inner) { }
    }
}
