/*
 * Limits a TextBox to decimal digits and keeps its integer value within MinValue..MaxValue, which
 * default to 1..100000. PreviewTextInput rejects typed text containing any non-digit. TextChanged
 * clamps the parsed value to the range and moves the caret to the end. LostFocus puts DefaultText
 * back when the box is left empty. DefaultText is also written into the box once when the behavior
 * attaches.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace Client.Controls.Behaviors
{
    public class NumberInputBehaviour : Behavior<TextBox>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            InputMethod.SetIsInputMethodEnabled(AssociatedObject, false); //禁用中文输入法
            // This runs before the handlers are subscribed, so the initial text is not clamped.
            // With DefaultText left at its null default, the box starts empty.
            AssociatedObject.Text = DefaultText;
            AssociatedObject.PreviewTextInput += new TextCompositionEventHandler(AssociatedObject_PreviewTextInput);
            AssociatedObject.LostFocus += new RoutedEventHandler(AssociatedObject_LostFocus);
            AssociatedObject.TextChanged += new TextChangedEventHandler(AssociatedObject_TextChanged1);
        }

        private void AssociatedObject_TextChanged1(object sender, TextChangedEventArgs e)
        {
            // The range is checked on every text change, and a MinValue greater than MaxValue
            // throws each time.
            if (this.MinValue > this.MaxValue)
            {
                throw new ArgumentOutOfRangeException();
            }

            // An empty box is accepted while editing; only losing focus refills it.
            if (!string.IsNullOrEmpty(this.AssociatedObject.Text))
            {
                // With the defaults, typing "0" becomes "1" and "100001" becomes "100000".
                // Assigning Text raises TextChanged again, and that second pass finds the value in
                // range and stops.
                if (!int.TryParse(this.AssociatedObject.Text, out int value))
                {
                    return;
                }

                if (value <this.MinValue)
                {
                    this.AssociatedObject.Text = this.MinValue.ToString();
                }

                if (value > this.MaxValue)
                {
                    this.AssociatedObject.Text = this.MaxValue.ToString();
                }
                // Assigning Text moves the caret, so it is put back at the end for further typing.
                this.AssociatedObject.CaretIndex = this.AssociatedObject.Text.Length;
            }
        }
        public int MinValue
        {
            get => (int)GetValue(MinValueProperty);
            set => SetValue(MinValueProperty, value);
        }


        public int MaxValue
        {
            get => (int)GetValue(MaxValueProperty);
            set => SetValue(MaxValueProperty, value);
        }

        /// <summary>
        /// Only a non-empty DefaultText is restored; otherwise the box stays empty.
        /// </summary>
        void AssociatedObject_LostFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(AssociatedObject.Text))
                if (!string.IsNullOrEmpty(DefaultText))
                    AssociatedObject.Text = DefaultText;
        }

        private void AssociatedObject_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        /// <summary>
        /// The pattern matches any run of non-digit characters, and marking the event handled drops
        /// that input. A minus sign is blocked, so negative numbers cannot be typed.
        /// </summary>
        private void AssociatedObject_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            System.Text.RegularExpressions.Regex num = new System.Text.RegularExpressions.Regex("[^0-9]+");
            e.Handled = num.IsMatch(e.Text);
        }

        public string NullText
        {
            get { return (string) GetValue(NullTextProperty); }
            set { SetValue(NullTextProperty, value); }
        }

        public string DefaultText
        {
            get { return (string) GetValue(DefaultTextProperty); }
            set { SetValue(DefaultTextProperty, value); }
        }

      

        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register("MinValue",
            typeof(int), typeof(NumberInputBehaviour), new PropertyMetadata(1));
        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register("MaxValue",
            typeof(int), typeof(NumberInputBehaviour), new PropertyMetadata(100000));
        
        public static readonly DependencyProperty NullTextProperty = DependencyProperty.Register("NullText",
            typeof(string), typeof(NumberInputBehaviour), new PropertyMetadata(""));

        public static readonly DependencyProperty DefaultTextProperty =
            DependencyProperty.Register("DefaultText", typeof(string), typeof(NumberInputBehaviour),
                new PropertyMetadata(null));
    }
}
