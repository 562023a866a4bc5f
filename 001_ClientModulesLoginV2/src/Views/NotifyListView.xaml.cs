/*
 * Loads the notification list layout from its XAML and adds no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// NotifyListView.xaml 的交互逻辑
    /// </summary>
    public partial class NotifyListView : UserControl
    {
        public NotifyListView()
        {
            InitializeComponent();
        }
    }
}
