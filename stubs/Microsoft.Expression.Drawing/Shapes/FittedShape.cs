/*
 * Stand-in part of the Blend SDK's Microsoft.Expression.Drawing (not served by any registry): the
 * common ground of its shapes here. Such a shape fills the box that layout gives it and draws, with
 * Fill and Stroke, the geometry that the subclass builds in that box less half the stroke.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Microsoft.Expression.Shapes
{
    public abstract class FittedShape : Shape
    {
        /// <summary>The shape's geometry inside the given box.</summary>
        protected abstract Geometry BuildGeometry(Rect box);

        protected override Geometry DefiningGeometry
        {
            get
            {
                double inset = Stroke == null || double.IsNaN(StrokeThickness) ? 0 : Math.Abs(StrokeThickness) / 2;
                var box = new Rect(inset, inset,
                    Math.Max(0, RenderSize.Width - 2 * inset), Math.Max(0, RenderSize.Height - 2 * inset));
                var geometry = BuildGeometry(box);
                geometry.Freeze();
                return geometry;
            }
        }

        // Like an ellipse, the shape asks for no room of its own and takes the size it is given.
        protected override Size MeasureOverride(Size constraint)
        {
            return new Size();
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            return finalSize;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            Pen pen = null;
            if (Stroke != null && StrokeThickness > 0)
            {
                pen = new Pen(Stroke, StrokeThickness)
                {
                    StartLineCap = StrokeStartLineCap,
                    EndLineCap = StrokeEndLineCap,
                    DashCap = StrokeDashCap,
                    LineJoin = StrokeLineJoin,
                    MiterLimit = StrokeMiterLimit,
                };
                if (StrokeDashArray != null && StrokeDashArray.Count > 0)
                    pen.DashStyle = new DashStyle(StrokeDashArray, StrokeDashOffset);
            }
            drawingContext.DrawGeometry(Fill, pen, DefiningGeometry);
        }
    }
}
