/*
 * Shows the signed-in member's grade classes as tiles and, when an open class is clicked, collects
 * the curriculum units of its currently running lessons and navigates to CurriculumView with them.
 * Arriving on the page loads the class list behind a progress modal. A click fetches the list
 * again so that a removed class is caught, then loads that class's lessons and each running
 * lesson's curriculum. The clicked view model's DataContext is replaced with the fresh copy, which
 * can then be stored in App.GradeClass.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;

using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class ClassView : Page
    {
        private GradeClassRepository gClassRepo;
        private CurriculumRepository currRepo;
        /// <summary>
        /// This is a lazy Select projection, so enumerating it again builds new GradeClassViewModel
        /// objects instead of reusing earlier ones.
        /// </summary>
        private IEnumerable<GradeClassViewModel> vmList;

        public ClassView()
        {
            this.InitializeComponent();
            gClassRepo = new GradeClassRepository();
            currRepo = new CurriculumRepository();
        }

        protected async override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            MainPage.NavBackButton.Visibility = Visibility.Collapsed;
            MainPage.DeselectMenu();
            await Task.Delay(100);
            // This call is not awaited, so the class list loads while the modal is up; the
            // returned operation is kept so it can be cancelled afterwards.
            var showModal = ModalProgressDig.ShowAsync();

            var request = await gClassRepo.GetGradeClassAsync(App.Member.Id);
            // On a failed or empty request the grid is still shown, with no item source set.
            if (request.IsSuccess && request.Data != null)
            {
                vmList = request.Data.Select(d => new GradeClassViewModel(d));
                ContentGridView.ItemsSource = vmList;
            }

            showModal.Cancel();
            ModalProgressDig.Hide();
            ContentGridView.Visibility = Visibility.Visible;
        }

        private async void ContentGridView_ItemClick(object sender, ItemClickEventArgs e)
        {
            var clickedData = e.ClickedItem as GradeClassViewModel;
            // Clicks on closed classes are ignored.
            if(clickedData != null && clickedData.DataContext != null && !(clickedData.DataContext.IsClose))
            {
                var request = await gClassRepo.GetGradeClassAsync(App.Member.Id);
                // If the refresh request fails, the existing DataContext is kept unchanged.
                if (request.IsSuccess && request.Data != null )
                {
                    // A class no longer in the refreshed list leaves DataContext null, so this tile
                    // opens nothing, now or on a later click.
                    clickedData.DataContext = request.Data.FirstOrDefault((c) => c.Id == clickedData.DataContext.Id);

                    if (clickedData.DataContext != null)
                    {
                        App.Member.IsOpenPlacementTest = clickedData.DataContext.CanPlacementTest;
                    }
                    else
                    {
                        await PopMessage.ShowAsync("This class is no longer available!", "Warning!");
                        return;
                    }
                }

                var currList = new List<CurriculumClass>();
                var lessonRequest = await gClassRepo.GetLeesonByGradeClassAsync(clickedData.DataContext.Id);

                // If the lesson request fails, Lessons keeps its earlier contents and
                // App.GradeClass is not updated.
                if (lessonRequest.IsSuccess)
                {
                    if (lessonRequest.Data == null)
                    {
                        await PopMessage.ShowAsync("There is no lesson in this class!", "Warning!");
                        return;
                    }
                    else
                    {
                        // Inactive lessons are dropped here, so the IsActive check in the loop
                        // below only matters when this step was skipped.
                        clickedData.DataContext.Lessons = lessonRequest.Data.Where(l => l.IsActive).ToList();
                        App.GradeClass = clickedData.DataContext;
                    }
                }

                foreach (var lesson in clickedData.DataContext.Lessons)
                {
                    if (!lesson.IsActive) continue;
                    // Only lessons whose window contains the current moment are used, and both
                    // bounds count as inside. For example, a lesson that ended yesterday is
                    // skipped. Ticks are compared without regard to DateTimeKind.
                    if (lesson.StartDate.Ticks > DateTime.Now.Ticks || lesson.EndDate.Ticks < DateTime.Now.Ticks) continue;
                    var currRequest = await currRepo.GetCurrByLessonIdAsync(lesson.Id);
                    if(currRequest.IsSuccess && currRequest.Data!= null)
                    {
                        foreach (var curr in currRequest.Data)
                        {
                            // Compared by Id, so a unit shared by several running lessons is
                            // kept once, in first-seen order.
                            if (!currList.Any(c => c.Id == curr.Id))
                            {
                                currList.Add(curr);
                            }
                        }
                    }
                }

                // If no lesson is running, an empty list is passed.
                MainPage.Current.FrameNavigate(typeof(CurriculumView), currList);
            }
        }
    }
}
