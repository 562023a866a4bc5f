using System;

namespace Core.Model
{
    /// <summary>The server's fault: the account has fewer words left than the request needs.</summary>
    public class WordsIsNotEnoughException : Exception
    {
        public long CheckWords { get; set; }
        public long RemainWords { get; set; }
    }
}
