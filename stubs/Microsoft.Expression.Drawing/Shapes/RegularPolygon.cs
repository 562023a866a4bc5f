/*
 * Stand-in for the Blend SDK's RegularPolygon shape (Microsoft.Expression.Drawing, not served by any
 * registry): a regular hexagon inscribed in the ellipse of its box, with a corner at the top.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace Microsoft.Expression.Shapes
{
    public class RegularPolygon : FittedShape
    {
        private const int Corners = 6;

        protected override Geometry BuildGeometry(Rect box)
        {
            double radiusX = box.Width / 2, radiusY = box.Height / 2;
            var center = new Point(box.X + radiusX, box.Y + radiusY);
            var geometry = new StreamGeometry();
            using (var context = geometry.Open())
            {
                for (int i = 0; i < Corners; i++)
                {
                    double angle = -Math.PI / 2 + i * 2 * Math.PI / Corners;
                    var corner = new Point(center.X + radiusX * Math.Cos(angle), center.Y + radiusY * Math.Sin(angle));
                    if (i == 0)
                        context.BeginFigure(corner, true, true);
                    else
                        context.LineTo(corner, true, true);
                }
            }
            return geometry;
        }
    }
}
