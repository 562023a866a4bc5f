/*
 * Ties the language list to its window. The view follows whichever view model is its DataContext
 * and closes the hosting window once that view model sets IsClose; Cancel closes the window
 * directly. Ticking a language is passed to the view model's CheckedCommand.
 */
using Client.Common.ViewModel;
using Client.Modules.Components.ViewModels;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Client.Modules.Components.Views
{
    /// <summary>The language list; its window closes when the list is saved (IsClose) or cancelled.</summary>
    public partial class SetLangView : UserControl
    {
        public SetLangView()
        {
            InitializeComponent();
            DataContextChanged += (s, e) =>
            {
                // The old view model is unhooked first, so a replaced view model can no longer
                // close this window.
                if (e.OldValue is ViewModelBase old)
                    old.PropertyChanged -= ViewModel_PropertyChanged;
                if (e.NewValue is ViewModelBase now)
                    now.PropertyChanged += ViewModel_PropertyChanged;
            };
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to IsClose that leave it false are ignored. Dispatcher.Invoke moves the
            // close onto the UI thread, and the null check covers a view that is not in any
            // window.
            if (e.PropertyName == nameof(ViewModelBase.IsClose) && ((ViewModelBase)sender).IsClose)
                Dispatcher.Invoke(() => Window.GetWindow(this)?.Close());
        }

        // A language ticked: the list keeps to its limit.
        private void Flag_Checked(object sender, RoutedEventArgs e)
        {
            ((SetLangViewModel)DataContext).CheckedCommand.Execute(((FrameworkElement)sender).DataContext);
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes the window directly, without running any command on the view model.
            Window.GetWindow(this)?.Close();
        }
    }
}
