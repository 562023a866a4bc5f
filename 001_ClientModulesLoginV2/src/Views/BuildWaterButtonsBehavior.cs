/*
 * The offline edition's language buttons around the ball after the login: BuildWaterDisplays puts
 * the languages (Items) into the path lists of the element (pathList1..pathList5, in turn), ShowWater
 * shows them and then runs SplitComplete, HideWater hides them and then runs JoinComplete.
 */
using Client.MapModels;
using Microsoft.Expression.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Interactivity;

namespace Client.Modules.LoginV2.Views
{
    public class BuildWaterButtonsBehavior : Behavior<FrameworkElement>
    {
        public static readonly DependencyProperty ItemsProperty =
            DependencyProperty.Register("Items", typeof(object), typeof(BuildWaterButtonsBehavior), new PropertyMetadata(null));

        /// <summary>The languages shown as buttons.</summary>
        public object Items
        {
            get { return GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        /// <summary>Set once the buttons are built.</summary>
        public bool isInit;

        public Action SplitComplete { get; set; }

        public Action JoinComplete { get; set; }

        public void BuildWaterDisplays(IEnumerable<FlagInfoVModel> flags)
        {
            var lists = Enumerable.Range(1, 5).Select(i => AssociatedObject?.FindName("pathList" + i) as PathListBox).Where(l => l != null).ToList();
            if (flags == null || !lists.Any())
            {
                return;
            }
            var all = flags.ToList();
            for (var i = 0; i < lists.Count; i++)
            {
                lists[i].ItemsSource = all.Where((flag, index) => index % lists.Count == i).ToList();
            }
            isInit = true;
        }

        public void ShowWater()
        {
            if (AssociatedObject == null) return;
            AssociatedObject.Visibility = Visibility.Visible;
            SplitComplete?.Invoke();
        }

        public void HideWater()
        {
            if (AssociatedObject == null) return;
            AssociatedObject.Visibility = Visibility.Collapsed;
            JoinComplete?.Invoke();
        }
    }
}
