using System.Windows;

namespace Client.Wpf.Shell
{
    /// <summary>The main window, which holds the login view.</summary>
    public partial class Shell : Window
    {
        public Shell()
        {
            InitializeComponent();
        }
    }
}
