/*
 * Code-behind for a window. When the split-count text box loads, it fills the box from
 * be.DefaultText, gives it focus and moves the caret to the end.
 */
using System.Windows;
using System.Windows.Controls;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// ShiftView.xaml 的交互逻辑
    /// </summary>
    public partial class ShiftView : Window
    {
        public ShiftView()
        {

            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
          
        }

        private void TbsplitCount_Loaded(object sender, RoutedEventArgs e)
        {
            tbsplitCount.Text = be.DefaultText;
            tbsplitCount.Focus();
            // Placing the caret at Text.Length puts it after the last character, so typing appends
            // to the seeded text.
            tbsplitCount.CaretIndex = tbsplitCount.Text.Length;
        }
    }
}
