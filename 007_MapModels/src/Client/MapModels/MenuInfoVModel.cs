/*
 * Bindable menu item that can nest children of its own type. It carries display data (header,
 * icon, order, index) and behaviour hooks (an Action, a command, a tag), plus visibility and
 * disabled flags. Most setters use Prism's SetProperty and notify only on change; the two
 * hidden-state flags notify on every assignment. NotifyPropertyChanged lets outside code raise a
 * change for any property name.
 */
using Client.MapModels;
using Prism.Mvvm;
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Client.MapModels
{
    public class MenuInfoVModel : BindableBase
    {
        /// <summary>
        /// With no argument, CallerMemberName fills in the calling member's name. Inside a
        /// property, for example Header's setter, that raises "Header". From an ordinary method it
        /// raises that method's name, so callers outside a property should pass the name
        /// explicitly.
        /// </summary>
        public void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.RaisePropertyChanged(propertyName);
        }

        private bool _IsNotVisible;
        /// <summary>
        /// 未知参数，是否隐藏
        /// </summary>
        public bool IsNotVisible
        {
            get { return _IsNotVisible; }
            // Assigns and notifies every time, even for an unchanged value. The literal must match
            // the property name for bindings to refresh.
            set
            {
                this._IsNotVisible = value;
                RaisePropertyChanged("IsNotVisible");
            }
        }

        private bool _IsNotTargetExists;
        /// <summary>
        /// 未知参数，是否隐藏
        /// </summary>
        public bool IsNotTargetExists
        {
            get { return _IsNotTargetExists; }
            set
            {
                _IsNotTargetExists = value;
                RaisePropertyChanged("IsNotTargetExists");
            }
        }

        /// <summary>
        /// A double, so fractional values like 1.5 are stored as-is. Nothing here sorts Items by
        /// it.
        /// </summary>
        private double _Sort;

        public double Sort
        {
            get { return _Sort; }
            set { this.SetProperty(ref this._Sort, value); }
        }

        private int _ID;

        /// <summary>
        /// 唯一标识
        /// </summary>
        public int ID
        {
            get { return _ID; }
            set { this.SetProperty(ref this._ID, value); }
        }

        private string _Header;

        /// <summary>
        /// 标题
        /// </summary>
        public string Header
        {
            get { return _Header; }
            set { SetProperty(ref this._Header, value); }
        }

        private string _ImgUrl;

        /// <summary>
        /// 图标
        /// </summary>
        public string ImgUrl
        {
            get { return _ImgUrl; }
            set { this.SetProperty(ref this._ImgUrl, value); }
        }

        private object _Tag;

        public object Tag
        {
            get { return _Tag; }
            set { this.SetProperty(ref this._Tag, value); }
        }

        private Action<object> _Action;

        public Action<object> Action
        {
            get { return _Action; }
            set { this.SetProperty(ref this._Action, value); }
        }

        /// <summary>
        /// Replacing the collection notifies through PropertyChanged. Adding or removing children
        /// notifies only through the collection's own events.
        /// </summary>
        private ObservableCollection<MenuInfoVModel> _Items;

        public ObservableCollection<MenuInfoVModel> Items
        {
            get { return _Items; }
            set { this.SetProperty(ref this._Items, value); }
        }

        private bool _IsChecked;

        public bool IsChecked
        {
            get { return _IsChecked; }
            set { this.SetProperty(ref this._IsChecked, value); }
        }

        private ICommand _ActionCommand;

        public ICommand ActionCommand
        {
            get { return _ActionCommand; }
            set { this.SetProperty(ref this._ActionCommand, value); }
        }

        private string _Name;

        public string Name
        {
            get { return _Name; }
            set { SetProperty(ref this._Name, value); }
        }

        private bool _IsTop;

        public bool IsTop
        {
            get { return _IsTop; }
            set { SetProperty(ref this._IsTop, value); }
        }

        /// <summary>
        /// Not computed from Items. It keeps whatever value it was given, even if Items changes.
        /// </summary>
        private bool _HasChildren;
        /// <summary>
        /// 是否有子项
        /// </summary>
        public bool HasChildren
        {
            get { return _HasChildren; }
            set { SetProperty(ref this._HasChildren, value); }
        }

        int _Index;
        /// <summary>
        /// 序号
        /// </summary>
        public int Index
        {
            get { return _Index; }
            set { SetProperty(ref this._Index, value); }
        }

        /// <summary>
        /// Only stored and announced. Nothing here stops Action or ActionCommand from running when
        /// it is true.
        /// </summary>
        bool _Disabled;
        /// <summary>
        /// 是否禁用
        /// </summary>
        public bool Disabled
        {
            get { return _Disabled; }
            set { SetProperty(ref this._Disabled, value); }
        }
    }
}
