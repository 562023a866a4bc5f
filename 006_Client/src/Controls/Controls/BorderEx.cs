/*
 * A border whose content is clipped to its rounded corners, so a child does not show past the
 * corner radius.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Client.Controls.Controls
{
    public class BorderEx : Border
    {
        protected override Size ArrangeOverride(Size finalSize)
        {
            var size = base.ArrangeOverride(finalSize);
            if (Child != null)
            {
                var radius = CornerRadius.TopLeft;
                Child.Clip = new RectangleGeometry(new Rect(Child.RenderSize), radius, radius);
            }
            return size;
        }
    }
}
