/*
 * Builds the OfficeToPdf tool's XAML and gives it a fresh view model of its own, so the host
 * passes none in.
 */
using Client.Modules.Components.ViewModels.ConverterViewModels;
using System.Windows.Controls;

namespace Client.Modules.Components.Views.ConverterViews
{
    /// <summary>The tool view of OfficeToPdfViewModel, which it creates.</summary>
    public partial class OfficeToPdfView : UserControl
    {
        public OfficeToPdfView()
        {
            InitializeComponent();
            // Each new view gets a separate view model, so two views never share state.
            DataContext = new OfficeToPdfViewModel();
        }
    }
}
