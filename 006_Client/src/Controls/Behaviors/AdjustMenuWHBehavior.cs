/*
 * Switches the attached element between two fixed sizes, driven by the IsChanged flag. OnAttached
 * replaces both the Width and Height pairs with (240, 120), overwriting any values set before
 * attaching. Each change of IsChanged then runs a callback that copies Item2 of each pair to the
 * element when the flag is true, and Item1 when it is false. Changing a pair does not resize the
 * element by itself. The new pair only takes effect on the next change of IsChanged.
 */
using System.Windows; //{ PropertyChangedCallback}
using System.Windows.Interactivity; //{ Behavior }


namespace Client.Controls.Behaviors
{
    /// <summary>
    /// 用于调整DriverAI内置菜单弹出窗口的宽高
    /// </summary>
    public class AdjustMenuWHBehavior : Behavior<FrameworkElement>
    {
        protected override void OnAttached()
        {
            base.OnAttached();

            // With both pairs at (240, 120), IsChanged = true gives a 120 by 120 element and
            // IsChanged = false gives 240 by 240.
            Height = (240, 120);
            Width = (240, 120);
        }

        protected override void OnDetaching()
        {
            base.OnDetaching(); //必须使用
        }

        public bool IsChanged
        {
            get { return (bool)GetValue(IsChangedProperty); }
            set { SetValue(IsChangedProperty, value); }
        }

        public static readonly DependencyProperty IsChangedProperty =
            DependencyProperty.Register("IsChanged", typeof(bool), typeof(AdjustMenuWHBehavior),
                new PropertyMetadata(false, new PropertyChangedCallback((sender, e) =>
                {
                    // The new value is parsed from its string form, and the sender must be this
                    // behavior type. Otherwise nothing is resized.
                    if (e.NewValue != null)
                    {
                        if (sender is AdjustMenuWHBehavior Behavior && Behavior.AssociatedObject != null)
                        {
                            // A callback runs only when the value actually changes, so setting the
                            // same flag twice resizes once.
                            if (bool.Parse(e.NewValue.ToString()))
                            {
                                Behavior.AssociatedObject.Height = Behavior.Height.Item2;
                                Behavior.AssociatedObject.Width = Behavior.Width.Item2;
                            }
                            else
                            {
                                Behavior.AssociatedObject.Height = Behavior.Height.Item1;
                                Behavior.AssociatedObject.Width = Behavior.Width.Item1;
                            }
                        }
                    }
                })));
        

        /// <summary>
        /// Item1 is the width used when IsChanged is false and Item2 the width used when it is
        /// true. The tuple is stored boxed, so the getter casts it back to a pair.
        /// </summary>
        public (double, double) Width
        {
            get { return ((double, double))GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        public static readonly DependencyProperty WidthProperty =
            DependencyProperty.Register("Width", typeof((double, double)),  typeof(AdjustMenuWHBehavior),
                new PropertyMetadata((0.0, 0.0)));
        
        /// <summary>
        /// Item1 is the height used when IsChanged is false and Item2 the height used when it is
        /// true. It defaults to (0, 0) until OnAttached sets it.
        /// </summary>
        public (double, double) Height
        {
            get { return ((double, double))GetValue(HeightProperty); }
            set { SetValue(HeightProperty, value); }
        }

        public static readonly DependencyProperty HeightProperty =
            DependencyProperty.Register("Height", typeof((double, double)), typeof(AdjustMenuWHBehavior),
                new PropertyMetadata((0.0, 0.0)));
    }
}
