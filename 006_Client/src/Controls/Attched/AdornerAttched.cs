/*
 * IsShowAdorner on an element: whether the AdornderBehavior on it shows its hint ring around the
 * element.
 */
using System.Windows;

namespace Client.Controls.Attched
{
    public static class AdornerAttched
    {
        public static readonly DependencyProperty IsShowAdornerProperty =
            DependencyProperty.RegisterAttached("IsShowAdorner", typeof(bool), typeof(AdornerAttched), new PropertyMetadata(false));

        public static bool GetIsShowAdorner(DependencyObject element)
        {
            return (bool)element.GetValue(IsShowAdornerProperty);
        }

        public static void SetIsShowAdorner(DependencyObject element, bool value)
        {
            element.SetValue(IsShowAdornerProperty, value);
        }
    }
}
