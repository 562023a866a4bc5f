using System.Windows.Controls;

namespace Client.Modules.Components.Views
{
    /// <summary>A sentence pair to add to the memory shown: its languages and texts.</summary>
    public partial class AddSentencePairView : UserControl
    {
        public AddSentencePairView()
        {
            InitializeComponent();
        }
    }
}
