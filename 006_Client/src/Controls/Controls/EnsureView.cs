/*
 * Confirms an action inside a host window and reports the outcome to the EnsureViewModel held in
 * DataContext. It focuses the OK button when that button appears, and closes the window when OK is
 * clicked. It pushes the opt-out checkbox state through CheckedAction on every toggle.
 * FinishInteraction runs from the window's Closed event, so it fires however the window is closed.
 * The hyperlink opens a fixed download page with the system's default handler.
 */
using Client.Controls.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Client.Controls.Controls
{
    /// <summary>
    /// EnsureView.xaml 的交互逻辑
    /// </summary>
    public partial class EnsureView : UserControl
    {
        public EnsureView()
        {
            InitializeComponent();
            Loaded += EnsureView_Loaded;
        }

        private void EnsureView_Loaded(object sender, RoutedEventArgs e)
        {
            // This is subscribed in Loaded, because the control has no parent window to hook until
            // it has been placed in one.
            Window.GetWindow(this).Closed += EnsureView_Closed;
        }

        private void okbtn_Loaded(object sender, RoutedEventArgs e)
        {
            okbtn.Focus();
        }

        private void okbtn_Click(object sender, RoutedEventArgs e)
        {
            // Closing the window raises Closed, and EnsureView_Closed then tells the view model
            // the interaction has ended.
            Window.GetWindow(this).Close();
            
        }

        private void EnsureView_Closed(object sender, EventArgs e)
        {
            (DataContext as EnsureViewModel).FinishInteraction?.Invoke();
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.download.example/UI/module/download.html");
        }

        /// <summary>
        /// Both the Checked and Unchecked handlers pass CB's current IsChecked value, so the view
        /// model receives true or false on each toggle.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            (DataContext as EnsureViewModel).CheckedAction?.Invoke(CB.IsChecked.Value);
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            (DataContext as EnsureViewModel).CheckedAction?.Invoke(CB.IsChecked.Value);
        }
    }
}
