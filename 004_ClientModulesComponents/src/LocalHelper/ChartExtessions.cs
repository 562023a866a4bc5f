using Client.Modules.Components.ViewModels.ConverterViewModels;
using Client.Modules.Components.Views;
using System;
using System.Windows.Data;

namespace Client.Modules.Components.LocalHelper
{
    public static class ChartExtessions
    {
        /// <summary>
        /// Shows the file analysis' bar charts, bound to its six series; while the window is open
        /// the export can picture the chart. onClosed runs when it closes.
        /// </summary>
        public static void ShowCharts(this FileAnalysisViewModel vm, Action onClosed)
        {
            var view = new LiveChartsView();
            BindingOperations.SetBinding(view, LiveChartsView.SourcePointsProperty, new Binding("SourcePoints") { Source = vm });
            BindingOperations.SetBinding(view, LiveChartsView.TargetPointsProperty, new Binding("TargetPoints") { Source = vm });
            BindingOperations.SetBinding(view, LiveChartsView.PdfPointsProperty, new Binding("PdfPoints") { Source = vm });
            BindingOperations.SetBinding(view, LiveChartsView.WordPointsProperty, new Binding("WordPoints") { Source = vm });
            BindingOperations.SetBinding(view, LiveChartsView.ExcelPointsProperty, new Binding("ExcelPoints") { Source = vm });
            BindingOperations.SetBinding(view, LiveChartsView.PptPointsProperty, new Binding("PptPoints") { Source = vm });
            vm.GetRenderChartImage = () => view.chart;
            view.Closed += (s, e) => onClosed?.Invoke();
            view.Show();
        }
    }
}
