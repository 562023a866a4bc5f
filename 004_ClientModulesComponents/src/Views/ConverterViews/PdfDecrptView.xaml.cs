using Client.Modules.Components.ViewModels.ConverterViewModels;
using System.Windows.Controls;

namespace Client.Modules.Components.Views.ConverterViews
{
    /// <summary>The tool view of PdfDecrptViewModel, which it creates.</summary>
    public partial class PdfDecrptView : UserControl
    {
        public PdfDecrptView()
        {
            InitializeComponent();
            DataContext = new PdfDecrptViewModel();
        }
    }
}
