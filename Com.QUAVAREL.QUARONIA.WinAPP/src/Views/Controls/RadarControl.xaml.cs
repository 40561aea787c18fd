using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    /// <summary>
    /// Radar of one level's performance: completion, speaking, listening and reading, one axis each.
    /// </summary>
    public sealed partial class RadarControl : UserControl
    {
        public LearningPerformanceViewModel ViewModel { get; set; }

        public RadarControl()
        {
            this.InitializeComponent();
            ViewModel = new LearningPerformanceViewModel();
        }

        public static readonly DependencyProperty RadarSourceProperty = DependencyProperty.Register("RadarSource", typeof(LearningPerformanceViewModel), typeof(RadarControl), new PropertyMetadata(null, new PropertyChangedCallback(ValueChanged)));
        public LearningPerformanceViewModel RadarSource
        {
            get { return (LearningPerformanceViewModel)GetValue(RadarSourceProperty); }
            set { SetValue(RadarSourceProperty, value); }
        }

        /// <summary>
        /// Points the series at the new source's PerformanceData, as ChartControl does with its
        /// columns.
        /// </summary>
        private static void ValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as RadarControl;
            control.ViewModel = control.RadarSource;
            control.DataSeries.ItemsSource = control.RadarSource.PerformanceData;
        }
    }
}
