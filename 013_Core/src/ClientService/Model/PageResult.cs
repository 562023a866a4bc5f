using System.Collections.Generic;

namespace Core.ClientService.Model
{
    /// <summary>One page of a list and the count of the whole list.</summary>
    public class PageResult<T>
    {
        public List<T> Result { get; set; }

        public int TotalCount { get; set; }
    }
}
