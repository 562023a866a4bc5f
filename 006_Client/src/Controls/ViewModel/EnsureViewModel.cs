using System;
using Client.Controls.Base;

namespace Client.Controls.ViewModel
{
    /// <summary>A message with an OK button and an optional opt-out check box.</summary>
    public class EnsureViewModel : DialogViewModel
    {
        private MessageType _MessageType;
        public MessageType MessageType
        {
            get { return _MessageType; }
            set { SetProperty(ref _MessageType, value); }
        }

        private bool _IsShowChecked;
        public bool IsShowChecked
        {
            get { return _IsShowChecked; }
            set { SetProperty(ref _IsShowChecked, value); }
        }

        private bool _IsChecked;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set { SetProperty(ref _IsChecked, value); }
        }

        private Action<bool> _CheckedAction;
        public Action<bool> CheckedAction
        {
            get { return _CheckedAction; }
            set { SetProperty(ref _CheckedAction, value); }
        }

        private Action _FinishInteraction;
        public Action FinishInteraction
        {
            get { return _FinishInteraction; }
            set { SetProperty(ref _FinishInteraction, value); }
        }
    }
}
