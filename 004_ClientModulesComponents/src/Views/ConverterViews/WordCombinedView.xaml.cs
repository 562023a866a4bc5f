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
        public WordCombinedView()
        {
            InitializeComponent();
            this.DataContext = new WordCombinedViewModel();
            this.Loaded += View_Loaded;
        }

        void View_Loaded(object sender, RoutedEventArgs e)
        {
            var window = System.Windows.Window.GetWindow(this);
            window.Closing += View_Closing;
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
