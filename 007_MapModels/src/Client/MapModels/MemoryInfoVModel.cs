/*
 * Bindable translation-memory entry: source and target text, a count and display strings. Each
 * setter uses Prism's SetProperty, which raises PropertyChanged only on a real change.
 */
using Prism.Mvvm;

namespace Client.MapModels
{
    public class MemoryInfoVModel : BindableBase
    {
        #region 公共属性

        /// <summary>
        /// The three display strings are filled separately from ItemSource and ItemTarget. Editing
        /// the raw text leaves them stale until they are assigned again.
        /// </summary>
        private string _ItemTips;

        /// <summary>
        /// 显示
        /// </summary>
        public string ItemTips
        {
            get { return _ItemTips; }
            set { this.SetProperty(ref this._ItemTips, value); }
        }

        private string _ItemSourceTips;

        /// <summary>
        /// 显示原文
        /// </summary>
        public string ItemSourceTips
        {
            get { return _ItemSourceTips; }
            set { this.SetProperty(ref this._ItemSourceTips, value); }
        }

        private string _ItemTargetTips;

        /// <summary>
        /// 显示翻译
        /// </summary>
        public string ItemTargetTips
        {
            get { return _ItemTargetTips; }
            set { this.SetProperty(ref this._ItemTargetTips, value); }
        }

        #endregion 公共属性

        #region 记忆库实体


        private string _ItemSource;

        /// <summary>
        /// 原文
        /// </summary>
        public string ItemSource
        {
            get { return _ItemSource; }
            set { this.SetProperty(ref this._ItemSource, value); }
        }

        private string _ItemTarget;

        /// <summary>
        /// 译文
        /// </summary>
        public string ItemTarget
        {
            get { return _ItemTarget; }
            set { this.SetProperty(ref this._ItemTarget, value); }
        }

        /// <summary>
        /// A plain int that is never computed from the text here. It shows whatever the loader
        /// assigned.
        /// </summary>
        private int _ItemCount;

        /// <summary>
        /// 数量
        /// </summary>
        public int ItemCount
        {
            get { return _ItemCount; }
            set { this.SetProperty(ref this._ItemCount, value); }
        }

        #endregion
    }
}
