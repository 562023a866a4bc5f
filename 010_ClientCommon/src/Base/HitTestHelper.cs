using System.Windows;
using System.Windows.Input;

namespace Client.Common.Base
{
    public static class HitTestHelper
    {
        /// <summary>Whether the mouse is over the element's box.</summary>
        public static bool IsMouseIn(FrameworkElement element)
        {
            var point = Mouse.GetPosition(element);
            return new Rect(element.RenderSize).Contains(point);
        }
    }
}
