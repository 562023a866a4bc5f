/*
 * Stand-in for LiveCharts' Axis: the labels of the categories, or the text of a value.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace LiveCharts.Wpf
{
    /// <summary>
    /// Only labels and the value formatter here; LiveCharts' Axis also has a title, bounds and
    /// separators.
    /// </summary>
    public class Axis : FrameworkElement
    {
        public static readonly DependencyProperty LabelsProperty = DependencyProperty.Register(
            nameof(Labels), typeof(IList<string>), typeof(Axis), new PropertyMetadata(null));

        public static readonly DependencyProperty LabelFormatterProperty = DependencyProperty.Register(
            nameof(LabelFormatter), typeof(Func<double, string>), typeof(Axis), new PropertyMetadata(null));

        public IList<string> Labels
        {
            get => (IList<string>)GetValue(LabelsProperty);
            set => SetValue(LabelsProperty, value);
        }

        public Func<double, string> LabelFormatter
        {
            get => (Func<double, string>)GetValue(LabelFormatterProperty);
            set => SetValue(LabelFormatterProperty, value);
        }

        internal Charts.Base.Chart Chart { get; set; }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            Chart?.InvalidateVisual();
        }
    }
}
