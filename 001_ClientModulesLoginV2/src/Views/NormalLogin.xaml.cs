/*
 * Drives the login screen's background animation through an IsStart dependency property: true
 * begins Storyboard2 and starts the embedded RollEarth globe, false pauses both. Unloading stops
 * Storyboard2 so it does not keep running after the view leaves the tree.
 */
using Client.Common;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// NormalLogin.xaml 的交互逻辑
    /// </summary>
    public partial class NormalLogin : UserControl
    {

        public NormalLogin()
        {
            InitializeComponent();
            this.Unloaded += NormalLogin_Unloaded;
        }

        private void NormalLogin_Unloaded(object sender, RoutedEventArgs e)
        {
            Storyboard story2 = this.Resources["Storyboard2"] as Storyboard;
            story2.Stop();
        }

        /// <summary>
        /// The callback runs only when the value changes, so setting true twice does nothing new.
        /// Begin starts Storyboard2 from its beginning, so false followed by true restarts it
        /// rather than resuming it.
        /// </summary>
        public static readonly DependencyProperty IsStartProperty =
            DependencyProperty.Register("IsStart",
                typeof(bool), typeof(NormalLogin),
                new PropertyMetadata(false, (S,E) =>
                {
                    if (S is NormalLogin nl)
                    {
                        if (E.NewValue is bool Start)
                        {
                            if (Start)
                            {
                                Storyboard story2 = nl.Resources["Storyboard2"] as Storyboard;
                                story2.Begin();
                                // Forwarding the same value keeps the globe's own storyboard
                                // starting and pausing in step with Storyboard2.
                                nl.RollEarth.IsStart = Start;
                            }
                            else
                            {
                                Storyboard story2 = nl.Resources["Storyboard2"] as Storyboard;
                                story2.Pause();
                                nl.RollEarth.IsStart = Start;
                            }
                        }
                    }
                }));

        public bool IsStart
        {
            get
            {
                return (bool)GetValue(IsStartProperty);
            }
            set
            {
                SetValue(IsStartProperty, value);
            }
        }

    }
}
