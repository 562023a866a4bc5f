/*
 * Animates a WPF Path so its stroke appears to be drawn along its length and then erased, by
 * animating StrokeDashOffset over a dash pattern sized to the path. On Loaded the stroke is hidden
 * at once and, when AutoStart is set, drawing begins; later, setting Start to true draws and
 * setting it to false erases. Each Show or Hide builds a fresh Storyboard in the shared Storyboard
 * field. Completion handlers raise ShowEndCommand, HideEndCommand and CallBackStoryBoard, and
 * while IsRepeat is true and IsEnd is false they chain draw and erase into a loop.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace Client.Modules.Components.Behaviors
{
    public class DrawPathBehavior : Behavior<Path>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            // Dash sizing and the optional autostart are deferred to the Loaded event; OnDetaching
            // removes this handler again.
            this.AssociatedObject.Loaded += AssociatedObject_Loaded;
        }

        private void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
        {
            // Hides the stroke before any animation, so the path is not shown fully drawn while it
            // waits for Start.
            CalcDashToHidden();
            if (AutoStart)
            {
                Show();
            }
        }

        /// <summary>
        /// When true, each finished draw starts an erase and each finished erase starts a new draw.
        /// </summary>
        public static readonly DependencyProperty IsRepeatProperty =
            DependencyProperty.Register(nameof(IsRepeat), typeof(bool), typeof(DrawPathBehavior),
              new PropertyMetadata(false));

        public bool IsRepeat
        {
            get { return (bool)GetValue(IsRepeatProperty); }
            set { SetValue(IsRepeatProperty, value); }
        }

        /// <summary>
        /// Returns the path length in stroke-thickness units, because WPF measures StrokeDashArray
        /// and StrokeDashOffset in multiples of StrokeThickness. Example: a 100-pixel path with
        /// thickness 2 gives 50, so the dash array becomes {50, 50}. An offset of 50 moves the gap
        /// over the whole path and hides it, while offset 0 shows the full dash. With
        /// StrokeThickness 0 the double division yields infinity or NaN rather than throwing.
        /// </summary>
        double CalcDashToHidden()
        {
            double num = GetProximateLength(this.AssociatedObject.Data) / this.AssociatedObject.StrokeThickness;
            this.AssociatedObject.StrokeDashOffset = num;
            this.AssociatedObject.StrokeDashArray = new DoubleCollection(new double[] { num, num });
            return num;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            this.AssociatedObject.Loaded -= AssociatedObject_Loaded;
        }

        public static readonly DependencyProperty AutoStartProperty =
            DependencyProperty.Register(nameof(AutoStart), typeof(bool), typeof(DrawPathBehavior),
              new PropertyMetadata(false));

        public bool AutoStart
        {
            get { return (bool)GetValue(AutoStartProperty); }
            set { SetValue(AutoStartProperty, value); }
        }

        public static readonly DependencyProperty AutoEndProperty =
            DependencyProperty.Register(nameof(AutoEnd), typeof(bool), typeof(DrawPathBehavior),
              new PropertyMetadata(false));

        public bool AutoEnd
        {
            get { return (bool)GetValue(AutoEndProperty); }
            set { SetValue(AutoEndProperty, value); }
        }

        public static readonly DependencyProperty CallBackStoryBoardProperty =
            DependencyProperty.Register(nameof(CallBackStoryBoard), typeof(Storyboard), typeof(DrawPathBehavior),
              new PropertyMetadata(null));

        public Storyboard CallBackStoryBoard
        {
            get { return (Storyboard)GetValue(CallBackStoryBoardProperty); }
            set { SetValue(CallBackStoryBoardProperty, value); }
        }

        public static readonly DependencyProperty DelayProperty =
            DependencyProperty.Register(nameof(Delay), typeof(double), typeof(DrawPathBehavior),
              new PropertyMetadata(0.0));

        public double Delay
        {
            get { return (double)GetValue(DelayProperty); }
            set { SetValue(DelayProperty, value); }
        }

        public static readonly DependencyProperty DuringProperty =
            DependencyProperty.Register(nameof(During), typeof(double), typeof(DrawPathBehavior),
              new PropertyMetadata(0.0));

        public double During
        {
            get { return (double)GetValue(DuringProperty); }
            set { SetValue(DuringProperty, value); }
        }

        public static readonly DependencyProperty StartProperty =
            DependencyProperty.Register(nameof(Start), typeof(bool), typeof(DrawPathBehavior),
              new PropertyMetadata(false, (sender, e) =>
              {
                  if (sender is DrawPathBehavior be)
                  {
                      // e.NewValue is a boxed bool, so ToString gives "True" or "False", both of
                      // which bool.Parse accepts.
                      if (bool.Parse(e.NewValue.ToString()))
                      {
                          be.Show();
                          var isEnd = be.AutoEnd;
                      }
                      else
                      {
                          be.Hide();
                      }
                  }
              }));

        public bool Start
        {
            get { return (bool)GetValue(StartProperty); }
            set { SetValue(StartProperty, value); }
        }

        /// <summary>
        /// Holds the storyboard that is currently running; Show and Hide replace it, and the
        /// completion handlers unsubscribe through this field.
        /// </summary>
        Storyboard Storyboard = new Storyboard();

        void Show()
        {
            Storyboard = new Storyboard();
            Storyboard.Children.Add(InitShowAnimation(AssociatedObject));

            // Both handlers run in subscription order when drawing ends: Show_Completed first
            // raises the end notifications, then Storyboard_Completed decides whether to erase.
            Storyboard.Completed += Show_Completed;
            Storyboard.Completed += Storyboard_Completed;
            Storyboard.Begin();
        }

        void Hide()
        {
            Storyboard = new Storyboard();
            Storyboard.Children.Add(InitHideAnimation(AssociatedObject));
            Storyboard.Completed += Hide_Completed;
            Storyboard.Begin();
        }

        private void Hide_Completed(object sender, EventArgs e)
        {
            if (HideEndCommand != null)
            {
                HideEndCommand.Execute(null);
            }
            Storyboard.Completed -= Hide_Completed;
            // The handler was removed before Show replaces the field, so the unsubscribe reached
            // the storyboard that just finished. IsEnd stops the loop even when IsRepeat is set.
            if (IsEnd) return;
            if (IsRepeat)
            {
                Show();
            }
        }

        private void Storyboard_Completed(object sender, EventArgs e)
        {
            // Unsubscribes before Hide swaps in a new storyboard; with IsRepeat true and IsEnd
            // false, this starts the erase half of the loop.
            Storyboard.Completed -= Storyboard_Completed;
            if (IsEnd) return;
            if (IsRepeat)
            {
                Hide();
            }
        }

        private void Show_Completed(object sender, EventArgs e)
        {
            // Failures from the bound command or the callback storyboard are logged and swallowed,
            // so they do not escape the Completed event.
            try
            {
                Storyboard.Completed -= Show_Completed;
                if (ShowEndCommand != null)
                {
                    ShowEndCommand?.Execute(null);
                }
                if (CallBackStoryBoard != null)
                {
                    CallBackStoryBoard?.Begin();
                }

            }
            catch (Exception ex)
            {
                Lib.Log.Log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds the draw animation: the offset starts at the hidden value, recomputed here, which
        /// also resets the dash array, and eases to 0 with a quartic ease-in-out. A During of 0
        /// falls back to 2 seconds; During 3 gives a 3-second draw.
        /// </summary>
        DoubleAnimationUsingKeyFrames InitShowAnimation(Path path)
        {
            string fieldName = "StrokeDashOffset";

            DoubleAnimationUsingKeyFrames doubleAnimationUsingKeyFrames = new DoubleAnimationUsingKeyFrames();
            doubleAnimationUsingKeyFrames.KeyFrames.Add(new EasingDoubleKeyFrame(CalcDashToHidden(), KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0))));

            double Tem = During == 0 ? 2 : During;

            doubleAnimationUsingKeyFrames.KeyFrames.Add(new EasingDoubleKeyFrame(0, KeyTime.FromTimeSpan(TimeSpan.FromSeconds(Tem)), new QuarticEase() { EasingMode = EasingMode.EaseInOut }));
            Storyboard.SetTargetProperty(doubleAnimationUsingKeyFrames, new PropertyPath(fieldName));
            Storyboard.SetTarget(doubleAnimationUsingKeyFrames, path);
            return doubleAnimationUsingKeyFrames;
        }
        /// <summary>
        /// Mirrors the draw animation, easing the offset from 0 (fully drawn) back to the hidden
        /// value over the same duration.
        /// </summary>
        DoubleAnimationUsingKeyFrames InitHideAnimation(Path path)
        {
            string fieldName = "StrokeDashOffset";

            DoubleAnimationUsingKeyFrames doubleAnimationUsingKeyFrames = new DoubleAnimationUsingKeyFrames();
            doubleAnimationUsingKeyFrames.KeyFrames.Add(new EasingDoubleKeyFrame(0, KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0))));
            double Tem = During == 0 ? 2 : During;
            doubleAnimationUsingKeyFrames.KeyFrames.Add(new EasingDoubleKeyFrame(CalcDashToHidden(), KeyTime.FromTimeSpan(TimeSpan.FromSeconds(Tem)), new QuarticEase() { EasingMode = EasingMode.EaseInOut }));
            Storyboard.SetTargetProperty(doubleAnimationUsingKeyFrames, new PropertyPath(fieldName));
            Storyboard.SetTarget(doubleAnimationUsingKeyFrames, path);
            return doubleAnimationUsingKeyFrames;
        }

       

        /// <summary>
        /// Approximates the outline length by flattening the geometry into line pieces and summing
        /// the straight distances between consecutive points. Within a figure, each segment's end
        /// point becomes the start of the next. Example: a figure starting at (0,0) with a
        /// LineSegment to (3,4), then a PolyLineSegment through (3,10), gives 5 + 6 = 11. Only
        /// PolyLineSegment and LineSegment are measured; other segment types add nothing, and an
        /// empty geometry gives 0.
        /// </summary>
        private double GetProximateLength(Geometry geometry)
        {
            double ProximateDistance(Point p1, Point p2) => Math.Sqrt(Math.Pow(p1.X - p2.X, 2) + Math.Pow(p1.Y - p2.Y, 2));

            PathGeometry pathGeometry = geometry.GetFlattenedPathGeometry();
            double total = 0;
            foreach (var item in pathGeometry.Figures)
            {
                Point startPoint = item.StartPoint;
                foreach (var figure in item.Segments)
                {
                    if (figure is PolyLineSegment seg)
                    {
                        foreach (var p in seg.Points)
                        {
                            total += ProximateDistance(startPoint, p);
                            startPoint = p;
                        }
                    }
                    else if (figure is LineSegment segLine)
                    {
                        total += ProximateDistance(startPoint, segLine.Point);
                        startPoint = segLine.Point;
                    }
                }
            }
            return total;

        }

        /// <summary>
        /// Executed with a null parameter each time a draw animation finishes.
        /// </summary>
        public static readonly DependencyProperty ShowEndCommandProperty =
            DependencyProperty.Register(nameof(ShowEndCommand), typeof(ICommand), typeof(DrawPathBehavior),
              new PropertyMetadata(null));

        public ICommand ShowEndCommand
        {
            get { return (ICommand)GetValue(ShowEndCommandProperty); }
            set { SetValue(ShowEndCommandProperty, value); }
        }

        /// <summary>
        /// Executed with a null parameter each time an erase animation finishes, before the repeat
        /// check.
        /// </summary>
        public static readonly DependencyProperty HideEndCommandProperty =
            DependencyProperty.Register(nameof(HideEndCommand), typeof(ICommand), typeof(DrawPathBehavior),
              new PropertyMetadata(null));

        public ICommand HideEndCommand
        {
            get { return (ICommand)GetValue(HideEndCommandProperty); }
            set { SetValue(HideEndCommandProperty, value); }
        }

        /// <summary>
        /// Read by both completion handlers to stop the draw/erase loop; this class only reads it,
        /// so the binding decides when the loop ends.
        /// </summary>
        public static readonly DependencyProperty IsEndProperty =
            DependencyProperty.Register(nameof(IsEnd), typeof(bool), typeof(DrawPathBehavior),
              new PropertyMetadata(false));

        public bool IsEnd
        {
            get { return (bool)GetValue(IsEndProperty); }
            set { SetValue(IsEndProperty, value); }
        }
    }
}
