using Client.Modules.Components.ViewModels;
using System.Windows;

namespace Client.Modules.Components.Views
{
    /// <summary>The memories-and-files window: translation memories, the history file library, file translation.</summary>
    public partial class MemoriesAndFiles : Window
    {
        public MemoriesAndFiles()
        {
            InitializeComponent();
            DataContext = new MemoriesAndFilesViewModel();
        }
    }
}
