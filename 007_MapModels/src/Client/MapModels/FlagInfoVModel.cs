/*
 * Bindable language entry used for flag pickers. It holds the language code and name, three flag
 * image paths and selection flags. Every setter uses Prism's SetProperty, so the view is notified
 * only when a value actually changes.
 */
using Client.MapModels;
using Prism.Mvvm;
using System;

namespace Client.MapModels
{
    public class FlagInfoVModel : BindableBase
    {
        /// <summary>
        /// Selection state of the entry itself, separate from the source and target language flags
        /// below.
        /// </summary>
        private bool _IsSelected;

        public bool IsSelected
        {
            get { return _IsSelected; }
            set { SetProperty(ref this._IsSelected, value); }
        }

        private string _ImageUrl;

        /// <summary>
        /// Flag
        /// </summary>
        public string ImageUrl
        {
            get { return _ImageUrl; }
            set { SetProperty(ref this._ImageUrl, value); }
        }

        private int _Index;

        public int Index
        {
            get { return _Index; }
            set { SetProperty(ref this._Index, value); }
        }

        private string _LangCode;

        /// <summary>
        /// 语言代码
        /// </summary>
        public string LangCode
        {
            get { return _LangCode; }
            set { SetProperty(ref this._LangCode, value); }
        }

        /// <summary>
        /// IsTargetLang and IsSourceLang are independent. Nothing here stops both being true, or
        /// more than one entry in a list claiming the same role.
        /// </summary>
        private bool _IsTargetLang;

        public bool IsTargetLang
        {
            get { return _IsTargetLang; }
            set { SetProperty(ref this._IsTargetLang, value); }
        }

        private bool _IsSourceLang;

        public bool IsSourceLang
        {
            get { return _IsSourceLang; }
            set { SetProperty(ref this._IsSourceLang, value); }
        }

        private string _Name;

        /// <summary>
        /// 语言名称
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { SetProperty(ref this._Name, value); }
        }

        /// <summary>
        /// ImageUrl, ImageUrlSmall and ImageUrlChecked are separate paths. The view picks among
        /// them; none is derived from another.
        /// </summary>
        private string _ImageUrlSmall;
        /// <summary>
        /// Flag
        /// </summary>
        public string ImageUrlSmall
        {
            get { return _ImageUrlSmall; }
            set { SetProperty(ref this._ImageUrlSmall, value); }
        }

        private string _ImageUrlChecked;
        /// <summary>
        /// Flag
        /// </summary>
        public string ImageUrlChecked
        {
            get { return _ImageUrlChecked; }
            set { SetProperty(ref this._ImageUrlChecked, value); }
        }
    }
}
