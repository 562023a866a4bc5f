using Client.Base.ModelBase;

namespace Client.Service.LocalService
{
    /// <summary>
    /// A local file event as a list shows it: a file of the batch being translated, or a row of the
    /// local events list (translations and exports, with their state in Tag).
    /// </summary>
    public class LocalTransModel : ModelBase
    {
        public string Name { get; set; }

        /// <summary>The source file's path.</summary>
        public string Source { get; set; }

        /// <summary>The translated or exported file's path.</summary>
        public string Target { get; set; }

        /// <summary>Its place in the batch (from 1), or its key among the local events.</summary>
        public long Index { get; set; }

        public string Time { get; set; }

        /// <summary>The event's state: Translating, Exporting, Successed, Canceled or Failed.</summary>
        public string Tag { get; set; }

        private bool _IsChecked;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set { SetProperty(ref _IsChecked, value); }
        }

        private bool _IsSourceExists;
        public bool IsSourceExists
        {
            get { return _IsSourceExists; }
            set { SetProperty(ref _IsSourceExists, value); }
        }

        private bool _IsTargetExists;
        public bool IsTargetExists
        {
            get { return _IsTargetExists; }
            set { SetProperty(ref _IsTargetExists, value); }
        }

        private string _EventType;
        /// <summary>Init, Ing, Failed or the end state the translation reported.</summary>
        public string EventType
        {
            get { return _EventType; }
            set { SetProperty(ref _EventType, value); }
        }

        private double _Percent;
        public double Percent
        {
            get { return _Percent; }
            set { SetProperty(ref _Percent, value); }
        }
    }
}
