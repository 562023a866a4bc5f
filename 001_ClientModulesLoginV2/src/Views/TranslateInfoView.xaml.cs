/*
 * Code-behind for a Border-based view whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// TranslateInfoView.xaml 的交互逻辑
    /// </summary>
    public partial class TranslateInfoView : Border
    {
        public TranslateInfoView()
        {
            InitializeComponent();
        }
    }
}
