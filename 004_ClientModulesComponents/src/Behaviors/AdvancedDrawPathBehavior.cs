/*
 * DrawPathBehavior with the states of a fingerprint read: while IsLoading the path is drawn and
 * undrawn over and over; IsError draws it once in red and IsSuccess once in green, and stops there.
 * A new IsLoading clears both, so the next error or success shows again.
 */
using System.Windows;
using System.Windows.Media;

namespace Client.Modules.Components.Behaviors
{
    public class AdvancedDrawPathBehavior : DrawPathBehavior
    {
        /// <summary>
        /// The stroke the path had when attached, painted back each time loading starts so a red or
        /// green result does not carry over.
        /// </summary>
        Brush stroke;

        public static readonly DependencyProperty IsLoadingProperty =
            DependencyProperty.Register(nameof(IsLoading), typeof(bool), typeof(AdvancedDrawPathBehavior),
              new PropertyMetadata(false, (s, e) =>
              {
                  var be = (AdvancedDrawPathBehavior)s;
                  if ((bool)e.NewValue)
                  {
                      // Clearing both flags makes the next true on either a real change, so its
                      // callback runs again; the false they get here reaches ShowOnce and returns
                      // at once.
                      be.IsError = be.IsSuccess = false;
                      be.Paint(be.stroke);
                      be.IsEnd = false;
                      be.IsRepeat = true;
                      be.Start = true;
                  }
                  else
                  {
                      // Loading switched off with no result only stops the repeating draw and
                      // leaves the current stroke.
                      be.IsEnd = true;
                      be.IsRepeat = false;
                      be.Start = false;
                  }
              }));

        public bool IsLoading
        {
            get { return (bool)GetValue(IsLoadingProperty); }
            set { SetValue(IsLoadingProperty, value); }
        }

        public static readonly DependencyProperty IsErrorProperty =
            DependencyProperty.Register(nameof(IsError), typeof(bool), typeof(AdvancedDrawPathBehavior),
              new PropertyMetadata(false, (s, e) => ((AdvancedDrawPathBehavior)s).ShowOnce((bool)e.NewValue, Brushes.Red)));

        public bool IsError
        {
            get { return (bool)GetValue(IsErrorProperty); }
            set { SetValue(IsErrorProperty, value); }
        }

        public static readonly DependencyProperty IsSuccessProperty =
            DependencyProperty.Register(nameof(IsSuccess), typeof(bool), typeof(AdvancedDrawPathBehavior),
              new PropertyMetadata(false, (s, e) => ((AdvancedDrawPathBehavior)s).ShowOnce((bool)e.NewValue, Brushes.Green)));

        public bool IsSuccess
        {
            get { return (bool)GetValue(IsSuccessProperty); }
            set { SetValue(IsSuccessProperty, value); }
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            // Captured once here, so the behavior must be attached before loading starts or Paint
            // keeps a null stroke.
            stroke = AssociatedObject.Stroke;
        }

        /// <summary>
        /// Runs only on a change to true: setting IsLoading false first runs its callback (Start
        /// false, IsRepeat false), then the colour is set and Start goes true for a single drawing.
        /// </summary>
        void ShowOnce(bool show, Brush brush)
        {
            if (!show || AssociatedObject == null)
                return;
            IsLoading = false;
            Paint(brush);
            Start = true;
        }

        void Paint(Brush brush)
        {
            // Before attach or after detach there is no path, so the colour is dropped.
            if (AssociatedObject != null)
                AssociatedObject.Stroke = brush;
        }
    }
}
