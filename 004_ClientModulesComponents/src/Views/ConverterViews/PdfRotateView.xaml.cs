/*
 * Code-behind for the PDF rotation screen: it sets a new PdfRotateViewModel as DataContext, hooks
 * the host window's Closing after the control loads, and forwards grid selection changes to the
 * view model's command.
 */
using Client.Modules.Components.ViewModels.ConverterViewModels;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Client.Modules.Components.Views.ConverterViews
{
    /// <summary>
    /// PdfRotateView.xaml 的交互逻辑
    /// </summary>
    public partial class PdfRotateView : UserControl
    {
        public PdfRotateView()
        {
            InitializeComponent();
            this.DataContext = new PdfRotateViewModel();
            this.Loaded += View_Loaded;
            this.Unloaded += View_Unloaded;
        }

        private Window _hostWindow;

        private void View_Unloaded(object sender, RoutedEventArgs e)
        {
            if (_hostWindow != null)
            {
                _hostWindow.Closing -= View_Closing;
                _hostWindow = null;
            }
        }

        /// <summary>
        /// The host window can only be found once the control sits in a window's visual tree, so
        /// the Closing hook waits for Loaded.
        /// </summary>
        void View_Loaded(object sender, RoutedEventArgs e)
        {
            var window = System.Windows.Window.GetWindow(this);
            if (_hostWindow != null)
                _hostWindow.Closing -= View_Closing;
            _hostWindow = window;
            window.Closing -= View_Closing;
            window.Closing += View_Closing;
        }

        void View_Closing(object sender, CancelEventArgs e)
        {
            var vm = this.DataContext as PdfRotateViewModel;
            if (vm != null)
                vm.IsCancelLoad = true;
        }

        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PdfRotateViewModel _vm = this.DataContext as PdfRotateViewModel;
            // SelectedItem is null when the selection is cleared; then there is no file to show.
            if (_vm != null && (sender as DataGrid).SelectedItem != null)
                _vm.FileInfoChangedCommand.Execute((sender as DataGrid).SelectedItem);
        }

        private void ConverterStartView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            System.Console.WriteLine("ConverterStartView_DataContextChanged");
        }
    }
}
