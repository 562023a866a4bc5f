/*
 * Animates the attached element's width to a percentage of MaxWidthValue whenever Percent changes,
 * and hides the element when that percentage is not positive. All work happens in the Percent
 * change callback. MaxWidthValue is only read there, so changing it alone does not resize the
 * element. Percent values set before attachment have no effect, because OnAttached does nothing
 * beyond the base call.
 */
using System;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Media.Animation;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// UI百分比宽度动画
    /// </summary>
    public class WidthPercentBehavior : Behavior<FrameworkElement>
    {
        /// <summary>
        /// 最大宽度值
        /// </summary>
        public double MaxWidthValue
        {
            get { return (double)GetValue(MaxWidthValueProperty); }
            set { SetValue(MaxWidthValueProperty, value); }
        }
        /// <summary>
        /// Width that 100 percent maps to; the default of 0 makes every target width 0.
        /// </summary>
        public static readonly DependencyProperty MaxWidthValueProperty = DependencyProperty.Register("MaxWidthValue", typeof(double), typeof(WidthPercentBehavior), new PropertyMetadata(0d));

        /// <summary>
        /// 当前百分比
        /// </summary>
        public double Percent
        {
            get { return (double)GetValue(PercentProperty); }
            set { SetValue(PercentProperty, value); }
        }
        public static readonly DependencyProperty PercentProperty = DependencyProperty.Register("Percent", typeof(double), typeof(WidthPercentBehavior), new PropertyMetadata(0d,
            (SS, EE) =>
            {
                var WidthPercent = SS as WidthPercentBehavior;
                // Skips changes that arrive while no element is attached, when there is nothing to
                // size.
                if (WidthPercent.AssociatedObject == null) return;
                if (EE.OldValue != EE.NewValue)
                {
                    if (EE.NewValue is double D)
                    {
                        // Zero and negative percentages collapse the element, but it still
                        // receives the width animation.
                        if (D > 0)
                            WidthPercent.AssociatedObject.Visibility = Visibility.Visible;
                        else
                            WidthPercent.AssociatedObject.Visibility = Visibility.Collapsed;
                        // With MaxWidthValue 300 and Percent 40, To is 300 / 100 * 40 = 120. No
                        // From is set, so the 200 ms animation starts from the element's current
                        // width, and a later change replaces the running animation from wherever
                        // it has reached.
                        var BeginAnimation = new DoubleAnimation()
                        {
                            To = (WidthPercent.MaxWidthValue / 100) * D,
                            Duration = TimeSpan.FromMilliseconds(200)
                        };
                        WidthPercent.AssociatedObject.BeginAnimation(FrameworkElement.WidthProperty, BeginAnimation);
                    }
                    else if(EE.NewValue is string S)
                    {
                        // double.Parse uses the current culture and throws on text that is not a
                        // number.
                        var DS = double.Parse(S);
                        if (DS > 0)
                            WidthPercent.AssociatedObject.Visibility = Visibility.Visible;
                        else
                            WidthPercent.AssociatedObject.Visibility = Visibility.Collapsed;
                        var BeginAnimation = new DoubleAnimation()
                        {
                            To = (WidthPercent.MaxWidthValue / 100) * DS,
                            Duration = TimeSpan.FromMilliseconds(200)
                        };
                        WidthPercent.AssociatedObject.BeginAnimation(FrameworkElement.WidthProperty, BeginAnimation);
                    }
                }
            }));

        protected override void OnAttached()
        {
            base.OnAttached();
        }
    }
}
