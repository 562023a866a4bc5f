/*
 * Stand-in for the Blend SDK's LineArrow (Microsoft.Expression.Drawing, not served by any registry):
 * a line across its box from the top-left to the bottom-right corner, with an arrowhead at the end.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Microsoft.Expression.Shapes;

namespace Microsoft.Expression.Controls
{
    public class LineArrow : FittedShape
    {
        private const double HeadLength = 10;
        private const double HeadAngle = 30;

        protected override Geometry BuildGeometry(Rect box)
        {
            Point start = box.TopLeft, end = box.BottomRight;
            var geometry = new StreamGeometry();
            using (var context = geometry.Open())
            {
                context.BeginFigure(start, false, false);
                context.LineTo(end, true, true);
                var back = start - end;
                if (back.Length > 0)
                {
                    back *= Math.Min(HeadLength, back.Length / 2) / back.Length;
                    var turn = Matrix.Identity;
                    turn.Rotate(HeadAngle);
                    context.BeginFigure(end + turn.Transform(back), false, false);
                    context.LineTo(end, true, true);
                    turn.Rotate(-2 * HeadAngle);
                    context.LineTo(end + turn.Transform(back), true, true);
                }
            }
            return geometry;
        }
    }
}
