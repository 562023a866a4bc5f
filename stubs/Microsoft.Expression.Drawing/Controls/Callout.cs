/*
 * Stand-in for the Blend SDK's Callout (Microsoft.Expression.Drawing, not served by any registry):
 * a speech balloon around its content. The body, a rounded rectangle, holds the content; under it a
 * tail points down to the left. It is drawn with Background and BorderBrush/BorderThickness.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Microsoft.Expression.Controls
{
    public class Callout : ContentControl
    {
        private const double TailHeight = 16;
        private const double CornerRadius = 6;

        protected override Size MeasureOverride(Size constraint)
        {
            var body = base.MeasureOverride(new Size(constraint.Width, Math.Max(0, constraint.Height - TailHeight)));
            return new Size(body.Width, body.Height + TailHeight);
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            base.ArrangeOverride(new Size(arrangeBounds.Width, Math.Max(0, arrangeBounds.Height - TailHeight)));
            return arrangeBounds;
        }

        // Control leaves these to its template; here the balloon draws them, so a change redraws it.
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == BackgroundProperty || e.Property == BorderBrushProperty || e.Property == BorderThicknessProperty)
                InvalidateVisual();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            double width = RenderSize.Width, height = RenderSize.Height;
            double bodyHeight = Math.Max(0, height - TailHeight);
            var body = new RectangleGeometry(new Rect(0, 0, width, bodyHeight), CornerRadius, CornerRadius);
            var tail = new StreamGeometry();
            using (var context = tail.Open())
            {
                context.BeginFigure(new Point(width * 0.2, bodyHeight), true, true);
                context.LineTo(new Point(width * 0.1, height), true, true);
                context.LineTo(new Point(width * 0.35, bodyHeight), true, true);
            }
            var balloon = Geometry.Combine(body, tail, GeometryCombineMode.Union, null);
            var thickness = BorderThickness.Left;
            var pen = BorderBrush != null && thickness > 0 ? new Pen(BorderBrush, thickness) : null;
            drawingContext.DrawGeometry(Background, pen, balloon);
        }
    }
}
