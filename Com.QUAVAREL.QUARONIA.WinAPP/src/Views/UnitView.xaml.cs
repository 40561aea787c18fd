/*
 * Shows the units of one level in a grid and routes the user onward from it. On arrival, the level
 * Guid passed as the navigation parameter is used to load that level's units from the repository,
 * sorted by name. Tapping a unit's grid stores it in App and opens its detail page. Its two
 * buttons look up the unit's test and open either the first question or the exam records. The
 * buttons share isUnitTestClicked with the tap handler, which relies on the flag being set before
 * it runs.
 */
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Views.Partials;
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Navigation;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class UnitView : Page
    {
        UnitRepository unitRepo;
        /// <summary>
        /// A deferred LINQ query, so each enumeration builds new UnitViewModel objects from the
        /// response data.
        /// </summary>
        IEnumerable<UnitViewModel> ViewModel { get; set; }
        /// <summary>
        /// Set by either button and cleared by Grid_Tapped, so only the tap that follows a button
        /// click skips the detail page.
        /// </summary>
        bool isUnitTestClicked;
        public UnitView()
        {
            this.InitializeComponent();
            unitRepo = new UnitRepository();
        }

        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            string backstackPages = "";
            var frame = MainPage.ContentFrame;
            foreach (PageStackEntry pageEntry in frame.BackStack)
            {
                backstackPages += pageEntry.SourcePageType.ToString() + "\n";
            }

            if (frame.CanGoBack)
            {
                MainPage.NavBackButton.Visibility = Windows.UI.Xaml.Visibility.Visible;
            }
            else
                MainPage.NavBackButton.Visibility = Windows.UI.Xaml.Visibility.Collapsed;

            MainPage.DeselectMenu();

            // The unboxing cast throws unless the parameter is a boxed Guid.
            var levelId = (Guid)e.Parameter;

            var response = unitRepo.GetUnitsFromLevel(levelId);
            // On failure, ItemsSource is left as it was.
            if (response.IsSuccess)
            {
                ViewModel = response.Data.Select(dr => new Models.ViewModels.UnitViewModel(
                       dr)).OrderBy(l => l.DataContext.Name);

                ContentGridView.ItemsSource = ViewModel;
            }
        }

        private void Grid_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            var grid = sender as Grid;
            // The Tag must hold a Guid string, otherwise the Guid constructor throws.
            var _unitID = new Guid((grid.Tag).ToString());
            // Requires the Tag to match a loaded unit, because FirstOrDefault gives null on no
            // match and the next line dereferences it.
            App.CurrentUnitViewModel = ViewModel.FirstOrDefault(u => u.DataContext.Id == _unitID);
            App.SelectedUnit = App.CurrentUnitViewModel.DataContext;

            //Disable forwarding to detail page when start unit test is clicked
            if (!isUnitTestClicked)
        MainPage.Current.FrameNavigate(typeof(UnitDetailView), _unitID);

            // Reset so that the next plain tap navigates again.
            isUnitTestClicked = false;

        }

        private async void Button_Click(object sender, RoutedEventArgs e)
        {
            // Set before any await, so the grid's tap handler sees it.
            isUnitTestClicked = true;
            var button = sender as Button;

            var _unitID = new Guid(button.Tag.ToString());
            var _unit = ViewModel.First(v => v.DataContext.Id == _unitID);

            // Recorded even when the unit turns out to have no test.
            App.ExamClassId = _unitID;

            var response = await unitRepo.GetUnitDetailAsync(_unitID);
            // A failed request or a unit without a test opens nothing.
            if (response.Data?.UnitTest == null)
            {
                return;
            }

            //Forward to first question with unitTestId
            MainPage.Current.FrameNavigate(typeof(QuestionBase), response.Data.UnitTest.Id);

        }

        /// <summary>
        /// Same lookup as Button_Click, but it opens the exam records for the unit's test.
        /// </summary>
        private async void Button_Click_1(object sender, RoutedEventArgs e)
        {
            isUnitTestClicked = true;
            var button = sender as Button;

            var _unitID = new Guid(button.Tag.ToString());
            var _unit = ViewModel.First(v => v.DataContext.Id == _unitID);

            App.ExamClassId = _unitID;

            var response = await unitRepo.GetUnitDetailAsync(_unitID);
            if (response.Data?.UnitTest == null)
            {
                return;
            }

            //Forward to exam records with unitTestId
            MainPage.Current.FrameNavigate(typeof(ExamRecords), response.Data.UnitTest.Id);
        }

    }
}
