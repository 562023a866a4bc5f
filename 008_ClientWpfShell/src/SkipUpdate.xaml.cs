/*
 * A plain window whose constructor loads its XAML layout, which is a single empty grid.
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Client.Wpf.Shell
{
    public partial class SkipUpdate : Window
    {
        public SkipUpdate()
        {
            this.InitializeComponent();
        }

    }
}
