using Client.Common.ViewModel;
using System;
using Client.Controls.Base;
using System.Windows;
using System.Windows.Input;

namespace Client.Controls.ViewModel
{
    /// <summary>A message with an OK button and an optional opt-out check box.</summary>
    public class EnsureViewModel : ViewModelBase
    {
        private string _Title;
        public string Title
        {
            get { return _Title; }
            set { SetProperty(ref _Title, value); }
        }

        private string _Message;
        public string Message
        {
            get { return _Message; }
            set { SetProperty(ref _Message, value); }
        }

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

        /// <summary>OK: the dialog closes with IsClose set, so its caller takes the OK path.</summary>
        public ICommand OkCommand => new RelayCommand<Window>(window =>
        {
            IsClose = true;
            window?.Close();
        });
    }
}
