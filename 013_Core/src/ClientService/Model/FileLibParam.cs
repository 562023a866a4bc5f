namespace Core.ClientService.Model
{
    /// <summary>Which file libraries to list: the filter, the order and the page (from 0).</summary>
    public class FileLibParam
    {
        public FileLibFilterParam FilterParam { get; set; }

        public FileLibOrderParam OrderParam { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }
}
