using Client.Common.ViewModel;
using System;
using System.Windows;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>The local events (translations and exports) of the user, with paging and filters.</summary>
    public partial class LocalEventsView : Window
    {
        public LocalEventsView()
        {
            InitializeComponent();
            Closed += LocalEventsView_Closed;
        }

        // The view model's message subscriptions end with the window.
        private void LocalEventsView_Closed(object sender, EventArgs e)
        {
            (DataContext as ViewModelBase)?.UnLoadedAction();
        }
    }
}
