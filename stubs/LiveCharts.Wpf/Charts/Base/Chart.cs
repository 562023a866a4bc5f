/*
 * Stand-in for LiveCharts' Chart: draws its visible column series as bars, one group of bars per
 * category labelled from the X axis, the Y axis' scale from 0 to the largest value, and the legend
 * of the series' titles on top. The axes take the chart's DataContext for their bindings.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace LiveCharts.Wpf.Charts.Base
{
    /// <summary>
    /// Draws everything itself, with none of LiveCharts' animation, tooltips or zooming.
    /// </summary>
    public class Chart : FrameworkElement
    {
        static readonly Brush[] Colors = { Brushes.SteelBlue, Brushes.IndianRed, Brushes.SeaGreen, Brushes.Goldenrod, Brushes.MediumPurple, Brushes.DarkCyan };

        public Chart()
        {
            Series.CollectionChanged += (s, e) => Adopt(e, item => ((ColumnSeries)item).Chart = this);
            AxisX.CollectionChanged += (s, e) => Adopt(e, item => ((Axis)item).Chart = this);
            AxisY.CollectionChanged += (s, e) => Adopt(e, item => ((Axis)item).Chart = this);
            DataContextChanged += (s, e) =>
            {
                foreach (var axis in AxisX.Concat(AxisY))
                    axis.DataContext = DataContext;
            };
        }

        public SeriesCollection Series { get; } = new SeriesCollection();

        public ObservableCollection<Axis> AxisX { get; } = new ObservableCollection<Axis>();

        public ObservableCollection<Axis> AxisY { get; } = new ObservableCollection<Axis>();

        public LegendLocation LegendLocation { get; set; }

        void Adopt(NotifyCollectionChangedEventArgs e, Action<object> adopt)
        {
            foreach (var item in e.NewItems ?? new object[0])
            {
                adopt(item);
                if (item is FrameworkElement element)
                    element.DataContext = DataContext;
            }
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext dc)
        {
            dc.DrawRectangle(Brushes.White, null, new Rect(0, 0, ActualWidth, ActualHeight));
            // Only column series are drawn; LiveCharts' CartesianChart also draws line, row and
            // other series.
            var series = Series.OfType<ColumnSeries>().Where(s => s.Visibility == Visibility.Visible && s.Values != null).ToList();
            var top = 0.0;
            // Only a top legend is drawn; LiveCharts also has bottom, left and right legends.
            if (LegendLocation == LegendLocation.Top)
            {
                var x = 50.0;
                foreach (var s in series)
                {
                    dc.DrawRectangle(Colors[Series.IndexOf(s) % Colors.Length], null, new Rect(x, 6, 12, 12));
                    var title = Text(s.Title ?? s.Name);
                    dc.DrawText(title, new Point(x + 16, 4));
                    x += title.Width + 36;
                }
                top = 24;
            }
            var values = series.Select(s => s.Values.Cast<object>().Select(v => Convert.ToDouble(v)).ToList()).ToList();
            var max = Math.Max(1, values.SelectMany(v => v).DefaultIfEmpty(0).Max());
            // Only the first X and Y axis are used; LiveCharts can show several.
            var labels = AxisX.FirstOrDefault()?.Labels;
            var format = AxisY.FirstOrDefault()?.LabelFormatter ?? (v => v.ToString(CultureInfo.CurrentCulture));
            var count = Math.Max(values.Select(v => v.Count).DefaultIfEmpty(0).Max(), labels?.Count ?? 0);
            var plot = new Rect(50, top + 10, Math.Max(1, ActualWidth - 60), Math.Max(1, ActualHeight - top - 40));
            var axisPen = new Pen(Brushes.Gray, 1);
            dc.DrawLine(axisPen, plot.BottomLeft, plot.BottomRight);
            dc.DrawLine(axisPen, plot.BottomLeft, plot.TopLeft);
            // Only 0 and the largest value label the Y axis, not LiveCharts' evenly stepped
            // separators.
            dc.DrawText(Text(format(0)), new Point(4, plot.Bottom - 8));
            dc.DrawText(Text(format(max)), new Point(4, plot.Top - 8));
            if (count == 0)
                return;
            var group = plot.Width / count;
            var bar = group / (series.Count + 1);
            for (var i = 0; i < count; i++)
            {
                for (var k = 0; k < series.Count; k++)
                {
                    if (i >= values[k].Count)
                        continue;
                    var height = plot.Height * values[k][i] / max;
                    var brush = Colors[Series.IndexOf(series[k]) % Colors.Length];
                    dc.DrawRectangle(brush, null, new Rect(plot.Left + i * group + bar / 2 + k * bar, plot.Bottom - height, bar, height));
                }
                if (labels != null && i < labels.Count)
                {
                    var label = Text(labels[i]);
                    dc.DrawText(label, new Point(plot.Left + i * group + (group - label.Width) / 2, plot.Bottom + 4));
                }
            }
        }

        FormattedText Text(string text)
        {
            return new FormattedText(text ?? string.Empty, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("Segoe UI"), 12, Brushes.Black, VisualTreeHelper.GetDpi(this).PixelsPerDip);
        }
    }
}
