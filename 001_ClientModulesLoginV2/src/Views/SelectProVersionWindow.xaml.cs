using Client.Modules.LoginV2.ViewModels;
using System;
using System.Windows;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>The choice of the Pro version's edition; OK hands the edition checked on to SuccessedAction.</summary>
    public partial class SelectProVersionWindow : Window
    {
        public SelectProVersionWindow()
        {
            InitializeComponent();
        }

        /// <summary>Gets the edition, and isNew: not to ask again at the next login.</summary>
        public Action<(ProVersionModel domain, bool isNew)> SuccessedAction { get; set; }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = (SelectProVersionViewModel)DataContext;
            if (viewModel.Selected == null)
                return;
            Close();
            SuccessedAction?.Invoke((viewModel.Selected, !viewModel.IsShowAfterLogined));
        }
    }
}
