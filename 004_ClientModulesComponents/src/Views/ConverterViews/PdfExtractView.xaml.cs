using Client.Modules.Components.ViewModels.ConverterViewModels;
using System.Windows.Controls;

namespace Client.Modules.Components.Views.ConverterViews
{
    /// <summary>The tool view of PdfExtractViewModel, which it creates; choosing a file shows its pages.</summary>
    public partial class PdfExtractView : UserControl
    {
        public PdfExtractView()
        {
            InitializeComponent();
            DataContext = new PdfExtractViewModel();
        }

        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DataContext is PdfExtractViewModel vm && (sender as DataGrid).SelectedItem != null)
                vm.FileInfoChangedCommand.Execute((sender as DataGrid).SelectedItem);
        }
    }
}
