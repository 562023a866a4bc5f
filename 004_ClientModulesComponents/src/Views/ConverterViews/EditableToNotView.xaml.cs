/*
 * Builds the editable-to-not tool's XAML and then gives it a fresh view model of its own, so
 * whatever hosts it passes none.
 */
using Client.Modules.Components.ViewModels.ConverterViewModels;
using System.Windows.Controls;

namespace Client.Modules.Components.Views.ConverterViews
{
    /// <summary>The tool view of EditableToNotViewModel, which it creates.</summary>
    public partial class EditableToNotView : UserControl
    {
        public EditableToNotView()
        {
            InitializeComponent();
            // Set after InitializeComponent, so each instance binds to its own new view model.
            DataContext = new EditableToNotViewModel();
        }
    }
}
