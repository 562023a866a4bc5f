using Client.Common.ViewModel;
using Client.Controls.View;
using System.Windows;

namespace Client.Modules.Components.Views
{
    /// <summary>Closes the dialog (RequestWindow) of a view when the view model it shows is done (IsClose); a view shown in another window stays.</summary>
    public static class ViewModelClose
    {
        public static void CloseWindowWhenDone(FrameworkElement view)
        {
            view.DataContextChanged += (sender, e) =>
            {
                if (e.NewValue is ViewModelBase viewModel)
                    viewModel.PropertyChanged += (s, a) =>
                    {
                        if (a.PropertyName == nameof(ViewModelBase.IsClose) && viewModel.IsClose && Window.GetWindow(view) is RequestWindow window)
                            window.Close();
                    };
            };
        }
    }
}
