/*
 * Gives the attached UserControl the "AsyncUserControlStyle" style from this assembly's
 * Theme.Style.xaml dictionary. The dictionary is loaded anew on every attach.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace Client.Controls.Behaviors
{
    public class AsyncUserControlBehavior : Behavior<UserControl>
    {
        protected override void OnAttached()
        {
            base.OnAttached();

            ResourceDictionary RD = new ResourceDictionary
            {
                Source = new Uri("pack://application:,,,/Client.Wpf.Shell;component/006_Client/src/Controls/Themes/Theme.Style.xaml",
                    UriKind.RelativeOrAbsolute)
            };

            // The direct cast throws if that key holds something other than a Style.
            Style style = (Style) RD["AsyncUserControlStyle"];
            AssociatedObject.Style = style;
        }
    }
}
