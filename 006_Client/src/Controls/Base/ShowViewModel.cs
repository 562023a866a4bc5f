/*
 * Carries a view's window title, view model and view type for RequestViewHelper.ShowView.
 */
using Client.Common.ViewModel;
using System;

namespace Client.Controls.Base
{
    public class ShowViewModel
    {
        public String WindowTitle { get; set; }
        public ViewModelBase DataContext { get; set; }
        public ViewType ViewType { get; set; }
    }
}
