using Client.Modules.Components.ViewModels.ConverterViewModels;
using System.Windows.Controls;

namespace Client.Modules.Components.Views.ConverterViews
{
    /// <summary>The tool view of PdfEncrptViewModel, which it creates.</summary>
    public partial class PdfEncrptView : UserControl
    {
        public PdfEncrptView()
        {
            InitializeComponent();
            DataContext = new PdfEncrptViewModel();
        }
    }
}
