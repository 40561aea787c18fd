/*
 * Shows a two-slice LiveCharts pie of completed versus incomplete counts, using the control itself
 * as its binding source. The constructor builds both series empty, SetData appends one value to
 * each from a PieChartViewModel, and the chart's updater tick is forwarded to any OnChartUpdate
 * callback a caller has set.
 */
namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    using System;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Newtonsoft.Json;
    using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
    using Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls;
    using LiveCharts.Uwp;
    using LiveCharts;

    public sealed partial class LivePieChartControl : UserControl
    {
        public IChartValues Values1 { get; set; } = new ChartValues<int>();
        public IChartValues Values2 { get; set; } = new ChartValues<int>();
        public LivePieChartControl()
        {
            this.InitializeComponent();
            // The properties raise no change notifications, so this collection must exist before
            // DataContext is assigned below for bindings to pick it up.
            this.SeriesCollection = new LiveCharts.SeriesCollection
             {
                new LiveCharts.Uwp.PieSeries
                {
                    Title = "Completed",
                    Values = new ChartValues<int>(),
                    PushOut = 20,
                    DataLabels = true
                },
                new LiveCharts.Uwp.PieSeries
                {
                    Title = "Incomplete",
                    Values = new ChartValues<int>(),
                    DataLabels = true
                }
             };
            this.DataContext = this;
        }
        public void SetData(PieChartViewModel data)
        {
            // Expects at least two entries, index 0 complete and index 1 incomplete; the int cast
            // truncates, so 42.7 becomes 42.
            var complete = (int)data.PieDataSource[0].Value;
            var incomplete = (int)data.PieDataSource[1].Value;
            // Appends rather than replaces, so every SetData call adds another point to each
            // series.
            SeriesCollection[0].Values.Add(complete);
            SeriesCollection[1].Values.Add(incomplete);
            // A slice of 3 out of a total of 4 is labelled with 3 followed by its 75 percent
            // share.
            PointLabel = chartPoint => string.Format("{0} ({1:P})", chartPoint.Y, chartPoint.Participation);
        }
        public Func<ChartPoint, string> PointLabel { get; set; }

        public LiveCharts.SeriesCollection SeriesCollection { get; set; }

        public Action OnChartUpdate { get; set; }

        private void PieChart_UpdaterTick(object sender)
        {
            this.OnChartUpdate?.Invoke();
        }
    }
}
