/*
 * Builds the PdfConvert tool's XAML and gives it a fresh view model of its own, so the host passes
 * none in.
 */
using Client.Modules.Components.ViewModels.ConverterViewModels;
using System.Windows.Controls;

namespace Client.Modules.Components.Views.ConverterViews
{
    /// <summary>The tool view of PdfConvertViewModel, which it creates.</summary>
    public partial class PdfConvertView : UserControl
    {
        public PdfConvertView()
        {
            InitializeComponent();
            // Set after InitializeComponent, so each instance binds to its own new view model.
            DataContext = new PdfConvertViewModel();
        }
    }
}
