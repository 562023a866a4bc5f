/*
 * Attaches to a Rectangle and adds nothing of its own; attaching and detaching run only the base
 * Behavior logic.
 */
using Client.Common;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Shapes;

namespace Client.Controls.Behaviors
{
    public class ControlRectStrokeDashBehavior : Behavior<Rectangle>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
        }
    }
}
