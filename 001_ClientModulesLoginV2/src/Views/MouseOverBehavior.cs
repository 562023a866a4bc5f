/*
 * Plays one of two storyboards on the attached element when the bound IsMouseOver flag flips:
 * CheckedStory on true, UncheckedStory on false. Both storyboards are dependency properties, and
 * either may be left null to skip that direction.
 */
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Media.Animation;


namespace Client.Modules.LoginV2.Views
{
    public class MouseOverBehavior : Behavior<FrameworkElement>
    {
        public static readonly DependencyProperty CheckedStoryProperty =
            DependencyProperty.Register("CheckedStory", typeof(Storyboard), typeof(MouseOverBehavior), new PropertyMetadata(null));

        public static readonly DependencyProperty UncheckedStoryProperty =
            DependencyProperty.Register("UncheckedStory", typeof(Storyboard), typeof(MouseOverBehavior), new PropertyMetadata(null));

        public static readonly DependencyProperty IsMouseOverProperty =
            DependencyProperty.Register("IsMouseOver", typeof(bool), typeof(MouseOverBehavior), new PropertyMetadata(false, (s, e) =>
            {
                var control = s as MouseOverBehavior;
                if (control != null)
                {
                    // The callback runs only when the value actually changes, so setting true
                    // twice does not restart CheckedStory. Starting from the default false, a
                    // first assignment of false plays nothing.
                    if (e.NewValue is bool)
                    {
                        bool b = (bool)e.NewValue;
                        if (b)
                        {
                            // Passing AssociatedObject makes the storyboard resolve its targets
                            // relative to the attached element.
                            control.CheckedStory?.Begin(control.AssociatedObject);
                        }
                        else
                        {
                            control.UncheckedStory?.Begin(control.AssociatedObject);
                        }
                    }
                }
            }));

        protected override void OnAttached()
        {
            base.OnAttached();
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
        }

        public Storyboard CheckedStory
        {
            get { return (Storyboard)GetValue(CheckedStoryProperty); }
            set { SetValue(CheckedStoryProperty, value); }
        }

        public Storyboard UncheckedStory
        {
            get { return (Storyboard)GetValue(UncheckedStoryProperty); }
            set { SetValue(UncheckedStoryProperty, value); }
        }

        public bool IsMouseOver
        {
            get { return (bool)GetValue(IsMouseOverProperty); }
            set { SetValue(IsMouseOverProperty, value); }
        }
    }
}
