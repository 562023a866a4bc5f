/*
 * The ring of the batch translation on the ball: a circle with the arc of Percent (0-100) drawn
 * over it from the top, clockwise.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// Draws a light gray ring and, over it, a blue arc for Percent, all inside OnRender. Because
    /// Percent is registered with AffectsRender, every change to it redraws the control.
    /// </summary>
    public class CircleControl : FrameworkElement
    {
        public static readonly DependencyProperty PercentProperty =
            DependencyProperty.Register("Percent", typeof(double), typeof(CircleControl),
                new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsRender));

        public double Percent
        {
            get { return (double)GetValue(PercentProperty); }
            set { SetValue(PercentProperty, value); }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // The 2-pixel inset keeps the 3-wide pen inside the control's bounds; a control too
            // small for this draws nothing.
            var radius = Math.Min(ActualWidth, ActualHeight) / 2 - 2;
            if (radius <= 0) return;
            var center = new Point(ActualWidth / 2, ActualHeight / 2);
            drawingContext.DrawEllipse(null, new Pen(Brushes.LightGray, 3), center, radius, radius);
            // Values are clamped to 0-100. At 100 a whole ellipse is drawn, because an arc whose
            // start and end are the same point draws nothing.
            var percent = Math.Max(0, Math.Min(100, Percent));
            if (percent <= 0) return;
            var pen = new Pen(Brushes.DodgerBlue, 3);
            if (percent >= 100)
            {
                drawingContext.DrawEllipse(null, pen, center, radius, radius);
                return;
            }
            // At 25 the angle is π/2 and the end is (cx+r, cy). At 75 the angle is 3π/2 and the
            // end is (cx-r, cy), with the large-arc flag set.
            var angle = percent / 100 * 2 * Math.PI;
            var start = new Point(center.X, center.Y - radius);
            var end = new Point(center.X + radius * Math.Sin(angle), center.Y - radius * Math.Cos(angle));
            var figure = new PathFigure { StartPoint = start };
            figure.Segments.Add(new ArcSegment(end, new Size(radius, radius), 0, percent > 50, SweepDirection.Clockwise, true));
            var geometry = new PathGeometry();
            geometry.Figures.Add(figure);
            drawingContext.DrawGeometry(null, pen, geometry);
        }
    }
}
