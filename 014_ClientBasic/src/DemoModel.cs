using Client.Base.ModelBase;

namespace Client.Basic
{
    /// <summary>A step of the first-use guide: whether it shows, and above what.</summary>
    public class DemoModel : ModelBase
    {
        private int _ZIndex;
        public int ZIndex
        {
            get { return _ZIndex; }
            set { SetProperty(ref _ZIndex, value); }
        }

        private bool _IsShow;
        public bool IsShow
        {
            get { return _IsShow; }
            set { SetProperty(ref _IsShow, value); }
        }
    }
}
