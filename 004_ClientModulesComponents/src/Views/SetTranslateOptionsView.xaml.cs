using System.Windows.Controls;

namespace Client.Modules.Components.Views
{
    /// <summary>The translate options: of the ticked files of the file translation list, or of one file in its own dialog.</summary>
    public partial class SetTranslateOptionsView : UserControl
    {
        public SetTranslateOptionsView()
        {
            InitializeComponent();
            ViewModelClose.CloseWindowWhenDone(this);
        }
    }
}
