/*
 * Shows a hint ring around its element in the adorner layer while AdornerAttched.IsShowAdorner is
 * set on the element, and takes it away when it is cleared.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Interactivity;
using System.Windows.Media;

namespace Client.Controls.Attched
{
    /// <summary>
    /// Attached to one element, it holds at most one ring at a time.
    /// </summary>
    public class AdornderBehavior : Behavior<FrameworkElement>
    {
        /// <summary>
        /// Null while no ring is shown; it also guards against adding a second ring.
        /// </summary>
        private RingAdorner adorner;

        private readonly DependencyPropertyDescriptor descriptor =
            DependencyPropertyDescriptor.FromProperty(AdornerAttched.IsShowAdornerProperty, typeof(FrameworkElement));

        protected override void OnAttached()
        {
            base.OnAttached();
            // Only later changes trigger the handler, so a value already set before attaching
            // shows no ring until it changes.
            descriptor.AddValueChanged(AssociatedObject, IsShowAdornerChanged);
        }

        protected override void OnDetaching()
        {
            // The descriptor holds a strong reference to the handler, so it must be removed here,
            // or the element and this behavior stay referenced.
            descriptor.RemoveValueChanged(AssociatedObject, IsShowAdornerChanged);
            Remove();
            base.OnDetaching();
        }

        private void IsShowAdornerChanged(object sender, System.EventArgs e)
        {
            if (AdornerAttched.GetIsShowAdorner(AssociatedObject))
            {
                var layer = AdornerLayer.GetAdornerLayer(AssociatedObject);
                // Before the element sits under an adorner layer there is none, and nothing is
                // shown until the property changes again.
                if (layer != null && adorner == null)
                {
                    adorner = new RingAdorner(AssociatedObject);
                    layer.Add(adorner);
                }
            }
            else
            {
                Remove();
            }
        }

        private void Remove()
        {
            if (adorner != null)
            {
                // The layer may be gone once the element has left the tree; the field is cleared
                // either way.
                AdornerLayer.GetAdornerLayer(AssociatedObject)?.Remove(adorner);
                adorner = null;
            }
        }

        private class RingAdorner : Adorner
        {
            public RingAdorner(UIElement element) : base(element)
            {
                // The ring ignores the mouse, so clicks reach the element underneath.
                IsHitTestVisible = false;
            }

            protected override void OnRender(DrawingContext drawingContext)
            {
                var size = AdornedElement.RenderSize;
                // The radii are half the size plus 3: a 40x20 element gets a ring centred at
                // (20,10) with radii 23 and 13, drawn just outside its edges.
                drawingContext.DrawEllipse(null, new Pen(Brushes.White, 2), new Point(size.Width / 2, size.Height / 2), size.Width / 2 + 3, size.Height / 2 + 3);
            }
        }
    }
}
