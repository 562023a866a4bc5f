using Client.Modules.Components.Models;
using Client.Modules.Components.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace Client.Modules.Components.Views
{
    /// <summary>
    /// The file-type filter: it creates its FileTypeFilterViewModel with the file types and its
    /// commands; the view that places it reads the choice from the view model
    /// (SelectedFileExtessions, SelectedString).
    /// </summary>
    public partial class FileTypeFilterView : UserControl
    {
        public FileTypeFilterView()
        {
            InitializeComponent();
            var viewModel = new FileTypeFilterViewModel();
            viewModel.InitFileTypes();
            viewModel.InitCommands();
            DataContext = viewModel;
        }

        FileTypeFilterViewModel ViewModel => (FileTypeFilterViewModel)DataContext;

        private void Group_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (groups.SelectedItem is LevelModel model)
                ViewModel.SelectionChangedCommand.Execute(model);
        }

        private void Type_Click(object sender, RoutedEventArgs e)
        {
            var box = (CheckBox)sender;
            ViewModel.ChangeMenuCheckedCommand.Execute(new CheckedDomainItemModel { Model = (LevelModel)box.DataContext, IsChecked = box.IsChecked == true });
        }
    }
}
