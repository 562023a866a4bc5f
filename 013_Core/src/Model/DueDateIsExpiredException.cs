using System;

namespace Core.Model
{
    /// <summary>The server's fault: the account's term ended on DueDate.</summary>
    public class DueDateIsExpiredException : Exception
    {
        public DateTime? DueDate { get; set; }
    }
}
