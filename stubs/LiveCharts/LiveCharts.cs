// Stand-in for LiveCharts (the core data types of the LiveCharts charting library), which no registry here
// serves. The data types hold their values for real: SeriesCollection keeps its series, ChartValues<T> its
// values, ChartPoint a point's value and share. Only the members the app uses are here.
using System;
using System.Collections;
using System.Collections.ObjectModel;

namespace LiveCharts
{
    /// <summary>A series' values; the chart reads them through the non-generic list.</summary>
    public interface IChartValues : IList
    {
    }

    /// <summary>A series as the collection sees it: its values.</summary>
    public interface ISeriesView
    {
        IChartValues Values { get; set; }
    }

    public class ChartValues<T> : ObservableCollection<T>, IChartValues
    {
    }

    public class SeriesCollection : ObservableCollection<ISeriesView>
    {
    }

    /// <summary>One drawn point: its value and its share of the series total (pie charts).</summary>
    public class ChartPoint
    {
        public double Y { get; set; }
        public double Participation { get; set; }
    }
}

namespace LiveCharts.Events
{
    public delegate void UpdaterTickHandler(object sender);
}
