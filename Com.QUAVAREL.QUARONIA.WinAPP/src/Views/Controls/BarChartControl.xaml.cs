/*
 * Builds a LiveCharts column chart with two series: "Current" at index 0 and "Total" at index 1.
 * SetData copies each unit's scores from a ChartViewModel into those two series, so the series
 * must stay in that order.
 */
using LiveCharts;
using LiveCharts.Uwp;
using System;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;


// The User Control item template is documented at https://go.microsoft.com/fwlink/?LinkId=234236

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public sealed partial class BarChartControl : UserControl
    {
        public BarChartViewModel ViewModel { get; set; }

        public SeriesCollection SeriesCollection { get; set; }
        public string[] Labels { get; set; }
        public Func<double, string> Formatter { get; set; }

        public BarChartControl()
        {
            this.InitializeComponent();

            SeriesCollection = new SeriesCollection
            {
                new ColumnSeries
                {
                    // Current scores go to index 0 and perfect scores to index 1, so changing the
                    // order here swaps the bars.
                    Title = "Current",
                    Values = new ChartValues<double>()
                },

                new ColumnSeries
                {
                    Title = "Total",
                    Values = new ChartValues<double>()
                }
            };

            // These three labels are fixed and do not follow the number of units that SetData
            // adds.
            Labels = new[] { "Unit1", "Unit2", "Unit3" };
            // The "N" format adds group separators and two decimals, so 1234.5 shows as "1,234.50"
            // in a culture that groups with commas.
            Formatter = value => value.ToString("N");

            // This is set after the properties are filled because they raise no change
            // notifications.
            this.DataContext = this;
        }
        public void SetData(ChartViewModel data)
        {
            foreach(UnitsPerformance item in data.UnitsData)
            {
                // Values are appended without clearing, so a second call adds another set of bars.
                SeriesCollection[0].Values.Add(item.CurrentScore);
                SeriesCollection[1].Values.Add(item.PerfectScore);
            }
        }
    }
}
