using System.Windows.Controls;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>The first memory library: the subject domain to add it in.</summary>
    public partial class FirstMemoryView : UserControl
    {
        public FirstMemoryView()
        {
            InitializeComponent();
        }
    }
}
