using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    /// <summary>
    /// Lays children out in equal cells sized to the largest child, filling each row left to right
    /// and wrapping when the next cell would overflow the width.
    /// </summary>
    public class CustomPanel : Panel
    {
        /// <summary>
        /// Only ever grows, so cells never shrink after a larger child has been measured.
        /// </summary>
        private double _maxWidth;

        private double _maxHeight;

        protected override Size ArrangeOverride(Size finalSize)
        {
            double x = 0;
            double y = 0;
            foreach (UIElement element in this.Children)
            {
                // A child wider than the whole panel still goes on its own row.
                if (this._maxWidth + x > finalSize.Width)
                {
                    x = 0;
                    y += this._maxHeight;
                }
                Rect bounds = new Rect(x, y, this._maxWidth, this._maxHeight);
                element.Arrange(bounds);
                x += this._maxWidth;
            }
            return finalSize;
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            foreach (UIElement element in this.Children)
            {
                element.Measure(availableSize);
                double width = element.DesiredSize.Width;
                if (width > this._maxWidth)
                {
                    this._maxWidth = width;
                }
                double height = element.DesiredSize.Height;
                if (height > this._maxHeight)
                {
                    this._maxHeight = height;
                }
            }
            // Example: width 500 with 120-wide cells gives 4 per row; 10 children then need 3
            // rows, so the panel asks for 480 by 3 cell heights. A row holds at least one cell, and
            // all children share one row when the width is unbounded or the cells have no width.
            double countPerRow = System.Math.Max(1, double.IsInfinity(availableSize.Width) || this._maxWidth == 0 ? this.Children.Count : System.Math.Floor(availableSize.Width / this._maxWidth));
            double rows = System.Math.Ceiling(this.Children.Count / countPerRow);
            return new Size(countPerRow * this._maxWidth, this._maxHeight * rows);
        }
    }
}
