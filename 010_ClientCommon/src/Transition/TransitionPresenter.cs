/*
 * Shows its Content through a Transition: when the content changes, the new content is built from
 * its DataTemplate and the Transition animates it in; TransitionEnd is raised when it has come in.
 * Without a Transition the new content fades in.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Client.Common.Transition
{
    public class TransitionPresenter : ContentControl
    {
        public static readonly RoutedEvent TransitionEndEvent =
            EventManager.RegisterRoutedEvent("TransitionEnd", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TransitionPresenter));

        /// <summary>Raised when the new content has come in.</summary>
        public event RoutedEventHandler TransitionEnd
        {
            add { AddHandler(TransitionEndEvent, value); }
            remove { RemoveHandler(TransitionEndEvent, value); }
        }

        public static readonly DependencyProperty TransitionProperty =
            DependencyProperty.Register("Transition", typeof(Transition), typeof(TransitionPresenter), new PropertyMetadata(null));

        public Transition Transition
        {
            get { return (Transition)GetValue(TransitionProperty); }
            set { SetValue(TransitionProperty, value); }
        }

        public TransitionPresenter()
        {
            Focusable = false;
            IsTabStop = false;
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            var storyboard = (Transition ?? new FadeTransition()).Build(this);
            storyboard.Completed += (s, e) => RaiseEvent(new RoutedEventArgs(TransitionEndEvent, this));
            storyboard.Begin(this, true);
        }
    }

    /// <summary>How a TransitionPresenter's new content comes in.</summary>
    public abstract class Transition : DependencyObject
    {
        public static readonly DependencyProperty DurationProperty =
            DependencyProperty.Register("Duration", typeof(double), typeof(Transition), new PropertyMetadata(0.3));

        /// <summary>Seconds the transition takes.</summary>
        public double Duration
        {
            get { return (double)GetValue(DurationProperty); }
            set { SetValue(DurationProperty, value); }
        }

        /// <summary>The storyboard that brings the presenter's new content in.</summary>
        public abstract Storyboard Build(TransitionPresenter presenter);

        protected DoubleAnimation Animate(string path, double from, double to)
        {
            var animation = new DoubleAnimation(from, to, TimeSpan.FromSeconds(Duration));
            Storyboard.SetTargetProperty(animation, new PropertyPath(path));
            return animation;
        }
    }

    /// <summary>The new content fades in.</summary>
    public class FadeTransition : Transition
    {
        public override Storyboard Build(TransitionPresenter presenter)
        {
            var storyboard = new Storyboard();
            storyboard.Children.Add(Animate("Opacity", 0, 1));
            return storyboard;
        }
    }
}
