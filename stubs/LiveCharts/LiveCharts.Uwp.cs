// Stand-in for LiveCharts.Uwp (the UWP charts of the LiveCharts charting library), which no registry here
// serves. The charts, axes and series are plain controls that hold what is set on them and draw nothing;
// only the members the app's code and XAML use are here.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using LiveCharts.Events;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace LiveCharts.Uwp.Charts.Base
{
    public abstract class Chart : UserControl
    {
        private SeriesCollection series;

        /// <summary>
        /// The real chart redraws, and raises UpdaterTick, when the values of its series change;
        /// this one draws nothing but still raises the tick then.
        /// </summary>
        public SeriesCollection Series
        {
            get { return series; }
            set
            {
                series = value;
                foreach (var item in value ?? new SeriesCollection())
                {
                    if (item.Values is INotifyCollectionChanged values)
                        values.CollectionChanged += (sender, e) => UpdaterTick?.Invoke(this);
                }
            }
        }

        public event UpdaterTickHandler UpdaterTick;
    }

    public abstract class Series : FrameworkElement, ISeriesView
    {
        public string Title { get; set; }
        public IChartValues Values { get; set; }
    }
}

namespace LiveCharts.Uwp
{
    using LiveCharts.Uwp.Charts.Base;

    public class CartesianChart : Chart
    {
        public AxesCollection AxisX { get; set; } = new AxesCollection();
        public AxesCollection AxisY { get; set; } = new AxesCollection();
    }

    public class PieChart : Chart
    {
    }

    public class AxesCollection : ObservableCollection<Axis>
    {
    }

    public class Axis : FrameworkElement
    {
        public IList<string> Labels { get; set; }
        public Func<double, string> LabelFormatter { get; set; }
    }

    public class ColumnSeries : Series
    {
    }

    public class PieSeries : Series
    {
        public double PushOut { get; set; }
        public bool DataLabels { get; set; }
    }
}
