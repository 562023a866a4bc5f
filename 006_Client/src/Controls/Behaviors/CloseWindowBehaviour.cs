/*
 * Closes the Window that hosts the attached UserControl when IsClose changes to true, for example
 * through a bound flag. ClosingAction is a settable function property returning a bool. Nothing
 * happens when the control has no host window.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace Client.Controls.Behaviors
{
    public class CloseWindowBehaviour : Behavior<UserControl>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
        }

        /// <summary>
        /// 关闭前需要执行的命令
        /// </summary>
        public Func<bool> ClosingAction
        {
            get { return (Func<bool>) GetValue(ClosingActionProperty); }
            set { SetValue(ClosingActionProperty, value); }
        }

        /// <summary> 
        /// 为true时，会关闭用户控件所在的window窗口； 
        /// </summary> 
        public bool IsClose
        {
            get { return (bool) GetValue(IsCloseProperty); }
            set { SetValue(IsCloseProperty, value); }
        }

        public static readonly DependencyProperty ClosingActionProperty =
            DependencyProperty.Register("ClosingAction", typeof(Func<bool>), typeof(CloseWindowBehaviour),
                new PropertyMetadata(null));

        public static readonly DependencyProperty IsCloseProperty =
            DependencyProperty.Register("IsClose", typeof(bool), typeof(CloseWindowBehaviour),
                new PropertyMetadata(false, new PropertyChangedCallback((S, E) =>
                {
                    // Only a change to true acts. Because callbacks fire only on change, the flag
                    // must go back to false before a second true can close again.
                    bool IsCl = bool.Parse(E.NewValue.ToString());
                    if (IsCl && S is CloseWindowBehaviour)
                    {
                        var Behavior = S as CloseWindowBehaviour;
                        var UC = Behavior.AssociatedObject;
                        // GetWindow returns null when the control is not inside a Window, and then
                        // the call is skipped.
                        var win = Window.GetWindow(UC);
                        if (win != null)
                        {
                            win.Close();
                        }
                    }
                })));

        private static void win_Closing(object sender, CancelEventArgs e)
        {
        }
    }
}
