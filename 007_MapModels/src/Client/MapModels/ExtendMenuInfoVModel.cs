/*
 * Bindable menu node that can hold child nodes of its own type, which gives it a tree shape. It
 * also carries lists of translation-memory entries and export files for the UI. Every setter goes
 * through Prism's SetProperty, which stores the value and raises PropertyChanged only when the
 * value differs under the type's default equality.
 */
using Client.MapModels;
using Prism.Mvvm;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Client.MapModels
{
    public class ExtendMenuInfoVModel : BindableBase
    {
        private string _Header;
        public string Header
        {
            get { return _Header; }
            set { SetProperty(ref this._Header, value); }
        }

        private string _ImgUrl;
        public string ImgUrl
        {
            get { return _ImgUrl; }
            set { SetProperty(ref this._ImgUrl, value); }
        }

        private object _Tag;
        public object Tag
        {
            get { return _Tag; }
            set { SetProperty(ref this._Tag, value); }
        }

        /// <summary>
        /// Stored alongside ActionCommand, but neither is invoked or kept in step with the other
        /// here. Whatever handles the menu decides which one to use.
        /// </summary>
        private Action<object> _Action;
        public Action<object> Action
        {
            get { return _Action; }
            set { SetProperty(ref this._Action, value); }
        }

        /// <summary>
        /// Children of this node. Replacing the whole collection raises PropertyChanged for Items.
        /// Adding or removing items raises only the collection's own CollectionChanged.
        /// </summary>
        private ObservableCollection<ExtendMenuInfoVModel> _Items;
        public ObservableCollection<ExtendMenuInfoVModel> Items
        {
            get { return _Items; }
            set { SetProperty(ref this._Items, value); }
        }

        private bool _IsChecked;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set { SetProperty(ref this._IsChecked, value); }
        }

        private ICommand _ActionCommand;
        public ICommand ActionCommand
        {
            get { return _ActionCommand; }
            set { SetProperty(ref this._ActionCommand, value); }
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
        /// Set on its own and not derived from Items. A node with a non-empty Items can still
        /// report false.
        /// </summary>
        private bool _HasChildren;
        public bool HasChildren
        {
            get { return _HasChildren; }
            set { SetProperty(ref this._HasChildren, value); }
        }

        /// <summary>
        /// Replacing either list notifies the binding. Changing a single entry's properties
        /// notifies only through that entry's own PropertyChanged.
        /// </summary>
        private ObservableCollection<MemoryInfoVModel> _MemoryLists;
        public ObservableCollection<MemoryInfoVModel> MemoryLists
        {
            get { return _MemoryLists; }
            set { SetProperty(ref this._MemoryLists, value); }
        }

        private ObservableCollection<FileInfoVModel> _FileInfoLists;
        public ObservableCollection<FileInfoVModel> FileInfoLists
        {
            get { return _FileInfoLists; }
            set { SetProperty(ref this._FileInfoLists, value); }
        }
    }
}
