/*
 * Feeds the six column series of the chart with count values and decides, each time new values
 * arrive, whether each series is shown. Each of the six dependency properties holds a collection
 * of ChartValueModel. Its change callback finds the series with the matching name, passes the
 * collection to UpdateColValues, and then shows or collapses that series according to the matching
 * check box. UpdateColValues either overwrites the existing points by position or, on first use,
 * builds a new value list. The axis labels and formatter are plain properties that the XAML
 * reaches through a DataContext pointing at the window itself.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Client.Modules.Components.Extessions;
using Client.Modules.Components.Models;
using LiveCharts;
using LiveCharts.Definitions.Series;

namespace Client.Modules.Components.Views
{
    /// <summary>
    ///     LiveChartsView.xaml 的交互逻辑
    /// </summary>
    public partial class LiveChartsView
    {
        public LiveChartsView()
        {
            // InitializeComponent must run first so that the named fields used by the callbacks,
            // such as chart, Word and cbword, are assigned.
            InitializeComponent();
            // Point i of every series is drawn under Labels[i], so incoming collections must list
            // their counts in this same order of four categories.
            Labels = new[] { "不计空格字符数", "中文字数", "外文字数", "总字数" };
            // Y-axis labels are the number's default text, e.g. 1200 shows as "1200".
            Formatter = value => value.ToString();
            // Labels and Formatter raise no change notification, so DataContext is set only after
            // both hold their values; the XAML bindings then read the final values. Setting it
            // earlier would leave the axes bound to null.
            DataContext = this;
        }

        public SeriesCollection SeriesCollection { get; set; }

        /// <summary>
        /// Bound to the X axis in XAML.
        /// </summary>
        public string[] Labels { get; set; }
        /// <summary>
        /// Bound to the Y axis LabelFormatter in XAML.
        /// </summary>
        public Func<double, string> Formatter { get; set; }

        private LiveCharts.Wpf.ColumnSeries SourceColumn { get; set; }
        private LiveCharts.Wpf.ColumnSeries TargetColumn { get; set; }

        /// <summary>
        /// Each of these six properties carries the counts for one series. Only assigning a
        /// different collection instance runs the callback, so changing items inside the current
        /// collection does not update the chart.
        /// </summary>
        public ObservableCollection<ChartValueModel> WordPoints
        {
            get => (ObservableCollection<ChartValueModel>) GetValue(WordPointsProperty);
            set => SetValue(WordPointsProperty, value);
        }

        public ObservableCollection<ChartValueModel> PdfPoints
        {
            get => (ObservableCollection<ChartValueModel>) GetValue(PdfPointsProperty);
            set => SetValue(PdfPointsProperty, value);
        }

        public ObservableCollection<ChartValueModel> ExcelPoints
        {
            get => (ObservableCollection<ChartValueModel>) GetValue(ExcelPointsProperty);
            set => SetValue(ExcelPointsProperty, value);
        }

        public ObservableCollection<ChartValueModel> PptPoints
        {
            get => (ObservableCollection<ChartValueModel>) GetValue(PptPointsProperty);
            set => SetValue(PptPointsProperty, value);
        }

        public ObservableCollection<ChartValueModel> SourcePoints
        {
            get => (ObservableCollection<ChartValueModel>) GetValue(SourcePointsProperty);
            set => SetValue(SourcePointsProperty, value);
        }

        public ObservableCollection<ChartValueModel> TargetPoints
        {
            get => (ObservableCollection<ChartValueModel>) GetValue(TargetPointsProperty);
            set => SetValue(TargetPointsProperty, value);
        }

        /// <summary>
        ///     更新字数统计图值
        /// </summary>
        private static void UpdateColValues(ISeriesView _ColService, ObservableCollection<ChartValueModel> values)
        {
            var series = _ColService;
            // If the series already holds a non-empty ChartValues<long>, points are overwritten by
            // position and the same list is kept. For example, current [10,20,30,40] with incoming
            // Values 5,6,7,8 becomes [5,6,7,8]. The position of each entry is its own IndexOf in
            // the incoming collection. Otherwise, as on the first update when the XAML series has
            // no values, a new list is built from each entry's Value in order.
            if (series.Values is ChartValues<long> items && items.Any())
                values.ForEach(x => { items[values.IndexOf(x)] = x.Value; });
            else
                series.Values = new ChartValues<long>(values.Select(X => X.Value));
        }

        /// <summary>
        /// The default is null, so the callback first runs when a collection is assigned.
        /// </summary>
        public static readonly DependencyProperty WordPointsProperty = DependencyProperty.Register(
            "WordPoints", typeof(ObservableCollection<ChartValueModel>), typeof(LiveChartsView),
            new PropertyMetadata(null, (s, e) =>
            {
                // Assigning null does nothing: the series keeps its last values and visibility.
                if (s is LiveChartsView self && e.NewValue != null)
                    if (e.NewValue is ObservableCollection<ChartValueModel> values)
                    {
                        // The Cast needs every series in the chart to be a ColumnSeries, and
                        // Single needs exactly one to be named "Word". Because x:Name sets Name,
                        // the series found is the same object as the Word field.
                        var _ColService = ((LiveCharts.Wpf.Charts.Base.Chart) self.chart).Series
                            .Cast<LiveCharts.Wpf.ColumnSeries>()
                            .Single(X => X.Name == "Word");
                        // Values are written before visibility is set, so a collapsed series still
                        // holds the latest counts.
                        UpdateColValues(_ColService, values);
                        // The check box is read only at this moment; ticking or clearing it later
                        // has no effect until new values are assigned.
                        if (!self.cbword.IsChecked.Value)
                            self.Word.Visibility = Visibility.Collapsed;
                        else
                            self.Word.Visibility = Visibility.Visible;
                    }
            }));

        /// <summary>
        /// Same flow as WordPoints, for the series named "Pdf" and check box cbpdf.
        /// </summary>
        public static readonly DependencyProperty PdfPointsProperty = DependencyProperty.Register(
            "PdfPoints", typeof(ObservableCollection<ChartValueModel>), typeof(LiveChartsView),
            new PropertyMetadata(null, (s, e) =>
            {
                // A null assignment is ignored here as well.
                if (s is LiveChartsView self && e.NewValue != null)
                    if (e.NewValue is ObservableCollection<ChartValueModel> value)
                    {
                        var _ColService = ((LiveCharts.Wpf.Charts.Base.Chart) self.chart).Series
                            .Cast<LiveCharts.Wpf.ColumnSeries>()
                            .Single(X => X.Name == "Pdf");
                        UpdateColValues(_ColService, value);
                        if (!self.cbpdf.IsChecked.Value)
                            self.Pdf.Visibility = Visibility.Collapsed;
                        else
                            self.Pdf.Visibility = Visibility.Visible;
                    }
            }));

        /// <summary>
        /// Same flow as WordPoints, for the series named "Excel" and check box cbexcel.
        /// </summary>
        public static readonly DependencyProperty ExcelPointsProperty = DependencyProperty.Register(
            "ExcelPoints", typeof(ObservableCollection<ChartValueModel>), typeof(LiveChartsView),
            new PropertyMetadata(null, (s, e) =>
            {
                if (s is LiveChartsView self && e.NewValue != null)
                    if (e.NewValue is ObservableCollection<ChartValueModel> value)
                    {
                        var _ColService = ((LiveCharts.Wpf.Charts.Base.Chart) self.chart).Series
                            .Cast<LiveCharts.Wpf.ColumnSeries>()
                            .Single(X => X.Name == "Excel");
                        UpdateColValues(_ColService, value);
                        if (!self.cbexcel.IsChecked.Value)
                            self.Excel.Visibility = Visibility.Collapsed;
                        else
                            self.Excel.Visibility = Visibility.Visible;
                    }
            }));

        /// <summary>
        /// Same flow as WordPoints, for the series named "Ppt" and check box cbppt.
        /// </summary>
        public static readonly DependencyProperty PptPointsProperty = DependencyProperty.Register(
            "PptPoints", typeof(ObservableCollection<ChartValueModel>), typeof(LiveChartsView),
            new PropertyMetadata(null, (s, e) =>
            {
                if (s is LiveChartsView self && e.NewValue != null)
                    if (e.NewValue is ObservableCollection<ChartValueModel> value)
                    {
                        var _ColService = ((LiveCharts.Wpf.Charts.Base.Chart) self.chart).Series
                            .Cast<LiveCharts.Wpf.ColumnSeries>()
                            .Single(X => X.Name == "Ppt");
                        UpdateColValues(_ColService, value);
                        if (!self.cbppt.IsChecked.Value)
                            self.Ppt.Visibility = Visibility.Collapsed;
                        else
                            self.Ppt.Visibility = Visibility.Visible;
                    }
            }));

        /// <summary>
        /// Same flow as WordPoints, for the series named "Source" and check box cbsource.
        /// </summary>
        public static readonly DependencyProperty SourcePointsProperty = DependencyProperty.Register(
            "SourcePoints", typeof(ObservableCollection<ChartValueModel>), typeof(LiveChartsView),
            new PropertyMetadata(null, (s, e) =>
            {
                if (s is LiveChartsView self && e.NewValue != null)
                    if (e.NewValue is ObservableCollection<ChartValueModel> value)
                    {
                        var _ColService = ((LiveCharts.Wpf.Charts.Base.Chart) self.chart).Series
                            .Cast<LiveCharts.Wpf.ColumnSeries>()
                            .Single(X => X.Name == "Source");
                        // After the first update, the incoming collection is written by position
                        // into the existing Source points.
                        UpdateColValues(_ColService, value);
                        if (!self.cbsource.IsChecked.Value)
                            self.Source.Visibility = Visibility.Collapsed;
                        else
                            self.Source.Visibility = Visibility.Visible;
                    }
            }));

        /// <summary>
        /// Same flow as WordPoints, for the series named "Target" and check box cbtarget.
        /// </summary>
        public static readonly DependencyProperty TargetPointsProperty = DependencyProperty.Register(
            "TargetPoints", typeof(ObservableCollection<ChartValueModel>), typeof(LiveChartsView),
            new PropertyMetadata(null, (s, e) =>
            {
                if (s is LiveChartsView self && e.NewValue != null)
                    if (e.NewValue is ObservableCollection<ChartValueModel> value)
                    {
                        var _ColService = ((LiveCharts.Wpf.Charts.Base.Chart) self.chart).Series
                            .Cast<LiveCharts.Wpf.ColumnSeries>()
                            .Single(X => X.Name == "Target");
                        UpdateColValues(_ColService, value);
                        // Visibility is set on every update, so a series collapsed earlier is
                        // shown again when cbtarget is checked at the moment new values arrive.
                        if (!self.cbtarget.IsChecked.Value)
                            self.Target.Visibility = Visibility.Collapsed;
                        else
                            self.Target.Visibility = Visibility.Visible;
                    }
            }));
    }
}
