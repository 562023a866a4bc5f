using System;
using Client.Controls.Base;

namespace Client.Controls.ViewModel
{
    /// <summary>A question with OK and cancel buttons.</summary>
    public class MessageViewModel : DialogViewModel
    {
        private bool _IsCustom;
        public bool IsCustom
        {
            get { return _IsCustom; }
            set { SetProperty(ref _IsCustom, value); }
        }

        private string _OkContent;
        public string OkContent
        {
            get { return _OkContent; }
            set { SetProperty(ref _OkContent, value); }
        }

        private string _CancelContent;
        public string CancelContent
        {
            get { return _CancelContent; }
            set { SetProperty(ref _CancelContent, value); }
        }

        private ConfirmType _ConfirmType;
        public ConfirmType ConfirmType
        {
            get { return _ConfirmType; }
            set { SetProperty(ref _ConfirmType, value); }
        }

        private bool _IsRemaind;
        public bool IsRemaind
        {
            get { return _IsRemaind; }
            set { SetProperty(ref _IsRemaind, value); }
        }

        private bool _IsSepical;
        public bool IsSepical
        {
            get { return _IsSepical; }
            set { SetProperty(ref _IsSepical, value); }
        }

        private Action _Action;
        public Action Action
        {
            get { return _Action; }
            set { SetProperty(ref _Action, value); }
        }

        private Action _FalseAction;
        public Action FalseAction
        {
            get { return _FalseAction; }
            set { SetProperty(ref _FalseAction, value); }
        }

        private Action _FalseActionWhenClose;
        public Action FalseActionWhenClose
        {
            get { return _FalseActionWhenClose; }
            set { SetProperty(ref _FalseActionWhenClose, value); }
        }

        private Action _CloseAction;
        public Action CloseAction
        {
            get { return _CloseAction; }
            set { SetProperty(ref _CloseAction, value); }
        }
    }
}
