/*
 * A window that stores whether a skip option should be offered and exposes one bindable string
 * property. Pressing the left mouse button anywhere on its outer grid lets the user drag the
 * window.
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Update.Entry;
using Client.Wpf.Shell;
using Client.Service.StaticService;
using Client.Common.ViewModel;

namespace Client.Wpf.Shell
{
    public partial class CheckUpdate : Window
    {
        bool IsShowSkip = false;
        bool IsSkip = false;

        public CheckUpdate(bool _IsShowSkip)
        {
            InitializeComponent();
            this.IsShowSkip = _IsShowSkip;
        }

        private void CheckUpdate_Loaded(object sender, RoutedEventArgs e)
        {
           
        }



        /// <summary>
        /// Backed by MyPropertyProperty so it can take part in binding and styling; reads return
        /// the empty string until something sets a value.
        /// </summary>
        public string MyProperty
        {
            get { return (string)GetValue(MyPropertyProperty); }
            set { SetValue(MyPropertyProperty, value); }
        }

        // Using a DependencyProperty as the backing store for MyProperty.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty MyPropertyProperty =
            DependencyProperty.Register("MyProperty", typeof(string), typeof(CheckUpdate), new PropertyMetadata(""));

        /// <summary>
        /// DragMove only works while the left button is held, which is why it is called from this
        /// MouseLeftButtonDown handler; the window follows the mouse until the button is released.
        /// </summary>
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }
    }
}
