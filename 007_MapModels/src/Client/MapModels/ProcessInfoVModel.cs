/*
 * Bindable work process record: an int ID, a main process type and a text field for combined
 * processes.
 */
using Prism.Mvvm;

namespace Client.MapModels
{
    public class ProcessInfoVModel : BindableBase
    {
        /// <summary>
        /// Explicit and empty, so a public parameterless constructor stays available even if other
        /// constructors are added.
        /// </summary>
        public ProcessInfoVModel() { }

        private int _ID;
        /// <summary>
        /// 唯一标识
        /// </summary>
        public int ID
        {
            get { return _ID; }
            set { SetProperty(ref this._ID, value); }
        }

        private string _DominType;
        /// <summary>
        /// 主要工序
        /// </summary>
        public string DominType
        {
            get { return _DominType; }
            set { SetProperty(ref this._DominType, value); }
        }

        /// <summary>
        /// A plain string, unrelated to the ExtendInfo entity type except by name.
        /// </summary>
        private string _ExtendInfo;
        /// <summary>
        /// 多工序合并
        /// </summary>
        public string ExtendInfo
        {
            get { return _ExtendInfo; }
            set { SetProperty(ref this._ExtendInfo, value); }
        }
    }
}
