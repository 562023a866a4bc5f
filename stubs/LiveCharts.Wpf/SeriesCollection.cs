/*
 * Stand-in for LiveCharts' SeriesCollection and LegendLocation: a chart's series, and where its
 * legend stands.
 */
using System.Collections.ObjectModel;
using LiveCharts.Definitions.Series;

namespace LiveCharts
{
    public class SeriesCollection : ObservableCollection<ISeriesView>
    {
    }

    public enum LegendLocation
    {
        None,
        Top,
    }
}
