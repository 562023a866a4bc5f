/*
 * Shows a TextBlock's full text as a tooltip only while the block is too narrow to show it. On
 * Loaded and on every SizeChanged, the single-line width of the text is measured with the block's
 * own font settings. When that width is larger than ActualWidth, the tooltip is set to Text;
 * otherwise it is cleared.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using System.Windows.Media;

namespace Client.Controls.Behaviors
{
    /// <summary> 
    /// 当Block中内容过长，宽度超出范围时，添加tip显示。 
    /// </summary> 
    public class TextBlockTrimBehaviour : Behavior<TextBlock>
    {
        /// <summary>
        /// The width is that of the whole text on one line. TextWrapping and TextTrimming are
        /// ignored.
        /// </summary>
        private bool IsTextTrimmed(TextBlock textBlock)
        {
            Typeface typeface = new Typeface(textBlock.FontFamily, textBlock.FontStyle, textBlock.FontWeight, textBlock.FontStretch);
            FormattedText formattedText = new FormattedText(
                                              textBlock.Text,
                                              Thread.CurrentThread.CurrentCulture,
                                              textBlock.FlowDirection,
                                              typeface,
                                              textBlock.FontSize,
                                              textBlock.Foreground);
            // The width is rounded before comparing. Text 153.4 wide rounds to 153, so it shows a
            // tooltip at ActualWidth 150 but not at 153.
            bool IsTrimmed = Math.Round(formattedText.Width) > textBlock.ActualWidth;
            return IsTrimmed;
        }

        protected override void OnAttached()
        {
            base.OnAttached();

            this.AssociatedObject.Loaded += AssociatedObject_Loaded;
            this.AssociatedObject.SizeChanged += AssociatedObject_SizeChanged;
        }

        private void AssociatedObject_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The check reads only ActualWidth and font properties, so the tooltip follows each
            // size change.
            AssociatedObject.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            if (IsTextTrimmed(AssociatedObject))
            {
                AssociatedObject.ToolTip = AssociatedObject.Text;
            }
            else
            {
                AssociatedObject.ToolTip = null;
            }
        }

        private void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
        {
            AssociatedObject.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            if (IsTextTrimmed(AssociatedObject))
            {
                AssociatedObject.ToolTip = AssociatedObject.Text;
            }
            else
            {
                AssociatedObject.ToolTip = null;
            }
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            this.AssociatedObject.Loaded -= AssociatedObject_Loaded;
            this.AssociatedObject.SizeChanged -= AssociatedObject_SizeChanged;
        }
    }
}
