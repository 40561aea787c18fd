/*
 * Loads the unit test record for the level passed in through navigation and builds a two-slice
 * completion pie from the caller's own performance data rather than asking the repository. It then
 * hands the listening, reading, speaking and pie models to their charts on the UI dispatcher. The
 * back button is made visible only from the pie chart's update callback.
 */
using System;
using System.Linq;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class LearnRecordCharts : Windows.UI.Xaml.Controls.Page
    {
        public  LearnRecordDetailViewModel ViewModel { get; set; }
        Models.Repositories.LearningRepository learnRepo { get; set; }

        public LearnRecordCharts()
        {
            this.InitializeComponent();
            learnRepo = new Models.Repositories.LearningRepository();
        }

        /// <summary>
        /// Invoked when this page is about to be displayed in a Frame
        /// </summary>
        /// <param name="e">
        /// Event data that describes how this page was reached.
        /// This parameter is typically used to configure the page.
        /// </param>
        protected async override void OnNavigatedTo(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        { 
            base.OnNavigatedTo(e);

            var currentFrame = MainPage.ContentFrame;
            String backstackPages = "";
            foreach (var a in currentFrame.BackStack)
            {
                backstackPages += a.SourcePageType.ToString() + "\n";
            }

            // The navigation parameter must be a TabExamViewModel, or this cast throws.
            var model = (Partials.TabExamViewModel)e.Parameter;


            MainPage.DeselectMenu();

            ViewModel = await learnRepo.GetUnitTestRecordByLevelAsync(model.LevelId);
            // This replaces the completion model from the repository with a new one. The next two
            // lines write to indexes 0 and 1 of its PieDataSource, so they need the new model to
            // already hold at least two entries.
            ViewModel.CompletionViewModel = new Controls.PieChartViewModel();
            // First throws if no performance entry is named exactly "Completion".
            ViewModel.CompletionViewModel.PieDataSource[0].Value = model.LearnViewModel.PerformanceData.First(p => p.PerformanceName == "Completion").PerformanceValue;
            // The second slice is the remainder up to 100, so a completion of 62.5 gives 37.5.
            ViewModel.CompletionViewModel.PieDataSource[1].Value = 100.0 - ViewModel.CompletionViewModel.PieDataSource[0].Value;

            await this.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, async () =>
            {
                ListenChart.SetData(ViewModel.ListenViewModel);
                ReadChart.SetData(ViewModel.ReadViewModel);
                SpeakChart.SetData(ViewModel.SpeakViewModel);
                // The handler is attached before SetData so that an update raised by that call is
                // already heard.
                PieChart.OnChartUpdate += () =>
                {
                    MainPage.NavBackButton.Visibility = Windows.UI.Xaml.Visibility.Visible;
                };
                PieChart.SetData(ViewModel.CompletionViewModel);
            });
        }
    }
}
