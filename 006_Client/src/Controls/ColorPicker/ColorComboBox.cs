/*
 * A combo box of the named colours; SelectedColor is the colour chosen.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Client.Controls.ColorPicker
{
    public class ColorComboBox : ComboBox
    {
        public static readonly DependencyProperty SelectedColorProperty =
            DependencyProperty.Register("SelectedColor", typeof(Color), typeof(ColorComboBox),
                new FrameworkPropertyMetadata(Colors.Transparent, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedColorChanged));

        public ColorComboBox()
        {
            ItemsSource = typeof(Colors).GetProperties().Select(p => (Color)p.GetValue(null)).Distinct().ToList();
        }

        public Color SelectedColor
        {
            get { return (Color)GetValue(SelectedColorProperty); }
            set { SetValue(SelectedColorProperty, value); }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (SelectedItem is Color color)
                SelectedColor = color;
        }

        static void OnSelectedColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (ColorComboBox)d;
            if (!Equals(box.SelectedItem, e.NewValue))
                box.SelectedItem = e.NewValue;
        }
    }
}
