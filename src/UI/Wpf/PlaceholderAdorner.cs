/*
 * Renders one light-gray TextBlock as the only visual child of an adorner, sized to the hint text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace RegexInWord.UI.Wpf
{
    public class PlaceholderAdorner : Adorner
    {
        private readonly TextBlock _textBlock;

        public PlaceholderAdorner( UIElement adornedElement, string placeholderText) : base(adornedElement)
        {
            // Hit testing is off so clicks fall through to the box underneath; the padding adds 3
            // units on each side and the margin 10 below.
            _textBlock = new TextBlock
            {
                Text = placeholderText,
                Foreground = Brushes.LightGray,
                IsHitTestVisible = false,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 0, 10),
                Padding = new Thickness(3, 0, 3, 0),
            };

            AddVisualChild(_textBlock);
        }

        protected override int VisualChildrenCount => 1;

        /// <summary>
        /// Every index maps to the single text block, matching the count of 1 above.
        /// </summary>
        protected override Visual GetVisualChild(int index) => _textBlock;

        protected override Size MeasureOverride(Size constraint)
        {
            _textBlock.Measure(constraint);
            return _textBlock.DesiredSize;
        }

        /// <summary>
        /// The block is stretched over the full final size, but the adorner reports the block's own
        /// actual size.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            _textBlock.Arrange(new Rect(new Point(0, 0), finalSize));
            return new Size(_textBlock.ActualWidth, _textBlock.ActualHeight);
        }
    }
}
