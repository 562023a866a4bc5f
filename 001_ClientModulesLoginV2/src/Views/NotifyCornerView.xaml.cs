/*
 * Gives the small notification corner a button whose click publishes the ShowOrHideSmallNotify key
 * with the value false through MessageBase, leaving the reaction to whatever listens for that key.
 */
using Client.Common;
using Client.Common.Base;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using System.Windows.Media.Animation;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// NotifyCornerView.xaml 的交互逻辑
    /// </summary>
    public partial class NotifyCornerView : Grid
    {
        public NotifyCornerView()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            MessageBase.NotifyObject("ShowOrHideSmallNotify",false);
        }
    }
}
