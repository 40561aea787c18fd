/*
 * Feeds two Syncfusion chart series from the ChartSource dependency property. Whenever ChartSource
 * changes, the callback gives both CurrentColumn and TotalColumn the same UnitsData collection.
 * The plain ViewModel property is not read by the callback, so setting it does not change the
 * chart.
 */
using Syncfusion.UI.Xaml.Charts;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public sealed partial class ChartControl : UserControl
    {
        public ChartViewModel ViewModel { get; set; }
        public ChartControl()
        {
            this.InitializeComponent();
            ViewModel = new ChartViewModel();
        }

        public ChartControl(ChartViewModel viewModel)
        {
            this.InitializeComponent();
            this.ViewModel = viewModel;
        }
        /// <summary>
        /// The default ChartViewModel instance is shared by every ChartControl. Setting the default
        /// value does not run ValueChanged, so the series stay empty until ChartSource is assigned.
        /// </summary>
        public static readonly DependencyProperty ChartSourceProperty = DependencyProperty.Register("ChartSource", typeof(ChartViewModel), typeof(ChartControl), new PropertyMetadata(new ChartViewModel(), new PropertyChangedCallback(ValueChanged)));
        public ChartViewModel ChartSource
        {
            get { return (ChartViewModel)GetValue(ChartSourceProperty); }
            set
            {
                // XAML bindings call SetValue directly and skip this setter, so the update logic
                // belongs in ValueChanged.
                SetValue(ChartSourceProperty, value);
            }
        }

        private static void ValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

            var control = d as ChartControl;
            // A null ChartSource clears both series.
            control.CurrentColumn.ItemsSource = control.ChartSource?.UnitsData;
            // Both series point at one collection instance, so changes to it reach both.
            control.TotalColumn.ItemsSource = control.ChartSource?.UnitsData;
        }
    }
}
