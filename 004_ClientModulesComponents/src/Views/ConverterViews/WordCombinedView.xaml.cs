/*
 * Code-behind for the Word merge screen. Its constructor assigns a new WordCombinedViewModel, and
 * when the hosting window closes it sets that view model's IsCancelLoad flag.
 */
using Client.Modules.Components.ViewModels.ConverterViewModels;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Client.Modules.Components.Views.ConverterViews
{
    /// <summary>
    /// WordCombinedView.xaml 的交互逻辑
    /// </summary>
    public partial class WordCombinedView : UserControl
    {
        private Window hostWindow;

        public WordCombinedView()
        {
            InitializeComponent();
            this.DataContext = new WordCombinedViewModel();
            this.Loaded += View_Loaded;
            this.Unloaded += View_Unloaded;
        }

        void View_Loaded(object sender, RoutedEventArgs e)
        {
            var window = System.Windows.Window.GetWindow(this);
            window.Closing += View_Closing;
            hostWindow = window;
        }

        void View_Unloaded(object sender, RoutedEventArgs e)
        {
            if (hostWindow != null)
                hostWindow.Closing -= View_Closing;
            hostWindow = null;
        }

        void View_Closing(object sender, CancelEventArgs e)
        {
            // The cast yields null if DataContext has been replaced by another object, and then
            // nothing is set. The close itself is never cancelled here.
            var vm = this.DataContext as WordCombinedViewModel;
            if (vm != null)
                vm.IsCancelLoad = true;
        }
    }
}
