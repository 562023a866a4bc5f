/*
 * Plain settable properties for one memory entry: source and target text, a tip for each and for
 * the entry, and a count.
 */
namespace Client.EntityModels.Menu
{
    /// <summary>A memory entry shown in a menu.</summary>
    public class MemoryInfo
    {
        public string ItemTips { get; set; }
        public string ItemSourceTips { get; set; }
        public string ItemTargetTips { get; set; }
        public string ItemSource { get; set; }
        public string ItemTarget { get; set; }
        public int ItemCount { get; set; }
    }
}
