/*
 * Stand-in for LiveCharts' ISeriesView: a series and its values.
 */
namespace LiveCharts.Definitions.Series
{
    public interface ISeriesView
    {
        IChartValues Values { get; set; }
    }
}
