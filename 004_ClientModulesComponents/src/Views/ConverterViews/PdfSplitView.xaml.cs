/*
 * Code-behind for the PDF split screen. It creates its PdfSplitViewModel as DataContext and, once
 * loaded, makes the host window's Closing set the view model's IsCancelLoad flag.
 */
using Client.Modules.Components.ViewModels.ConverterViewModels;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Client.Modules.Components.Views.ConverterViews
{
    /// <summary>
    /// PdfSplitView.xaml 的交互逻辑
    /// </summary>
    public partial class PdfSplitView : UserControl
    {
        public PdfSplitView()
        {
            InitializeComponent();
            this.DataContext = new PdfSplitViewModel();
            this.Loaded += View_Loaded;
            this.Unloaded += View_Unloaded;
        }

        private Window hostWindow;

        /// <summary>
        /// Window.GetWindow finds the host only after the control has joined a window's visual
        /// tree, hence the wait for Loaded.
        /// </summary>
        void View_Loaded(object sender, RoutedEventArgs e)
        {
            var window = System.Windows.Window.GetWindow(this);
            window.Closing += View_Closing;
            hostWindow = window;
        }

        void View_Unloaded(object sender, RoutedEventArgs e)
        {
            if (hostWindow != null)
            {
                hostWindow.Closing -= View_Closing;
                hostWindow = null;
            }
        }

        void View_Closing(object sender, CancelEventArgs e)
        {
            var vm = this.DataContext as PdfSplitViewModel;
            if (vm != null)
                vm.IsCancelLoad = true;
        }
    }
}
