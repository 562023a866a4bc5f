/*
 * Drives the message dialog: checking or unchecking its checkbox reports the new state to the data
 * context's CheckedAction, and when the OK button loads it takes focus and, for an error message,
 * shows the Exit label instead.
 */
using Client.Common.Base;
using Client.Controls.Base;
using Client.Controls.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace Client.Controls.Controls.RequestWindow
{
    /// <summary>
    /// NewMessageView.xaml 的交互逻辑
    /// </summary>
    public partial class NewMessageView : Window
    {
        public NewMessageView()
        {
            InitializeComponent();
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// The late-bound call needs a non-null DataContext with a CheckedAction member, or it
        /// throws at run time; a null CheckedAction is skipped.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            (this.DataContext as dynamic).CheckedAction?.Invoke(CB.IsChecked.Value);
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            (this.DataContext as dynamic).CheckedAction?.Invoke(CB.IsChecked.Value);
        }

        private void Okbtn_Loaded(object sender, RoutedEventArgs e)
        {
            okbtn.Focus();
            if (this.DataContext is EnsureViewModel evm)
            {
                switch (evm.MessageType)
                {
                    case MessageType.Success: break;
                    case MessageType.Information: break;
                    case MessageType.Warning: break;
                    // Only errors change the button text; the other types keep whatever content
                    // the markup gives.
                    case MessageType.Error:
                        okbtn.Content = LangHelper.Language.StringMenu_Exit;
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
