/*
 * Stand-in for the Blend SDK's MouseDragElementBehavior (Microsoft.Expression.Interactions, not
 * served by any registry): the left mouse button drags the element about. It moves the element by
 * a MatrixTransform of its own, added last to the element's RenderTransform (so the client's path
 * animations, which move the element by that transform, and dragging move it alike); X and Y are
 * the element's top-left corner in its parent's coordinates, and setting them moves it there. A
 * drag or a move takes over from an animation of the transform where the animation left it.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Windows.Media;

[assembly: System.Windows.Markup.XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactions", "Microsoft.Expression.Interactivity.Layout")]

namespace Microsoft.Expression.Interactivity.Layout
{
    public class MouseDragElementBehavior : Behavior<FrameworkElement>
    {
        private readonly MatrixTransform offset = new MatrixTransform();
        private Point lastPoint;
        private bool dragging;

        public event MouseEventHandler DragBegun;

        public event MouseEventHandler Dragging;

        public event MouseEventHandler DragFinished;

        public double X
        {
            get { return Position.X; }
            set { MoveTo(value, Position.Y); }
        }

        public double Y
        {
            get { return Position.Y; }
            set { MoveTo(Position.X, value); }
        }

        private UIElement Parent
        {
            get { return AssociatedObject == null ? null : VisualTreeHelper.GetParent(AssociatedObject) as UIElement; }
        }

        private Point Position
        {
            get
            {
                var parent = Parent;
                return parent == null ? new Point(offset.Matrix.OffsetX, offset.Matrix.OffsetY) : AssociatedObject.TranslatePoint(new Point(), parent);
            }
        }

        private void MoveTo(double x, double y)
        {
            EnsureTransform();
            var position = Position;
            MoveBy(x - position.X, y - position.Y);
        }

        private void MoveBy(double x, double y)
        {
            var matrix = offset.Matrix;
            offset.BeginAnimation(MatrixTransform.MatrixProperty, null);
            matrix.Translate(x, y);
            offset.Matrix = matrix;
        }

        /// <summary>Puts the own TranslateTransform last in the element's RenderTransform, keeping what is there.</summary>
        private void EnsureTransform()
        {
            if (AssociatedObject == null)
                return;
            var current = AssociatedObject.RenderTransform;
            if (current == offset)
                return;
            if (current is TransformGroup group && !group.IsFrozen)
            {
                if (!group.Children.Contains(offset))
                    group.Children.Add(offset);
            }
            else if (current == null || current == Transform.Identity)
            {
                AssociatedObject.RenderTransform = offset;
            }
            else
            {
                var wrapper = new TransformGroup();
                wrapper.Children.Add(current);
                wrapper.Children.Add(offset);
                AssociatedObject.RenderTransform = wrapper;
            }
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            EnsureTransform();
            AssociatedObject.MouseLeftButtonDown += OnMouseLeftButtonDown;
            AssociatedObject.MouseMove += OnMouseMove;
            AssociatedObject.MouseLeftButtonUp += OnMouseLeftButtonUp;
            AssociatedObject.LostMouseCapture += OnLostMouseCapture;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.MouseLeftButtonDown -= OnMouseLeftButtonDown;
            AssociatedObject.MouseMove -= OnMouseMove;
            AssociatedObject.MouseLeftButtonUp -= OnMouseLeftButtonUp;
            AssociatedObject.LostMouseCapture -= OnLostMouseCapture;
            base.OnDetaching();
        }

        private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var parent = Parent;
            if (parent == null || !AssociatedObject.CaptureMouse())
                return;
            EnsureTransform();
            dragging = true;
            lastPoint = e.GetPosition(parent);
            e.Handled = true;
            DragBegun?.Invoke(this, e);
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            var parent = Parent;
            if (!dragging || parent == null)
                return;
            var point = e.GetPosition(parent);
            MoveBy(point.X - lastPoint.X, point.Y - lastPoint.Y);
            lastPoint = point;
            Dragging?.Invoke(this, e);
        }

        private void OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (dragging)
                AssociatedObject.ReleaseMouseCapture();
        }

        private void OnLostMouseCapture(object sender, MouseEventArgs e)
        {
            if (!dragging)
                return;
            dragging = false;
            DragFinished?.Invoke(this, e);
        }
    }
}
