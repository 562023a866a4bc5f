/*
 * Stand-in for the Blend SDK's Arc shape (Microsoft.Expression.Drawing, not served by any registry):
 * the upper half of the ellipse of its box, from its left end over the top to its right end.
 */
using System.Windows;
using System.Windows.Media;

namespace Microsoft.Expression.Shapes
{
    public class Arc : FittedShape
    {
        protected override Geometry BuildGeometry(Rect box)
        {
            double middle = box.Y + box.Height / 2;
            var geometry = new StreamGeometry();
            using (var context = geometry.Open())
            {
                context.BeginFigure(new Point(box.Left, middle), true, false);
                context.ArcTo(new Point(box.Right, middle), new Size(box.Width / 2, box.Height / 2), 0,
                    false, SweepDirection.Clockwise, true, true);
            }
            return geometry;
        }
    }
}
