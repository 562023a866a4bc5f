using System.Windows.Controls;

namespace Client.Modules.Components.Views
{
    /// <summary>A new memory library: the subject domain to add it in.</summary>
    public partial class NewAddMemoryView : UserControl
    {
        public NewAddMemoryView()
        {
            InitializeComponent();
            ViewModelClose.CloseWindowWhenDone(this);
        }
    }
}
