/*
 * The new content turns in about the side that Direction names (a flip of the ball); Min: the turn
 * is a small one, so the ball only tilts.
 */
using Client.Controls.Base;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Client.Common.Transition
{
    public class RotateTransition : Transition
    {
        public RotateDirection Direction { get; set; } = RotateDirection.Bottom;

        public bool Min { get; set; }

        public override Storyboard Build(TransitionPresenter presenter)
        {
            var vertical = Direction == RotateDirection.Top || Direction == RotateDirection.Bottom;
            var scale = new ScaleTransform();
            presenter.RenderTransformOrigin = new Point(0.5, 0.5);
            presenter.RenderTransform = scale;
            var storyboard = new Storyboard();
            storyboard.Children.Add(Animate(vertical ? "(UIElement.RenderTransform).(ScaleTransform.ScaleY)" : "(UIElement.RenderTransform).(ScaleTransform.ScaleX)", Min ? 0.8 : 0, 1));
            return storyboard;
        }
    }
}
