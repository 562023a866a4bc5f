/*
 * Code-behind for the Word split screen. It gives the control a new WordSplitViewModel and raises
 * that view model's IsCancelLoad flag when the hosting window starts closing.
 */
using Client.Modules.Components.ViewModels.ConverterViewModels;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Client.Modules.Components.Views.ConverterViews
{
    /// <summary>
    /// WordSplitView.xaml 的交互逻辑
    /// </summary>
    public partial class WordSplitView : UserControl
    {
        public WordSplitView()
        {
            InitializeComponent();
            // Each view instance gets its own view model, set after InitializeComponent, so the
            // XAML bindings resolve against it.
            this.DataContext = new WordSplitViewModel();
            this.Loaded += View_Loaded;
            this.Unloaded += View_Unloaded;
        }

        Window _hostWindow;

        void View_Loaded(object sender, RoutedEventArgs e)
        {
            var window = System.Windows.Window.GetWindow(this);
            if (_hostWindow != null)
                _hostWindow.Closing -= View_Closing;
            _hostWindow = window;
            window.Closing += View_Closing;
        }

        void View_Unloaded(object sender, RoutedEventArgs e)
        {
            if (_hostWindow != null)
                _hostWindow.Closing -= View_Closing;
            _hostWindow = null;
        }

        void View_Closing(object sender, CancelEventArgs e)
        {
            var vm = this.DataContext as WordSplitViewModel;
            if (vm != null)
                vm.IsCancelLoad = true;
        }
    }
}
