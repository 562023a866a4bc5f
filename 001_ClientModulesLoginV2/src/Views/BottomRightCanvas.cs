/*
 * A canvas that puts each child in its bottom-right corner, at the child's own size.
 */
using System.Windows;
using System.Windows.Controls;

namespace Client.Modules.LoginV2.Views
{
    public class BottomRightCanvas : Canvas
    {
        protected override Size ArrangeOverride(Size arrangeSize)
        {
            foreach (UIElement child in InternalChildren)
            {
                var size = child.DesiredSize;
                child.Arrange(new Rect(new Point(arrangeSize.Width - size.Width, arrangeSize.Height - size.Height), size));
            }
            return arrangeSize;
        }
    }
}
