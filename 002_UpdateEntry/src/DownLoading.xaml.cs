/*
 * The window that shows the download of an update's package, bound to a DownloadingViewModel.
 */
using System.Windows;

namespace Update.Entry
{
    public partial class DownLoading : Window
    {
        public DownLoading()
        {
            InitializeComponent();
        }
    }
}
