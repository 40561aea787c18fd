// Stand-in for Syncfusion.UI.Xaml.Charts (Syncfusion's SfChart for UWP), which no registry here serves.
// The chart, axes and series are plain controls that hold what is set on them and draw nothing; only the
// members the app's code and XAML use are here.
using System.Collections.ObjectModel;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;

namespace Syncfusion.UI.Xaml.Charts
{
    [ContentProperty(Name = "Series")]
    public class SfChart : Control
    {
        public object Header { get; set; }
        public ChartAxis PrimaryAxis { get; set; }
        public ChartAxis SecondaryAxis { get; set; }
        public ChartSeriesCollection Series { get; set; } = new ChartSeriesCollection();
    }

    public class ChartSeriesCollection : ObservableCollection<ChartSeries>
    {
    }

    public abstract class ChartAxis : Control
    {
    }

    public class CategoryAxis : ChartAxis
    {
    }

    public class NumericalAxis : ChartAxis
    {
        public double Minimum { get; set; }
        public double Maximum { get; set; }
    }

    /// <summary>A series reads XBindingPath and YBindingPath from each item of ItemsSource.</summary>
    public abstract class ChartSeries : Control
    {
        public object ItemsSource { get; set; }
        public string XBindingPath { get; set; }
        public string YBindingPath { get; set; }
    }

    public class ColumnSeries : ChartSeries
    {
    }

    public class PieSeries : ChartSeries
    {
    }

    public class RadarSeries : ChartSeries
    {
    }
}
