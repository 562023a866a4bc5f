/*
 * Hosts the file-type filter. The constructor builds and prepares its own view model and sets it
 * on the inner root element, so the control's own DataContext stays free for bindings that the
 * placing view sets on it. Whenever the view model's chosen extensions change, they are copied
 * into a dependency property. Group selections and check box clicks in the XAML are sent on as
 * commands to that view model.
 */
using Client.Modules.Components.Models;
using Client.Modules.Components.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace Client.Modules.Components.Views
{
    /// <summary>
    /// The file-type filter: it creates its FileTypeFilterViewModel with the file types and its
    /// commands, and gives the extensions chosen to the view that places it (SelectedFileExtessions,
    /// e.g. bound OneWayToSource to its view model).
    /// </summary>
    public partial class FileTypeFilterView : UserControl
    {
        public FileTypeFilterView()
        {
            InitializeComponent();
            var viewModel = new FileTypeFilterViewModel();
            // Both setup calls run before root.DataContext is set, so the XAML binds to a view
            // model that is already filled and has its commands ready.
            viewModel.InitFileTypes();
            viewModel.InitCommands();
            viewModel.PropertyChanged += (s, e) =>
            {
                // Only this property is pushed outward, and other changes stay inside the view
                // model.
                if (e.PropertyName == nameof(FileTypeFilterViewModel.SelectedFileExtessions))
                    SelectedFileExtessions = viewModel.SelectedFileExtessions;
            };
            root.DataContext = viewModel;
        }

        public static readonly DependencyProperty SelectedFileExtessionsProperty =
            DependencyProperty.Register(nameof(SelectedFileExtessions), typeof(string[]), typeof(FileTypeFilterView), new PropertyMetadata(null));

        public string[] SelectedFileExtessions
        {
            get { return (string[])GetValue(SelectedFileExtessionsProperty); }
            set { SetValue(SelectedFileExtessionsProperty, value); }
        }

        /// <summary>
        /// Valid only once the constructor has set root.DataContext; the handlers below rely on
        /// that.
        /// </summary>
        FileTypeFilterViewModel ViewModel => (FileTypeFilterViewModel)root.DataContext;

        private void Group_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection (null) or an item that is not a LevelModel sends no command.
            if (groups.SelectedItem is LevelModel model)
                ViewModel.SelectionChangedCommand.Execute(model);
        }

        private void Type_Click(object sender, RoutedEventArgs e)
        {
            var box = (CheckBox)sender;
            // IsChecked is a bool?, so an indeterminate box (null) counts as unchecked.
            ViewModel.ChangeMenuCheckedCommand.Execute(new CheckedDomainItemModel { Model = (LevelModel)box.DataContext, IsChecked = box.IsChecked == true });
        }
    }
}
