/*
 * Builds the PdfCombined tool's XAML and then gives it a fresh view model of its own, so the host
 * passes none.
 */
using Client.Modules.Components.ViewModels.ConverterViewModels;
using System.Windows.Controls;

namespace Client.Modules.Components.Views.ConverterViews
{
    /// <summary>The tool view of PdfCombinedViewModel, which it creates.</summary>
    public partial class PdfCombinedView : UserControl
    {
        public PdfCombinedView()
        {
            InitializeComponent();
            // A new view model for each view instance; nothing is shared between instances.
            DataContext = new PdfCombinedViewModel();
        }
    }
}
