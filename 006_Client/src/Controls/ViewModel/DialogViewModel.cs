using Client.Common.ViewModel;
using System.Windows;
using System.Windows.Input;

namespace Client.Controls.ViewModel
{
    /// <summary>What the dialogs show and their OK button.</summary>
    public class DialogViewModel : ViewModelBase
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

        /// <summary>OK: the dialog closes with IsClose set, so its caller takes the OK path.</summary>
        public ICommand OkCommand => new RelayCommand<Window>(window =>
        {
            IsClose = true;
            window?.Close();
        });
    }
}
