using Client.MapModels;
using Client.Modules.Components.ViewModels;
using System.Windows;

namespace Client.Modules.Components.Views
{
    /// <summary>The theme colour window; it shares the settings' SettingsViewModel.</summary>
    public partial class ThemeColorSettingsView : Window
    {
        public ThemeColorSettingsView()
        {
            InitializeComponent();
        }

        // A colour changed is applied at once.
        private void Color_Changed(object sender, RoutedEventArgs e)
        {
            if (((FrameworkElement)e.OriginalSource).DataContext is BrushVModel brush && brush.Value != null)
                ((SettingsViewModel)DataContext).ColorChangedCommand.Execute(brush);
        }
    }
}
