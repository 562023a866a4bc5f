using Client.Base.ModelBase;

namespace Client.MapModels
{
    /// <summary>A tag of a file library: a memory library its segments went into, and the tag's colour (#AARRGGBB).</summary>
    public class MemoryModel : ModelBase
    {
        public ulong Id { get; set; }

        public string Name { get; set; }

        private string _BgColor;
        public string BgColor
        {
            get { return _BgColor; }
            set { SetProperty(ref _BgColor, value); }
        }
    }
}
