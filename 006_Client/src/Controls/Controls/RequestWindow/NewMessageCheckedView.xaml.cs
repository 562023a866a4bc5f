/*
 * A bare window with no behavior beyond loading its empty markup layout.
 */
using System.Windows;

namespace Client.Controls.Controls.RequestWindow
{
    /// <summary>
    /// NewMessageCheckedView.xaml 的交互逻辑
    /// </summary>
    public partial class NewMessageCheckedView : Window
    {
        public NewMessageCheckedView()
        {
            InitializeComponent();
        }
    }
}
