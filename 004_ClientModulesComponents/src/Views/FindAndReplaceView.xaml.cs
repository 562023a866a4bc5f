using System.Windows.Controls;

namespace Client.Modules.Components.Views
{
    /// <summary>The find and replace over the segments of the file shown: OK keeps the replacements, Cancel puts the segments back.</summary>
    public partial class FindAndReplaceView : UserControl
    {
        public FindAndReplaceView()
        {
            InitializeComponent();
        }
    }
}
