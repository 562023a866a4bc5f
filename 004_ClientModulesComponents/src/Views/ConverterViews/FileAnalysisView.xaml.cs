using System.Windows;

namespace Client.Modules.Components.Views.ConverterViews
{
    /// <summary>The file analysis window; LocalHelper.ShowFileAnalysisView gives it its FileAnalysisViewModel.</summary>
    public partial class FileAnalysisView : Window
    {
        public FileAnalysisView()
        {
            InitializeComponent();
        }
    }
}
