/*
 * Stand-in for LiveCharts' ColumnSeries: a titled series drawn as columns by its chart, which
 * redraws when its values or its visibility change.
 */
using System.Collections.Specialized;
using System.Windows;
using LiveCharts.Definitions.Series;

namespace LiveCharts.Wpf
{
    public class ColumnSeries : FrameworkElement, ISeriesView
    {
        public static readonly DependencyProperty ValuesProperty = DependencyProperty.Register(
            nameof(Values), typeof(IChartValues), typeof(ColumnSeries), new PropertyMetadata(null, (s, e) =>
            {
                var series = (ColumnSeries)s;
                if (e.OldValue is INotifyCollectionChanged oldValues)
                    oldValues.CollectionChanged -= series.ValuesChanged;
                if (e.NewValue is INotifyCollectionChanged newValues)
                    newValues.CollectionChanged += series.ValuesChanged;
            }));

        public IChartValues Values
        {
            get => (IChartValues)GetValue(ValuesProperty);
            set => SetValue(ValuesProperty, value);
        }

        /// <summary>
        /// A plain property here, unlike LiveCharts' bindable Title; setting it does not redraw the
        /// chart.
        /// </summary>
        public string Title { get; set; }

        internal Charts.Base.Chart Chart { get; set; }

        void ValuesChanged(object sender, NotifyCollectionChangedEventArgs e) => Chart?.InvalidateVisual();

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == ValuesProperty || e.Property == VisibilityProperty)
                Chart?.InvalidateVisual();
        }
    }
}
