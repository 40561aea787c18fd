/*
 * Holds two empty LiveCharts column series titled "Total" and "Current". No values are assigned to
 * them here.
 */
using LiveCharts;
using LiveCharts.Uwp;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public class BarChartViewModel
    {
        public ColumnSeries TotalSeries { get; set; }
        public ColumnSeries CurrentSeries { get; set; }
        #region Constructor
        public BarChartViewModel()
        {
            TotalSeries = new ColumnSeries();
            CurrentSeries = new ColumnSeries();
            TotalSeries.Title = "Total";
            CurrentSeries.Title = "Current";
        }
        #endregion
    }
}
