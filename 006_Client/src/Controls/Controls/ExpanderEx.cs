/*
 * Expands and collapses the template part named ExpandSite by animating its vertical scale. The
 * height is sized from the ActualHeight of the host given in Element, minus a reserved height.
 * OnApplyTemplate finds ExpandSite and subscribes to the host's SizeChanged event, so Element must
 * already be set by then. While the control is expanded, every host resize recomputes the height.
 * Changing IsExpanded either snaps open or closed at once when CacheService.Current.IsZero is
 * true, or runs a storyboard. Both paths raise the bubbling Expanded or Collapsed event once the
 * new state is in place.
 */
using static Client.Controls.Themes.TimeSpanManager;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Client.Service.StaticService;

namespace Client.Controls.Controls
{
    public class ExpanderEx:HeaderedContentControl
    {


        /// <summary>
        /// This stays null in design mode and until the template is applied. IsExpandedChanged
        /// returns early while it is null.
        /// </summary>
        private ContentPresenter ExpandSite;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // In design mode neither the lookup nor the subscription happens, so IsExpanded
            // changes have no visual effect there.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.ExpandSite = this.Template.FindName("ExpandSite", this) as ContentPresenter;
                
                this.Element.SizeChanged += Element_SizeChanged;
            }
        }

        public int OtherItemsCount
        {
            get { return (int)GetValue(OtherItemsCountProperty); }
            set { SetValue(OtherItemsCountProperty, value); }
        }

        /// <summary>
        /// The default of 1 keeps ExtendHeight at 108, and any other count, including 0, selects
        /// 162. For example, setting the count to 3 gives ExtendHeight 162, so a host 600 high
        /// sizes ExpandSite to 438 on its next resize.
        /// </summary>
        public static readonly DependencyProperty OtherItemsCountProperty =
            DependencyProperty.Register("OtherItemsCount", typeof(int), typeof(ExpanderEx), new PropertyMetadata(1, (s, e) => {
                if(s is ExpanderEx item && e.NewValue != e.OldValue)
                {
                    if(e.NewValue is int count)
                    {
                        if (count == 1)
                        {
                            item.ExtendHeight = 108;
                        }
                        else
                        {
                            item.ExtendHeight = 162;
                        }
                    }
                }
            }));
        /// <summary>
        /// This is the height kept outside ExpandSite on host resizes. Both Element_SizeChanged
        /// and IsExpandedChanged subtract it from the host height.
        /// </summary>
        private double ExtendHeight = 108;
        private void Element_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // A collapsed site is left alone here; its height is set again on the next expand. For
            // example, a host 500 high with ExtendHeight 108 gives 392.
            if (IsExpanded)
            {
                ExpandSite.Height = Element.ActualHeight - ExtendHeight;
                // Re-running the scale-to-1 animation keeps the site fully shown after the resize.
                // This storyboard has no Completed handler, so no routed event is raised.
                var sb = ExpandScaleStoryboard(ExpandSite, 1);
                sb.Begin();
            }
        }

        private void ExpandSite_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

        /// <summary>
        /// Builds but does not start a one-key-frame storyboard that eases target's Height to value
        /// at TimeManger.Unit.KeyTimeD2. The caller must call Begin.
        /// </summary>
        public static Storyboard ExpandStoryboard(FrameworkElement target,double value)
        {
            var sb = new Storyboard();
            var anim = new DoubleAnimationUsingKeyFrames();
            var keyframe1 = new EasingDoubleKeyFrame() { KeyTime = TimeManger.Unit.KeyTimeD2, Value = value };
            anim.KeyFrames.Add(keyframe1);
            sb.Children.Add(anim);
            Storyboard.SetTargetProperty(anim, new PropertyPath("(FrameworkElement.Height)"));
            Storyboard.SetTarget(anim, target);
            return sb;
        }

        /// <summary>
        /// Like ExpandStoryboard, but it animates ScaleY of the first child in target's
        /// TransformGroup render transform, and the path cannot resolve without that setup. A value
        /// of 1 shows the content at full height and 0 flattens it.
        /// </summary>
        public static Storyboard ExpandScaleStoryboard(FrameworkElement target, double value)
        {
            var sb = new Storyboard();
            var anim = new DoubleAnimationUsingKeyFrames();
            var keyframe1 = new EasingDoubleKeyFrame() { KeyTime = TimeManger.Unit.KeyTimeD2, Value = value };
            anim.KeyFrames.Add(keyframe1);
            sb.Children.Add(anim);
            Storyboard.SetTargetProperty(anim, new PropertyPath("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleY)"));
            Storyboard.SetTarget(anim, target);
            return sb;
        }


        #region Element
        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }



        public FrameworkElement Element
        {
            get { return (FrameworkElement)GetValue(ElementProperty); }
            set { SetValue(ElementProperty, value); }
        }

        public static readonly DependencyProperty ElementProperty =
            DependencyProperty.Register("Element", typeof(FrameworkElement), typeof(ExpanderEx), new PropertyMetadata(null));


        public static readonly DependencyProperty IsExpandedProperty =
            DependencyProperty.Register("IsExpanded", typeof(bool), typeof(ExpanderEx), new UIPropertyMetadata(false, IsExpandedChanged));

        public static void IsExpandedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ExpanderEx expander = d as ExpanderEx;
            // Before the template is applied, the new value is stored but nothing visual happens
            // and no event is raised.
            if (expander.ExpandSite is null)
                return;
            Storyboard sb = null;
            if ((bool)e.NewValue)
            {
                expander.ExpandSite.Visibility = Visibility.Visible;
                // With IsZero the expansion is immediate and the event is raised here. Otherwise
                // the event waits for the storyboard's Completed.
                if (CacheService.Current.IsZero)
                {
                    // For example, a host ActualHeight of 400 with ExtendHeight 108 gives ExpandSite a height of 292.
                    expander.ExpandSite.Height = expander.Element.ActualHeight - expander.ExtendHeight;
                    // IsExpanded already holds the new value inside the callback, so this raises
                    // ExpandedEvent, and the matching line in the collapse branch raises
                    // CollapsedEvent.
                    RoutedEventArgs args = new RoutedEventArgs(expander.IsExpanded ? ExpandedEvent : CollapsedEvent);
                    expander.RaiseEvent(args);
                }
                else
                {
                    expander.ExpandSite.Height = expander.Element.ActualHeight - expander.ExtendHeight;
                    sb = ExpandScaleStoryboard(expander.ExpandSite, 1);
                }
                
            }
            else
            {
                // The site stays visible while it shrinks so the animation can be seen. It is
                // hidden only once the scale reaches 0.
                expander.ExpandSite.Visibility = Visibility.Visible;
                if (CacheService.Current.IsZero)
                {
                    expander.ExpandSite.Height = 0;
                    expander.ExpandSite.Visibility = Visibility.Hidden;
                    RoutedEventArgs args = new RoutedEventArgs(expander.IsExpanded ? ExpandedEvent : CollapsedEvent);
                    expander.RaiseEvent(args);
                }
                else
                {
                    sb = ExpandScaleStoryboard(expander.ExpandSite, 0);
                }
            }

            if (sb != null)
            {
                // IsExpanded is read when the animation completes, not when it starts. If the
                // value flips mid-animation, visibility and the event follow the latest state.
                sb.Completed += (sender, e2) =>
                {
                    if (expander.ExpandSite is null)
                        return;
                    if (!expander.IsExpanded)
                    {
                        expander.ExpandSite.Visibility = Visibility.Hidden;
                    }
                    RoutedEventArgs args = new RoutedEventArgs(expander.IsExpanded ? ExpandedEvent : CollapsedEvent);
                    expander.RaiseEvent(args);
                };
            }
            sb?.Begin();
        }

        public event RoutedEventHandler Collapsed
        {
            add { AddHandler(CollapsedEvent, value); }
            remove { RemoveHandler(CollapsedEvent, value); }
        }

        public event RoutedEventHandler Expanded
        {
            add { AddHandler(ExpandedEvent, value); }
            remove { RemoveHandler(ExpandedEvent, value); }
        }

        /// <summary>
        /// Both events bubble, so handlers on ancestor elements also receive them.
        /// </summary>
        public static readonly RoutedEvent CollapsedEvent =
            EventManager.RegisterRoutedEvent("Collapsed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ExpanderEx));
        public static readonly RoutedEvent ExpandedEvent =
            EventManager.RegisterRoutedEvent("Expanded", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ExpanderEx));

        #endregion

        public FrameworkElement Containter
        {
            get { return (FrameworkElement)GetValue(ContainterProperty); }
            set { SetValue(ContainterProperty, value); }
        }

        public static readonly DependencyProperty ContainterProperty =
            DependencyProperty.Register("Containter", typeof(FrameworkElement), typeof(ExpanderEx), new PropertyMetadata(null));

        #region SelectedContent
        public string SelectedContent
        {
            get { return (string)GetValue(SelectedContentProperty); }
            set { SetValue(SelectedContentProperty, value); }
        }

        public static readonly DependencyProperty SelectedContentProperty =
            DependencyProperty.Register("SelectedContent", typeof(string), typeof(ExpanderEx), new PropertyMetadata(null));
        #endregion
    }
}
