/*
 * Shows the current grade class's lessons as tiles and routes taps and buttons to the next view.
 * When the page is opened, it builds one view model per lesson for the grid and keeps each
 * lesson's first level in levelList. Tile taps and the two buttons look up levels by the Guid in
 * the sender's Tag. Both buttons set App.SelectedLevel and App.ExamClassId, and they also set
 * isTestClicked, which Grid_Tapped checks. They then fetch the level detail and pass its mastery
 * exam id to either QuestionBase or ExamRecords.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Navigation;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class LevelView : Page
    {
        private LevelRepository levelRepo;
        private MemberRepository memRepo;
        private List<Level> levelList;
        private IEnumerable<LevelViewModel> vmList;
        /// <summary>
        /// Set by either button handler; while true, Grid_Tapped still updates the selection but
        /// does not navigate to UnitView.
        /// </summary>
        private bool isTestClicked = false;
        protected async  override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            var backstackPages = "";
            var cFrame = MainPage.ContentFrame;
            foreach (var entry in cFrame.BackStack)
            {
                backstackPages += entry.SourcePageType.ToString() + "\n";
            }
            // The shared back button is shown only when the content frame has history to return
            // to.
            if (cFrame.CanGoBack)
                MainPage.NavBackButton.Visibility = Visibility.Visible;
            else
                MainPage.NavBackButton.Visibility = Visibility.Collapsed;
            MainPage.DeselectMenu();
            var _id = new Guid(e.Parameter.ToString());
            await System.Threading.Tasks.Task.Delay(100);

            // The progress dialog stays up while the lesson list is built and is cancelled and
            // hidden once the grid has its items.
            var pgDiag = ModalProgressDig.ShowAsync();

            var vl = new List<LevelViewModel>();
            levelList = new List<Level>();
            foreach (var lesson in App.GradeClass.Lessons)
            {
                vl.Add(new LevelViewModel(lesson));
                // First() throws if a lesson has no levels, so every lesson must have at least
                // one.
                levelList.Add(lesson.Levels.First());
            }
            vmList = vl;
            ContentGridView.ItemsSource = vl;
            pgDiag.Cancel();
            ModalProgressDig.Hide();
        }

        public LevelView()
        {
            this.InitializeComponent();
            levelRepo = new LevelRepository();
            memRepo = new MemberRepository();
        }

        private void Grid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            var ui = sender as Grid;
            // Tag must hold a Guid string; anything else makes the Guid constructor throw.
            var _levelID = new Guid(ui.Tag.ToString());

            if (!checkLock(_levelID))
            {
                // FirstOrDefault yields null when the id matches no lesson's first level.
                App.SelectedLevel = levelList.FirstOrDefault(l => l.Id == _levelID);
                App.SelectedUnit = null;

                if (!isTestClicked)
                {
                    MainPage.Current.FrameNavigate(typeof(UnitView), _levelID);
                }
            }
        }
        private bool checkLock(Guid id)
        {
            // First() throws when no view model's DataContext has this id, so tapped ids must come
            // from vmList.
            return vmList.First(v => v.DataContext.Id == id).IsLocked;
        }
        //Exam Request Button
        private async void Button_Click(object sender, RoutedEventArgs e)
        {
            isTestClicked = true;
            var ui = sender as Button;
            var _levelID = new Guid(ui.Tag.ToString());
            App.SelectedLevel = levelList.FirstOrDefault(l => l.Id == _levelID);
            App.ExamClassId = _levelID;
            var res = await levelRepo.GetLevelDetail(_levelID);
            // A failed lookup or a level without a mastery exam opens nothing.
            if (res.Data?.MasteryExam == null)
            {
                return;
            }
            MainPage.Current.FrameNavigate(typeof(Com.QUAVAREL.QUARONIA.WinAPP.Views.Partials.QuestionBase), res.Data.MasteryExam.Id);
        }

        private async void Button_Click_1(object sender, RoutedEventArgs e)
        {

            isTestClicked = true;
            var ui = sender as Button;
            var _levelID = new Guid(ui.Tag.ToString());
            App.SelectedLevel = levelList.FirstOrDefault(l => l.Id == _levelID);
            App.ExamClassId = _levelID;
            var res = await levelRepo.GetLevelDetail(_levelID);
            // Same guard as Button_Click, but this handler opens ExamRecords rather than
            // QuestionBase with the exam id.
            if (res.Data?.MasteryExam == null)
            {
                return;
            }
            MainPage.Current.FrameNavigate(typeof(ExamRecords), res.Data.MasteryExam.Id);

        }
    }
}
