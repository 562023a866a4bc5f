/*
 * Stand-in for System.Windows.Interactivity's Interaction (the Blend SDK is not served by any
 * registry): the Behaviors attached collection, which XAML fills through GetBehaviors.
 */
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactivity", "System.Windows.Interactivity")]

namespace System.Windows.Interactivity
{
    public static class Interaction
    {
        // Registered under another name than "Behaviors": XAML then reaches the collection through
        // GetBehaviors, which creates it, rather than reading the still empty property.
        private static readonly DependencyProperty BehaviorsProperty =
            DependencyProperty.RegisterAttached("BehaviorCollection", typeof(BehaviorCollection), typeof(Interaction));

        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            var behaviors = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection(obj);
                obj.SetValue(BehaviorsProperty, behaviors);
            }
            return behaviors;
        }
    }
}
