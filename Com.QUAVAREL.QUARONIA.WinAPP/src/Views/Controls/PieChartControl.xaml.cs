/*
 * Hosts a Syncfusion pie chart whose series shows either the control's own ViewModel or, once set,
 * the data of the ChartSource dependency property. A PieChartViewModel starts with Complete at 0
 * and Not Complete at 100, so an unfilled chart reads as entirely not complete. Setting
 * ChartSource points the series straight at the new model's list.
 */
namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    using System;
    using System.Collections.Generic;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Syncfusion.UI.Xaml.Charts;
    using Newtonsoft.Json;
    using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
    using Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls;
    public sealed partial class PieChartControl : UserControl
    {
        public PieChartViewModel ViewModel { get; set; }
        /// <summary>
        /// The metadata default is one model instance shared by every control that never sets
        /// ChartSource, and ValueChanged does not run for it.
        /// </summary>
        public static readonly DependencyProperty ChartSourceProperty =
          DependencyProperty.Register("ChartSource", typeof(PieChartViewModel), typeof(PieChartControl), new PropertyMetadata(new PieChartViewModel(), new PropertyChangedCallback(ValueChanged)));

        public PieChartViewModel ChartSource
        {
            get { return (PieChartViewModel)GetValue(ChartSourceProperty); }
            set { SetValue(ChartSourceProperty, value); }
        }

        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void ValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Only PieChartControl registers this property, so the cast yields the control.
            var control = d as PieChartControl;
            // Replaces the x:Bind source, so after ChartSource is set the series shows its data
            // instead of ViewModel's, or none when it is null.
            control.DataSeries.ItemsSource = control.ChartSource?.PieDataSource;
        }


        public PieChartControl()
        {
            this.InitializeComponent();
            ViewModel = new PieChartViewModel();
        }

        /// <param name="viewModel"></param>
        public PieChartControl(PieChartViewModel viewModel)
        {
            this.InitializeComponent();
            this.ViewModel = viewModel;
        }
    }
    public class PieData
    {
        public string CategoryName { get; set; }
        public double Value { get; set; }
    }
    public class PieChartViewModel : IDisposable
    {
        public string ChartHeader { get; set; }

        public PieChartViewModel()
        {
            this.PieDataSource = new List<PieData>();
            // Order matters: LivePieChartControl.SetData reads index 0 as complete and index 1 as
            // incomplete.
            this.PieDataSource.Add(new PieData() { CategoryName = "Complete", Value = 0 });
            this.PieDataSource.Add(new PieData() { CategoryName = "Not Complete", Value = 100 });
        }

        public IList<PieData> PieDataSource { get; set; }

        /// <summary>
        /// Clears the list but keeps the same instance, so anything still holding it sees an empty
        /// list rather than null.
        /// </summary>
        public void Dispose()
        {
            if (null != PieDataSource)
                PieDataSource.Clear();
        }
    }
}
