/*
 * Scrolls a DataGrid so that the item bound to ScrolledItem becomes visible each time that
 * property changes to a non-null value.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace Client.Modules.Components.Behaviors
{
    public class ScrollToViewBehavior : Behavior<DataGrid>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
        }

        #region ScrolledItem
 
        public static readonly DependencyProperty ScrolledItemProperty =
            DependencyProperty.Register(nameof(ScrolledItem), typeof(object), typeof(ScrollToViewBehavior),
              new PropertyMetadata(null, (s, e) =>
              {
                  // Null is ignored, and setting the same item again does not scroll again, since
                  // WPF raises no change callback for an equal value.
                  if (s is ScrollToViewBehavior be && e.NewValue != null)
                  {
                      be.AssociatedObject.ScrollIntoView(e.NewValue);
                  }
              }));
        public object ScrolledItem
        {
            set { SetValue(ScrolledItemProperty, value); }
            get { return GetValue(ScrolledItemProperty); }
        }

        #endregion
    }
}
