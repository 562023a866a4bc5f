/*
 * Relays values bound on this behavior to the separate element held in TransitionPresenter. Height
 * and width go to the element's Height and Width, and three flags are written onto its
 * DataContext. UIModel becomes its Content, and IsMin and RotateDirection are pushed into its
 * Transition when that is a RotateTransition. Every relay happens in a change callback that reads
 * TransitionPresenter at that moment, so the target must be set before the other values change.
 * Values that changed earlier are not replayed when the target arrives. FileType has no callback
 * and is only stored for bindings to read.
 */
using Client.Common.Transition;
using Client.Controls.Base;
using Client.EntityModels.Enums;
using System.Windows;
using System.Windows.Interactivity;

namespace Client.Modules.LoginV2.Views
{
    public class TpBehaviour : Behavior<FrameworkElement>
    {
        public static readonly DependencyProperty TransitionPresenterProperty =
            DependencyProperty.Register("TransitionPresenter", typeof(FrameworkElement), typeof(TpBehaviour),
                new PropertyMetadata(null, (sender, e) =>
                {
                    var tp = e.NewValue as TransitionPresenter;
                }));

        /// <summary>
        /// The default is 0 and callbacks fire only on change, so the presenter keeps its own
        /// height until a value other than 0 is bound.
        /// </summary>
        public static readonly DependencyProperty TPHeightProperty =
            DependencyProperty.Register("TPHeight", typeof(double), typeof(TpBehaviour),
                new PropertyMetadata(0d, (sender, e) =>
                {
                    var tp = (sender as TpBehaviour).TransitionPresenter;
                    if (tp != null)
                    {
                        tp.Height = double.Parse(e.NewValue.ToString());
                    }
                }));

        public static readonly DependencyProperty TPWidthProperty =
            DependencyProperty.Register("TPWidth", typeof(double), typeof(TpBehaviour),
                new PropertyMetadata(0d, (sender, e) =>
                {
                    var tp = (sender as TpBehaviour).TransitionPresenter;
                    if (tp != null)
                    {
                        tp.Width = double.Parse(e.NewValue.ToString());
                    }
                }));

        public static readonly DependencyProperty IsExpandRightProperty =
            DependencyProperty.Register("IsExpandRight", typeof(bool), typeof(TpBehaviour),
                new PropertyMetadata(false, (sender, e) =>
                {
                    var tp = (sender as TpBehaviour).TransitionPresenter;
                    if (tp != null)
                    {
                        // The flag is set through dynamic binding. The presenter's DataContext
                        // must therefore be non-null and expose a writable IsExpandRight that
                        // accepts a bool; otherwise the assignment throws at run time.
                        dynamic d = tp.DataContext;
                        d.IsExpandRight = (bool)e.NewValue;
                    }
                }));

        public static readonly DependencyProperty IsExpandLeftProperty =
            DependencyProperty.Register("IsExpandLeft", typeof(bool), typeof(TpBehaviour),
                new PropertyMetadata(false, (sender, e) =>
                {
                    var tp = (sender as TpBehaviour).TransitionPresenter;
                    if (tp != null)
                    {
                        // Same dynamic write as IsExpandRight, so IsExpandLeft must exist on the
                        // DataContext.
                        dynamic d = tp.DataContext;
                        d.IsExpandLeft = (bool)e.NewValue;
                    }
                }));

        public static readonly DependencyProperty IsOffClickFromLRProperty =
            DependencyProperty.Register("IsOffClickFromLR", typeof(bool), typeof(TpBehaviour),
                new PropertyMetadata(false, (sender, e) =>
                {
                    var tp = (sender as TpBehaviour).TransitionPresenter;
                    if (tp != null)
                    {
                        // Same dynamic write again, so IsOffClickFromLR must likewise exist on the
                        // DataContext.
                        dynamic d = tp.DataContext;
                        d.IsOffClickFromLR = (bool)e.NewValue;
                    }
                }));

        public static readonly DependencyProperty UIModelProperty =
            DependencyProperty.Register("UIModel", typeof(UIModel), typeof(TpBehaviour),
                new PropertyMetadata(null, (sender, e) =>
                {
                    // UIModel, IsMin and RotateDirection need the target to be an actual
                    // TransitionPresenter. Any other FrameworkElement is ignored here, while the
                    // size and flag properties accept any element.
                    var fe = (sender as TpBehaviour).TransitionPresenter;
                    var tp = fe as TransitionPresenter;
                    if (tp != null && e.NewValue != e.OldValue)
                    {
                        // Assigning Content hands the new model to the presenter; assigning the
                        // same model object again is skipped.
                        tp.Content = e.NewValue;
                    }
                }));

        public static readonly DependencyProperty FileTypeProperty =
            DependencyProperty.Register("FileType", typeof(TransFileType?), typeof(TpBehaviour), new PropertyMetadata());

        public static readonly DependencyProperty IsMinProperty =
            DependencyProperty.Register("IsMin", typeof(bool), typeof(TpBehaviour), new PropertyMetadata(false, (sender, e) =>
            {
                if (e.OldValue != e.NewValue)
                {
                    var fe = (sender as TpBehaviour).TransitionPresenter;
                    var tp = fe as TransitionPresenter;
                    if (tp != null)
                    {
                        // Min reaches the transition only if the presenter's Transition is a
                        // RotateTransition at the moment IsMin changes; a transition assigned
                        // later does not receive it.
                        var bh = tp.Transition as RotateTransition;
                        if (bh != null)
                        {
                            bh.Min = (bool)e.NewValue;
                        }
                    }
                }
            }));

        public static readonly DependencyProperty RotateDirectionProperty =
            DependencyProperty.Register("RotateDirection", typeof(RotateDirection), typeof(TpBehaviour),
                new PropertyMetadata(RotateDirection.Bottom, (sender, e) =>
                {
                    if (e.OldValue != e.NewValue)
                    {
                        var fe = (sender as TpBehaviour).TransitionPresenter;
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
            // Loaded is subscribed on attach and removed on detach, so the handler does not
            // outlive the behavior.
            this.AssociatedObject.Loaded += AssociatedObject_Loaded;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            this.AssociatedObject.Loaded -= AssociatedObject_Loaded;
        }

        private void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
        {
            if (TransitionPresenterProperty != null)
            {
                var dc = this.AssociatedObject.DataContext;
            }
        }

        public FrameworkElement TransitionPresenter
        {
            get { return (FrameworkElement)GetValue(TransitionPresenterProperty); }
            set { SetValue(TransitionPresenterProperty, value); }
        }

        public double TPHeight
        {
            get { return (double)GetValue(TPHeightProperty); }
            set { SetValue(TPHeightProperty, value); }
        }

        public double TPWidth
        {
            get { return (double)GetValue(TPWidthProperty); }
            set { SetValue(TPWidthProperty, value); }
        }

        public bool IsExpandRight
        {
            get { return (bool)GetValue(IsExpandRightProperty); }
            set { SetValue(IsExpandRightProperty, value); }
        }

        public bool IsExpandLeft
        {
            get { return (bool)GetValue(IsExpandLeftProperty); }
            set { SetValue(IsExpandLeftProperty, value); }
        }

        public bool IsOffClickFromLR
        {
            get { return (bool)GetValue(IsOffClickFromLRProperty); }
            set { SetValue(IsOffClickFromLRProperty, value); }
        }

        public UIModel UIModel
        {
            get { return (UIModel)GetValue(UIModelProperty); }
            set { SetValue(UIModelProperty, value); }
        }

        public TransFileType? FileType
        {
            get { return (TransFileType?)GetValue(FileTypeProperty); }

            set { SetValue(FileTypeProperty, value); }
        }

        public bool IsMin
        {
            get { return (bool)GetValue(IsMinProperty); }
            set { SetValue(IsMinProperty, value); }
        }

        public RotateDirection RotateDirection
        {
            get { return (RotateDirection)GetValue(RotateDirectionProperty); }
            set { SetValue(RotateDirectionProperty, value); }
        }
    }
}
