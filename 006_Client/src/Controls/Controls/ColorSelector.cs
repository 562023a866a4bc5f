/*
 * Wraps a ColorComboBox in a Grid and exposes the chosen colour as the SelectedColor dependency
 * property. Every change to that property raises the bubbling ColorChanged routed event with the
 * selector as its source, whether the change comes from a binding, a style or code. Ancestors can
 * therefore react to colour changes without holding a reference to the selector. A
 * ColorChangedCommand property is also offered for binding.
 */
using Client.Controls.ColorPicker;
using static Client.Controls.Themes.TimeSpanManager;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Client.Controls.Controls
{
    /// <summary>
    /// ColorSelector.xaml 的交互逻辑
    /// </summary>
    public partial class ColorSelector : Grid
    {
        public static readonly DependencyProperty ColorChangedCommandProperty =
        DependencyProperty.Register("ColorChangedCommand", typeof(ICommand), typeof(ColorSelector), new PropertyMetadata());

        /// <summary>
        /// Defaults to Colors.Transparent. WPF calls the change callback only when the stored value
        /// really changes, so setting the same colour twice raises ColorChanged once.
        /// </summary>
        public static readonly DependencyProperty SelectedColorProperty =
                DependencyProperty.Register("SelectedColor", typeof(Color), typeof(ColorSelector), new UIPropertyMetadata(Colors.Transparent, OnSelectedColorPropertyChanged));


        public ColorSelector()
        {
            InitializeComponent();
            Loaded += ColorSelector_Loaded;
        }

        private void ColorSelector_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public ColorComboBox ColorPicker
        {
            get;set;
        }

        private void ColorPicker_Loaded(object sender, RoutedEventArgs e)
        {
            // The as cast yields null when the sender is not a ColorComboBox, so ColorPicker can
            // end up null.
            ColorPicker = sender as ColorComboBox;
        }

        public ICommand ColorChangedCommand
        {
            get
            {
                return (ICommand)GetValue(ColorChangedCommandProperty);
            }
            set
            {
                SetValue(ColorChangedCommandProperty, value);
            }
        }

        /// <summary>
        /// Bubble routing lets a handler attached on any ancestor element receive the event.
        /// </summary>
        public static readonly RoutedEvent ColorChangedEvent =
            EventManager.RegisterRoutedEvent("ColorChanged",
            RoutingStrategy.Bubble, typeof(RoutedEventHandler),
            typeof(ColorSelector));

        public event RoutedEventHandler ColorChanged
        {
            add { AddHandler(ColorChangedEvent, value); }
            remove { RemoveHandler(ColorChangedEvent, value); }
        }

        public Color SelectedColor
        {
            get
            {
                return (Color)this.GetValue(SelectedColorProperty);
            }
            set
            {
                this.SetValue(SelectedColorProperty, value);
            }
        }

        private static void OnSelectedColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ColorSelector colorSelector = d as ColorSelector;
            // The selector itself is passed as the source, so e.Source in a handler is the
            // ColorSelector and not the inner combo box.
            RoutedEventArgs args = new RoutedEventArgs(ColorChangedEvent, colorSelector);
            colorSelector.RaiseEvent(args);
        }
    }
}
