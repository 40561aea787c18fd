/*
 * Shows a level's learning record. On navigation it loads the listening, speaking and reading
 * chart models for the level from the repository. It asks the repository separately for the
 * completion percentage and builds a two-slice pie from it. The four models are then assigned to
 * the charts' ChartSource on the UI dispatcher. LearnRecordDetailViewModel bundles the four chart
 * models.
 */
using System;
using System.Collections.Generic;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class LearningRecordDetail : Windows.UI.Xaml.Controls.Page
    {
        public LearnRecordDetailViewModel ViewModel { get; set; }
        private Models.Repositories.LearningRepository learnRepo { get; set; }

        public LearningRecordDetail()
        {
            this.InitializeComponent();

            // The chart headers can only be set after InitializeComponent, because that call
            // creates the named chart controls.
            ListenChart.ViewModel.ChartHeader = "Listening Correctness";
            SpeakChart.ViewModel.ChartHeader = "Speaking Correctness";
            ReadChart.ViewModel.ChartHeader = "Reading Correctness";

            this.learnRepo = new Models.Repositories.LearningRepository();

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
            foreach(var a in currentFrame.BackStack)
            {
                backstackPages += a.SourcePageType.ToString() + "\n";
            }
            // The shared back button follows the frame. It is shown when there is a back stack
            // entry to return to and collapsed otherwise.
            if(currentFrame.CanGoBack)
            {
                MainPage.NavBackButton.Visibility = Windows.UI.Xaml.Visibility.Visible;
            }
            else
            {
                MainPage.NavBackButton.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
            }
            // The navigation parameter must be a TabExamViewModel, or this cast throws.
            var model = (Partials.TabExamViewModel)e.Parameter;


            MainPage.DeselectMenu();

            ViewModel = await learnRepo.GetUnitTestRecordByLevelAsync(model.LevelId);

            // A fresh list means the pie holds exactly the two slices added below, whatever the
            // repository's model held before.
            ViewModel.CompletionViewModel.PieDataSource = new List<Controls.PieData>();
            double completion = await learnRepo.GetLevelCompletenceAsync(model.LevelId);
            ViewModel.CompletionViewModel.PieDataSource.Add(new Controls.PieData()
            {
                CategoryName = "Complete",
                Value = completion
            });
            // Completion is treated as a percentage, so a completion of 40 gives a "Not Complete"
            // slice of 60.
            ViewModel.CompletionViewModel.PieDataSource.Add(new Controls.PieData()
            {
                CategoryName = "Not Complete",
                Value = 100 - completion
            });

            // The ChartSource assignments run on the UI dispatcher, after both repository calls
            // have finished.
            await this.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                 ListenChart.ChartSource = ViewModel.ListenViewModel;
                 SpeakChart.ChartSource = ViewModel.SpeakViewModel;
                 ReadChart.ChartSource = ViewModel.ReadViewModel;
                 PieChart.ChartSource = ViewModel.CompletionViewModel;
            });
        }
    }


    public class LearnRecordDetailViewModel
    {
        public Controls.PieChartViewModel CompletionViewModel { get; set; }
        public Controls.ChartViewModel ListenViewModel { get; set; }
        public Controls.ChartViewModel SpeakViewModel { get; set; }
        public Controls.ChartViewModel ReadViewModel { get; set; }

        /// <summary>
        /// Each chart model is created empty, so all four properties are non-null from construction
        /// until a caller replaces them.
        /// </summary>
        public LearnRecordDetailViewModel()
        {
            CompletionViewModel = new Controls.PieChartViewModel();
            ListenViewModel = new Controls.ChartViewModel();
            SpeakViewModel = new Controls.ChartViewModel();
            ReadViewModel = new Controls.ChartViewModel();
        }
    }
}
