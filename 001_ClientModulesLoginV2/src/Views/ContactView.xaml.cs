using System.Windows.Controls;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>The contact view: how to reach the maker.</summary>
    public partial class ContactView : UserControl
    {
        public ContactView()
        {
            InitializeComponent();
        }
    }
}
