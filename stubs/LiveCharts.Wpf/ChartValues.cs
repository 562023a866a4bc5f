/*
 * Stand-in for LiveCharts' ChartValues: the values of a series, observable.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace LiveCharts
{
    public interface IChartValues : System.Collections.IList
    {
    }

    public class ChartValues<T> : ObservableCollection<T>, IChartValues
    {
        public ChartValues()
        {
        }

        public ChartValues(IEnumerable<T> values) : base(values)
        {
        }
    }
}
