/*
 * The window follows its view model. A true IsActive shows and activates it, and a false one hides
 * it. Closing is cancelled and clears IsActive instead. A true IsSetSourceLastCaret focuses the
 * source box with the caret at the end.
 */
using Client.Modules.LoginV2.ViewModels;
using System.ComponentModel;
using System.Windows;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>The text translation window: shown while its view model is active; closing only hides it.</summary>
    public partial class TextTranslateView : Window
    {
        public TextTranslateView()
        {
            InitializeComponent();
            // The handler moves from the old view model to the new one, so a replaced view model
            // no longer shows or hides this window.
            DataContextChanged += (sender, e) =>
            {
                if (e.OldValue is TextTranslateViewViewModel old)
                    old.PropertyChanged -= ViewModel_PropertyChanged;
                if (e.NewValue is TextTranslateViewViewModel model)
                    model.PropertyChanged += ViewModel_PropertyChanged;
            };
            Closing += (sender, e) =>
            {
                if (DataContext is TextTranslateViewViewModel model)
                {
                    // Cancelling keeps the window for its next show; once the view model reports
                    // IsActive false, ViewModel_PropertyChanged hides it.
                    e.Cancel = true;
                    model.IsActive = false;
                }
            };
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var model = (TextTranslateViewViewModel)sender;
            if (e.PropertyName == nameof(TextTranslateViewViewModel.IsActive))
            {
                if (model.IsActive)
                {
                    Show();
                    Activate();
                }
                else
                {
                    Hide();
                }
            }
            else if (e.PropertyName == nameof(TextTranslateViewViewModel.IsSetSourceLastCaret) && model.IsSetSourceLastCaret)
            {
                source.Focus();
                // With the text "abc", the caret goes to index 3, after the last character.
                source.CaretIndex = source.Text.Length;
            }
        }
    }
}
