using System.Windows;

namespace Client.Modules.Components.Views
{
    /// <summary>
    /// The converter window: the tool menu, the toggle of the paired tools, and the view of the
    /// chosen tool; LocalHelper.ShowConverterView gives it its ConverterViewModel.
    /// </summary>
    public partial class ConverterView : Window
    {
        public ConverterView()
        {
            InitializeComponent();
        }
    }
}
