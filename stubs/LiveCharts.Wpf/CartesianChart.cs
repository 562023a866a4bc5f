/*
 * Stand-in for LiveCharts' CartesianChart: a chart with an X axis of categories and a Y axis of
 * values.
 */
namespace LiveCharts.Wpf
{
    public class CartesianChart : Charts.Base.Chart
    {
    }
}
