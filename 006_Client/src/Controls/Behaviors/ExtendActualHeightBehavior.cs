/*
 * Animates the attached element's Height between 0 and a remembered natural height over 0.3
 * seconds when IsShow changes. TmpValue holds the largest desired height seen: it is set on Loaded
 * and only raised by later SizeChanged events. When an animation completes, the local Height is
 * reset to NaN after an expand, or 0 after a collapse. Loaded applies IsDefaultShow with a forced
 * flip so one animation always runs. It then subscribes to SizeChanged.
 */
using System;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Media.Animation;

namespace Client.Controls.Behaviors
{
    public class ExtendActualHeightBehavior : Behavior<FrameworkElement>
    {
        protected override void OnAttached()
        {
            base.OnAttached();

            AssociatedObject.Loaded += AssociatedObject_Loaded;
        }

        /// <summary>
        /// TmpValue only grows. If the desired height goes 80, then 120, then 60, TmpValue stays
        /// 120, so expanding always reaches the tallest size seen.
        /// </summary>
        private void AssociatedObject_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (AssociatedObject.DesiredSize.Height > TmpValue)
            {
                TmpValue = AssociatedObject.DesiredSize.Height;
            }
        }

        private void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
        {
            // Until this runs, TmpValue is -1, so IsShow changes before load start no animation.
            TmpValue = AssociatedObject.DesiredSize.Height;

            // Flipping first makes sure the IsShow callback fires even when IsShow already equals
            // the default.
            if (IsShow == IsDefaultShow)
            {
                IsShow = !IsShow;
            }
            IsShow = IsDefaultShow;

            AssociatedObject.SizeChanged += AssociatedObject_SizeChanged;
        }


        protected override void OnDetaching()
        {
            base.OnDetaching();

            AssociatedObject.SizeChanged -= AssociatedObject_SizeChanged;
            AssociatedObject.Loaded -= AssociatedObject_Loaded;
        }


        public bool IsDefaultShow
        {
            get { return (bool)GetValue(IsDefaultShowProperty); }
            set { SetValue(IsDefaultShowProperty, value); }
        }

        public static readonly DependencyProperty IsDefaultShowProperty = DependencyProperty.Register("IsDefaultShow", typeof(bool), typeof(ExtendActualHeightBehavior),
            new PropertyMetadata(false, new PropertyChangedCallback((s, e) =>
            {
                if (s is ExtendActualHeightBehavior Behavior && Behavior.AssociatedObject is UIElement uie)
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

        private void Show()
        {

        }

        /// <summary>
        /// -1 marks "not measured yet". Any value of 0 or more lets the IsShow callback animate,
        /// including 0.
        /// </summary>
        public double TmpValue { get; set; } = -1;

        public static readonly DependencyProperty IsShowProperty = DependencyProperty.Register("IsShow", typeof(bool), typeof(ExtendActualHeightBehavior),
            new PropertyMetadata(false, new PropertyChangedCallback((s, e) =>
            {
                if (s is ExtendActualHeightBehavior Behavior && Behavior.AssociatedObject is FrameworkElement frame)
                {
                    if (e.NewValue is bool Val)
                    {
                        if (!(Behavior.TmpValue < 0))
                        {
                            // With TmpValue = 120, true animates Height from 0 to 120 and false
                            // from 120 to 0.
                            var da = new DoubleAnimation()
                            {
                                Duration = new Duration(TimeSpan.FromSeconds(0.3)),
                                From = Val ? 0.0 : Behavior.TmpValue,
                                To = Val ? Behavior.TmpValue : 0.0
                            };
                            Storyboard.SetTarget(da, frame);
                            Storyboard.SetTargetProperty(da, new PropertyPath("(FrameworkElement.Height)"));
                            var sb = new Storyboard() { Children = new TimelineCollection() { da } };
                            // The handler is held in a variable so it can unsubscribe itself after
                            // its single run.
                            EventHandler completed = null;
                            completed = new EventHandler((sender, e1) =>
                            {
                                sb.Completed -= completed;
                                // NaN means Auto for the local Height. The held animation is
                                // removed first so this local value takes effect; a collapse
                                // keeps the local Height at 0.
                                Behavior.AssociatedObject.BeginAnimation(FrameworkElement.HeightProperty, null);
                                Behavior.AssociatedObject.Height = Val ? Double.NaN : 0.0;
                            });
                            sb.Completed += completed;
                            sb.Begin(Behavior.AssociatedObject);
                        }
                    }
                }
            })));


    }
}
