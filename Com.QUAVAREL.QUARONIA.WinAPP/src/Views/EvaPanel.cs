using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;


namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    /// <summary>
    /// Stacks children top to bottom in equal cells sized by the largest child, starting a new
    /// column when the next cell would pass the bottom.
    /// </summary>
    public class EvaPanel : Panel
    {


        /// <summary>
        /// These only ever grow, and they are kept across layout passes, so a child that later
        /// shrinks does not shrink the cells.
        /// </summary>
        private double _maxWidth = 0;
        private double _maxHeight = 0;

        protected override Size ArrangeOverride(Size finalSize)
        {
            double _left, _top;

            _left = 0;
            _top = 0;

            foreach (var child in Children)
            {
                // Wrap to the top of the next column when this cell would not fit in the remaining
                // height.
                if (_maxHeight + _top > finalSize.Height)
                {
                    _top = 0;
                    _left += _maxWidth;
                }

                Rect r = new Rect(_left, _top, _maxWidth, _maxHeight);
                child.Arrange(r);

                _top +=  _maxHeight;
            }

            return finalSize;
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            foreach (var child in Children)
            {
                child.Measure(availableSize);
                var _width = child.DesiredSize.Width;
                if (_width > _maxWidth) _maxWidth = _width;

                var _height = child.DesiredSize.Height;
                if (_height > _maxHeight) _maxHeight = _height;
            }

            // With height 500 and a tallest child of 120, this gives 4 rows; 10 children then need
            // Ceiling(10 / 4) = 3 columns, so the desired size is 3 cell widths by 480. A column
            // holds at least one cell, and all children share one column when the height is
            // unbounded or the cells have no height.
            double _rows = Math.Max(1, double.IsInfinity(availableSize.Height) || _maxHeight == 0 ? Children.Count : Math.Floor(availableSize.Height / _maxHeight));
            double _columns = Math.Ceiling(Children.Count / _rows);

            return new Size(_maxWidth * _columns, _rows * _maxHeight);
        }
    }
}
