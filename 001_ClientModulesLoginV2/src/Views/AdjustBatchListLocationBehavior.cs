/*
 * Places the batch list beside the floating ball, on the side that BatchLocation names, so it stays
 * on the screen wherever the ball sits. InvokeAction places it again (the ball moved or a batch
 * started).
 */
using System;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Media;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// Moves the attached list with a TranslateTransform measured from its visual parent's top-left
    /// corner, so the list ends up outside the ball on the chosen side. The placement is worked out
    /// again when the list's size changes, when BatchLocation changes, and whenever a caller runs
    /// InvokeAction while the behaviour is attached.
    /// </summary>
    public class AdjustBatchListLocationBehavior : Behavior<FrameworkElement>
    {
        /// <summary>
        /// When the behaviour is not attached, the change callback does nothing, because Adjust
        /// finds no parent and returns.
        /// </summary>
        public static readonly DependencyProperty BatchLocationProperty =
            DependencyProperty.Register("BatchLocation", typeof(BatchLocation), typeof(AdjustBatchListLocationBehavior),
                new PropertyMetadata(BatchLocation.BottomLeft, (sender, e) => (sender as AdjustBatchListLocationBehavior).Adjust()));

        public BatchLocation BatchLocation
        {
            get { return (BatchLocation)GetValue(BatchLocationProperty); }
            set { SetValue(BatchLocationProperty, value); }
        }

        /// <summary>Places the list again; set while the behaviour is attached.</summary>
        public Action InvokeAction { get; private set; }

        protected override void OnAttached()
        {
            base.OnAttached();
            InvokeAction = Adjust;
            // The offsets depend on the list's own ActualWidth and ActualHeight, so every resize
            // has to place the list again.
            AssociatedObject.SizeChanged += AssociatedObject_SizeChanged;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.SizeChanged -= AssociatedObject_SizeChanged;
            InvokeAction = null;
            base.OnDetaching();
        }

        private void AssociatedObject_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Adjust();
        }

        private void Adjust()
        {
            var element = AssociatedObject;
            // Only a FrameworkElement parent gives the ball's size; without one the list stays
            // where it is.
            var ball = element == null ? null : VisualTreeHelper.GetParent(element) as FrameworkElement;
            if (ball == null)
            {
                return;
            }
            // An existing TranslateTransform is reused, and any other kind of RenderTransform is
            // replaced.
            var translate = element.RenderTransform as TranslateTransform;
            if (translate == null)
            {
                element.RenderTransform = translate = new TranslateTransform();
            }
            element.HorizontalAlignment = HorizontalAlignment.Left;
            element.VerticalAlignment = VerticalAlignment.Top;
            var left = BatchLocation == BatchLocation.TopLeft || BatchLocation == BatchLocation.BottomLeft;
            var top = BatchLocation == BatchLocation.TopLeft || BatchLocation == BatchLocation.TopRight;
            // For a 60×60 ball and a 200×120 list, TopRight gives X=60 and Y=-120, so the list
            // sits right of the ball and above it; BottomLeft gives X=-200 and Y=60.
            translate.X = left ? -element.ActualWidth : ball.ActualWidth;
            translate.Y = top ? -element.ActualHeight : ball.ActualHeight;
        }
    }
}
