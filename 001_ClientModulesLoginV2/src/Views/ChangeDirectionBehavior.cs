/*
 * Pushes a bound RotateDirection onto the Transition of the TransitionPresenter this behavior is
 * attached to, so a binding can set which way a rotate transition turns. The value is applied only
 * inside the change callback. Nothing happens until the value differs from the previous one, which
 * defaults to Left. A change made before attachment, or while the Transition is not a
 * RotateTransition, is not re-applied later.
 */
using Client.Common.Transition;
using Client.Controls.Base;
using Client.EntityModels.Enums;
using System.Windows;
using System.Windows.Interactivity;

namespace Client.Modules.LoginV2.Views
{
    public class ChangeDirectionBehavior : Behavior<TransitionPresenter>
    {
        public static readonly DependencyProperty RotateDirectionProperty =
            DependencyProperty.Register("RotateDirection", typeof(RotateDirection), typeof(ChangeDirectionBehavior),
                new PropertyMetadata(RotateDirection.Left, (sender, e) =>
                {
                    if (e.OldValue != e.NewValue)
                    {
                        // AssociatedObject is null before attachment, and the null check below
                        // then turns the change into a no-op.
                        var fe = (sender as ChangeDirectionBehavior).AssociatedObject;
                        var tp = fe as TransitionPresenter;
                        if (tp != null)
                        {
                            var BH = tp.Transition as RotateTransition;
                            if (BH != null)
                            {
                                BH.Direction = (RotateDirection)e.NewValue;
                            }
                        }
                    }
                }));

        protected override void OnAttached()
        {
            base.OnAttached();
        }

        public RotateDirection RotateDirection
        {
            get { return (RotateDirection)GetValue(RotateDirectionProperty); }
            set { SetValue(RotateDirectionProperty, value); }
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
        }
    }
}
