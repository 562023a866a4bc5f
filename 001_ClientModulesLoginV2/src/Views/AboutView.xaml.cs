using System.Windows.Controls;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>The about view: the program's version and maker.</summary>
    public partial class AboutView : UserControl
    {
        public AboutView()
        {
            InitializeComponent();
        }
    }
}
