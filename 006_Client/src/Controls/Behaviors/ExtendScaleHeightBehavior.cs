/*
 * Animates the attached element's vertical scale between 0 and 1 over 0.3 seconds whenever IsShow
 * changes, giving an expand or collapse effect. Setting IsDefaultShow after attaching copies its
 * value into IsShow. On Loaded the handler forces IsShow to end at IsDefaultShow in a way that
 * always starts an animation. The element therefore takes its default state visibly once it is in
 * the tree.
 */
using System;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Media;
using Client.Controls.AnimationHelper;
using System.Windows.Media.Animation;

namespace Client.Controls.Behaviors
{
    public class ExtendScaleHeightBehavior : Behavior<FrameworkElement>
    {
        protected override void OnAttached()
        {
            base.OnAttached();

            AssociatedObject.Loaded += AssociatedObject_Loaded;
        }

        /// <summary>
        /// Dependency property callbacks fire only on a real change, so if IsShow already equals
        /// the default it is flipped first. For example, with both false, IsShow goes to true
        /// (scale 0 to 1 begins) and then to false. The second storyboard, begun on the same
        /// property, takes over and ends at scale 0.
        /// </summary>
        private void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsShow == IsDefaultShow)
            {
                IsShow = !IsShow;
            }

            IsShow = IsDefaultShow;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            AssociatedObject.Loaded -= AssociatedObject_Loaded;
        }


        public bool IsDefaultShow
        {
            get { return (bool)GetValue(IsDefaultShowProperty); }
            set { SetValue(IsDefaultShowProperty, value); }
        }

        /// <summary>
        /// The pattern match on AssociatedObject fails while the behavior is unattached. An early
        /// IsDefaultShow value is therefore only stored, and Loaded applies it later.
        /// </summary>
        public static readonly DependencyProperty IsDefaultShowProperty = DependencyProperty.Register("IsDefaultShow", typeof(bool), typeof(ExtendScaleHeightBehavior),
            new PropertyMetadata(false, new PropertyChangedCallback((s, e) =>
            {
                if (s is ExtendScaleHeightBehavior Behavior && Behavior.AssociatedObject is UIElement uie)
                {
                    if (e.NewValue is bool Val)
                    {
                        Behavior.IsShow = Val;
                    }
                }
            })));

        public bool IsShow
        {
            get { return (bool)GetValue(IsShowProperty); }
            set { SetValue(IsShowProperty, value); }
        }



        /// <summary>
        /// True animates ScaleY from 0 to 1 and false from 1 to 0. Each animation always starts
        /// from its full end value, so toggling midway jumps to that value first.
        /// </summary>
        public static readonly DependencyProperty IsShowProperty = DependencyProperty.Register("IsShow", typeof(bool), typeof(ExtendScaleHeightBehavior),
            new PropertyMetadata(false, new PropertyChangedCallback((s, e) =>
            {
                if (s is ExtendScaleHeightBehavior Behavior && Behavior.AssociatedObject is UIElement uie)
                {
                    if (e.NewValue is bool Val)
                    {
                        // The ScaleTransform comes from the AnimationHelper on the element, and
                        // its ScaleY path is built by the same helper. The storyboard targets the
                        // element itself, so that path is resolved through it.
                        ScaleTransform st = AnimationHelper.AnimationHelper.BuildTransfom<ScaleTransform>(Behavior.AssociatedObject);
                        var da = new DoubleAnimation()
                        {
                            Duration = new Duration(TimeSpan.FromSeconds(0.3)),
                            From = Val ? 0.0 : 1.0,
                            To = Val ? 1.0 : 0.0
                        };
                        Storyboard.SetTarget(da, Behavior.AssociatedObject);
                        Storyboard.SetTargetProperty(da, new PropertyPath(AnimationHelper.AnimationHelper.GetAnimationPathFromTransform<ScaleTransform>(st, AnimationHelper.AnimationHelper.TransformPathType.ScaleY)));
                        var sb = new Storyboard() { Children = new TimelineCollection() { da } };
                        // The storyboard is not kept anywhere. Its default HoldEnd fill keeps the
                        // final scale after the 0.3 seconds end.
                        sb.Begin(Behavior.AssociatedObject);

                    }
                }
            })));

        private void Show()
        {

        }
    }
}
