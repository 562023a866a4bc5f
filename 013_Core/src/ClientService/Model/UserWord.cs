using System;

namespace Core.ClientService.Model
{
    /// <summary>The words the user may still translate, and until when (null: no end).</summary>
    public class UserWord
    {
        public long RemainWords { get; set; }

        public DateTime? DateDue { get; set; }
    }
}
