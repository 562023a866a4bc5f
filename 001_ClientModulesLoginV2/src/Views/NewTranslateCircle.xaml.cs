/*
 * Plays a one-off flip storyboard when the control loads, then hands off to a looping circle
 * animation chosen by the cached batch-translate flag. The Loaded handler subscribes to the flip's
 * Completed event. The Unloaded handler unsubscribes it and stops both circle storyboards, so
 * repeated load and unload cycles never leave more than one subscription.
 */
using Client.Common;
using Client.Service.StaticService;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// NewTranslateCircle.xaml 的交互逻辑
    /// </summary>
    public partial class NewTranslateCircle : UserControl
    {
        public NewTranslateCircle()
        {
            InitializeComponent();
            this.Loaded += NewTranslateCircle_Loaded;
            this.Unloaded += NewTranslateCircle_Unloaded;
        }

        private void NewTranslateCircle_Unloaded(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("NewTranslateCircle_Unloaded");
            Storyboard story0 = this.Resources["InitFilp"] as Storyboard;
            Storyboard story = this.Resources["RunCircle"] as Storyboard;
            Storyboard storyMulti = this.Resources["RunCircleMulti"] as Storyboard;
            // Loaded adds this handler again on every load, so removing it here keeps the count at
            // one.
            story0.Completed -= InitFlip_Completed;
            // Stop(this) matches the Begin(this, true) calls in InitFlip_Completed, which made
            // these storyboards controllable with this as the containing object.
            story.Stop(this);
            storyMulti.Stop(this);
        }

        private void NewTranslateCircle_Loaded(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("NewTranslateCircle_Loaded");
            Storyboard story0 = this.Resources["InitFilp"] as Storyboard;
            story0.Completed += InitFlip_Completed;
            story0.Begin();
        }

        private async void InitFlip_Completed(object sender, EventArgs e)
        {
            Console.WriteLine("InitFlip_Completed");
            // The flag is read when the flip finishes rather than at load, so its value at that
            // moment picks the loop.
            if (CacheService.Current.IsBatchTranslate)
            {
                Storyboard storyMulti = this.Resources["RunCircleMulti"] as Storyboard;
                storyMulti.Begin(this, true);
            }
            else
            {
                Storyboard story = this.Resources["RunCircle"] as Storyboard;
                story.Begin(this, true);
            }
        }

        #region 动画相关
        /// <summary>
        /// Depth-first search that tests each child before its descendants and returns the first
        /// match in that order, or null when the subtree holds none.
        /// </summary>
        private childItem FindVisualChild<childItem>(DependencyObject obj) where childItem : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is childItem)
                    return (childItem)child;
                else
                {
                    childItem childOfChild = FindVisualChild<childItem>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }
            return null;
        }

        private async Task Delay()
        {
            // Waits one second without blocking the UI thread.
            await Task.Delay(1000);
        }
        #endregion
    }
}
