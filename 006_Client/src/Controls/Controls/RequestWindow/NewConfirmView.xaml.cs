/*
 * Gives the confirm dialog its load-time behavior: the OK button takes keyboard focus, and the
 * reminder checkbox appears only for a Remaind confirmation.
 */
using Client.Controls.Base;
using Client.Controls.ViewModel;
using System.Windows;

namespace Client.Controls.Controls.RequestWindow
{
    /// <summary>
    /// NewConfirmView.xaml 的交互逻辑
    /// </summary>
    public partial class NewConfirmView : Window
    {
        public NewConfirmView()
        {
            InitializeComponent();
        }

        private void Okbtn_Loaded(object sender, RoutedEventArgs e)
        {
            okbtn.Focus();
        }

        private void CheckBox_Loaded(object sender, RoutedEventArgs e)
        {
            // Any other data context, or none, keeps the checkbox collapsed as the markup sets it.
            if(this.DataContext is MessageViewModel mvm && mvm.ConfirmType == ConfirmType.Remaind)
            {
                remaind.Visibility = Visibility.Visible;
            }
        }
    }
}
