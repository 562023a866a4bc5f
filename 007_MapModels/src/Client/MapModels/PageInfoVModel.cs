/*
 * Bindable paging of a list: the page shown (from 1; 0 when the list is empty), the page size,
 * and the count of rows and pages. First, Previous, Next, Last, Time and Insert name the paging
 * commands (the list's command takes the member's name).
 */
using Prism.Mvvm;

namespace Client.MapModels
{
    public class PageInfoVModel : BindableBase
    {
        private int _Index;
        public int Index
        {
            get { return _Index; }
            set { SetProperty(ref this._Index, value); }
        }

        private int _Size;
        public int Size
        {
            get { return _Size; }
            set { SetProperty(ref this._Size, value); }
        }

        private int _TotalCount;
        public int TotalCount
        {
            get { return _TotalCount; }
            set { SetProperty(ref this._TotalCount, value); }
        }

        private int _TotalPages;
        public int TotalPages
        {
            get { return _TotalPages; }
            set { SetProperty(ref this._TotalPages, value); }
        }

        private bool _IsIndexChanged;
        /// <summary>Set when the list's filter changed, so the page shown is to be asked again.</summary>
        public bool IsIndexChanged
        {
            get { return _IsIndexChanged; }
            set { SetProperty(ref this._IsIndexChanged, value); }
        }

        public string First => nameof(First);
        public string Previous => nameof(Previous);
        public string Next => nameof(Next);
        public string Last => nameof(Last);
        public string Time => nameof(Time);
        public string Insert => nameof(Insert);
    }
}
