using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Views.Repos;
using Windows.Devices.Enumeration;
using Windows.Media.Core;
using Windows.Media.Playback;
using Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls;
using Windows.ApplicationModel.DataTransfer;
using Newtonsoft.Json;
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Service;
using Com.QUAVAREL.QUARONIA.WinAPP.Service.Helper;
using Windows.Storage;
using Windows.ApplicationModel.Email;
using Windows.Media.Capture;
using Com.QUAVAREL.QUARONIA.WinAPP.Views;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class SegmentDetailView : Page
    {
        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            timer = new DispatcherTimer();
            timer.Tick += dispatcherTimer_Tick;
            // An interval of 1 ms makes the timer tick as often as the UI dispatcher allows, not
            // literally every millisecond.
            timer.Interval = new TimeSpan(0, 0, 0, 0, 1);

            var frame = MainPage.ContentFrame;
            // The dispatcher is captured here because OnNavigatedTo runs on the UI thread.
            dispatcher = CoreWindow.GetForCurrentThread().Dispatcher;

            var sss = "";
            foreach (var item in frame.BackStack)
            {
                sss += item.SourcePageType.ToString() + "\n";
            }
            if (frame.CanGoBack)
            {
                MainPage.NavBackButton.Visibility = Visibility.Visible;
            }
            else
            {
                MainPage.NavBackButton.Visibility = Visibility.Collapsed;
            }

            // A Video parameter is turned into a VideoViewModel by a JSON round trip, so only
            // properties whose names match on both types carry over. Any other parameter is cast
            // with as, which yields null when the type does not fit.
            if (e.Parameter.GetType() == typeof(Video))
            {
                var paameStr = JsonConvert.SerializeObject(e.Parameter as Video);
                videoViewModel = JsonConvert.DeserializeObject<VideoViewModel>(paameStr);
            }
            else
            {
                videoViewModel = e.Parameter as VideoViewModel;
            }

            ViewModel = new SegmentViewModel(videoViewModel);
            // The study record is filled in before the first await. If the learner leaves while
            // the awaits below are still pending, OnNavigatedFrom still posts a record with ids
            // and a start time.
            sr.ClassId = App.SelectedClass.Id;
            sr.LevelId = App.SelectedLevel.Id;
            sr.UnitId = App.SelectedUnit.Id;
            sr.VideoId = ViewModel.DataContext.Id;
            sr.MemberId = App.Member.Id;
            sr.StartTime = DateTime.Now;
            await ViewModel.CheckNeedWatchTimesAsync();
            await ViewModel.CheckMode();

            displayInfoContent(ViewModel.Mode);

            Player.PosterSource = new BitmapImage(new Uri(ViewModel.DataContext.CoverImageURL, UriKind.Absolute));

            txtWatchTimes.Text = ViewModel.NeedWatchTimes.ToString();

            txtExamTitle.Text = ViewModel.SegName;
            txtDesc.Text = ViewModel.SegDesc;
            try
            {
                await ViewModel.LoadQuizAsync();
            }
            catch (Exception)
            {

            }
            // The quiz pivot stays visible only when at least one question loaded. A failed or
            // empty load collapses it.
            if (ViewModel.ExamViewModel != null && ViewModel.ExamViewModel.Questions != null && ViewModel.ExamViewModel.Questions.Count > 0)
            {
                ChoiceControl.QuestionContext = ViewModel.ExamViewModel.Questions[0].DataContext;
                ChoiceControl.OnAnswerSelected += (Guid questionId, Guid AnswerID) =>
                {
                    ChoiceControl.DisplayAnswer();
                    NextQuizButton.IsEnabled = true;
                };
                ChoiceControl.OnCorrect += (Guid questionId, Guid AnswerID) =>
                {
                    rightCount++;
                };
                // quizIndex now points past the first question, which is already on screen, so the
                // counter starts at "Question 1 / n".
                quizIndex++;
                txtTotalQuestion.Text = "Question 1 / " + ViewModel.Exam.Questions.Count;
            }
            else
            {
                pivItemQuiz.Visibility = Visibility.Collapsed;
            }

            var classroomName = await ViewModel.GetClassNameAsync();
            txtClassName.Text = classroomName;
            if (App.SelectedLevel != null)
            {
                txtLevelName.Text = App.SelectedLevel.Name;
                LevelNameGrid.Visibility = Visibility.Visible;
            }
            if (App.SelectedUnit != null)
            {
                txtUnitName.Text = App.SelectedUnit.Name;
                UnitNameGrid.Visibility = Visibility.Visible;
            }
            resetButtonsForeground();

            MainPage.DeselectMenu();

            //處理知識點筆記
            var result = await noteRepo.GetNoteVideoAsync(videoViewModel.Id);
            if (result.IsSuccess && result.Data != null)
            {
                displayNoteTaken();
            }

            if (ViewModel.Mode == SegmentViewModes.Practice)
            {
                beginPlayindicator();
                beginSlowIndicator();
            }

            //處理口說秀的進度條
            if (ViewModel.Mode == SegmentViewModes.Speaking)
            {
                SpeakStep1.Visibility = Visibility.Visible;
                SpeakStep2.Visibility = Visibility.Collapsed;
                SpeakStep3.Visibility = Visibility.Collapsed;
                beginNextIndicator();
            }

            // Open and UnitTest modes keep the info content but hide its pane and reset the info
            // symbol to black.
            if (ViewModel.Mode == SegmentViewModes.Open || ViewModel.Mode == SegmentViewModes.UnitTest)
            {
                displayInfoContent(ViewModel.Mode);
                InfoPaneGrid.Visibility = Visibility.Collapsed;
                InfoSymbol.Foreground = new SolidColorBrush(Colors.Black);
            }

            // In Practice mode the info pane opens on its own only when NeedWatchTimes is exactly
            // 2.
            if (ViewModel.Mode == SegmentViewModes.Practice && ViewModel.NeedWatchTimes == 2)
            {
                InfoPaneGrid.Visibility = Visibility.Visible;
            }

            // This keeps the mode the page was entered with. DisplayUnitTestFinishDialog checks
            // it, so the unlock dialog is not shown during a unit test even if ViewModel.Mode
            // changes later.
            originMode = ViewModel.Mode;
        }

        protected override async void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            // Playback is stopped and the source cleared before the page goes away, so audio does
            // not keep playing behind the next page.
            Player.Stop();
            Player.Source = null;

            //stop recorder
            if (recorder != null && Library.Recording)
            {
                await recorder.Stop();
            }

            if (timer != null && timer.IsEnabled)
                timer.Stop();

            //commit study record
            var memberId = sr.MemberId;
            var videoId = sr.VideoId;
            // EndTime is stamped when the learner leaves. Together with StartTime from
            // OnNavigatedTo, it bounds the study time that is posted.
            sr.EndTime = DateTime.Now;

            // The continuation runs on the UI synchronization context, so any UI work added there
            // is on the right thread.
            await memRepo.PostStudyRecordAsync(sr.MemberId, sr).ContinueWith(async task =>
            {
                
            },
            TaskScheduler.FromCurrentSynchronizationContext());
        }

        private async Task DisplayUnitTestFinishDialog(bool forceShow = false)
        {
            // forceShow skips the unit and mode checks and always shows the unlock dialog.
            if (forceShow)
            {
                var dialog = new MessageDialog("You have unlocked unit test! Please check unit list and select unit test!", "Congratulations!");

                dialog.Commands.Add(new UICommand("Close", new UICommandInvokedHandler(CommandInvokedHandler)));
                dialog.DefaultCommandIndex = 0;

                await dialog.ShowAsync();
            }
            else
            {
                //如果該單元是在測驗中不做該段
                if (App.CurrentUnitViewModel == null || originMode == SegmentViewModes.UnitTest)
                    return;
                App.CurrentUnitViewModel.CheckUnitTestAsync();
                if (App.CurrentUnitViewModel.CanUnitTest)
                {
                    var dialog = new MessageDialog("You have unlocked unit test! Please check unit list and select unit test!", "Congratulations!");

                    dialog.Commands.Add(new UICommand("Close", new UICommandInvokedHandler(CommandInvokedHandler)));
                    dialog.DefaultCommandIndex = 0;

                    await dialog.ShowAsync();
                }
            }
        }

        private async void OnPlayerMediaOpened()
        {
            // This is set before anything else so other handlers can tell that the media is ready.
            playerMediaOpened = true;
            //讓影片自動播放
            if (isFirstPlay)
            {
                // Only the first open starts playback automatically. Later opens keep whatever
                // state the learner left.
                Player.Play();
                if (isSlowed)
                {
                    // The slow setting is applied right after Play, at 0.7× speed.
                    Player.PlaybackRate = 0.7;
                }
                isFirstPlay = false;
            }
            //初始化進度條
            if (PlayerStartPosition.Ticks != 0)
            {
                Player.Position = PlayerStartPosition;
            }
            TimerProgressBar.Minimum = 0;
            // The progress bar works in milliseconds. For example, a 90-second video gives a
            // Maximum of 90000.
            TimerProgressBar.Maximum = Player.NaturalDuration.TimeSpan.TotalMilliseconds;
            // Repositioning happens only when the learner is practicing and has already tapped the
            // next grid.
            if (hasTappedNextGrid && isPracticing)
                await setPlayerPositionAsync();
        }

        private async void OnPlayerMediaFaild()
        {
            var dialog = new MessageDialog("影片播放失敗，請檢查網路或通知相關人員處理!");
            await dialog.ShowAsync();
            // The timer is stopped after a failure so the progress bar stops advancing for media
            // that cannot play.
            if (timer != null && timer.IsEnabled)
                timer.Stop();
        }

        private partial class SegmentDetailView_obj1_Bindings :
            Windows.UI.Xaml.Markup.IComponentConnector,
            ISegmentDetailView_Bindings
        {
            public void Update()
            {
                
                // NOT_PHASED pushes every binding at once, not phase by phase.
                Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
                
            }
            
            public void StopTracking()
            {
            }

            public bool SetDataRoot(object newDataRoot)
            {
                // A null root is rejected and reported with false, leaving the previous root in
                // place.
                if (newDataRoot != null)
                {
                    this.dataRoot = (SegmentDetailView)newDataRoot;
                    return true;
                }
                return false;
            }

            public void Loading(Windows.UI.Xaml.FrameworkElement src, object data)
            {
                this.Initialize();
            }

            private void Update_(Com.QUAVAREL.QUARONIA.WinAPP.Views.SegmentDetailView obj, int phase)
            {
                if (obj != null)
                {
                    // A binding is updated when the phase mask contains NOT_PHASED or phase bit 0,
                    // which are the only phases these bindings use.
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        // SegmentDetailView.ViewModel
                        this.Update_ViewModel(obj.ViewModel, phase);
                    }
                }
            }
            private void Update_ViewModel(Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels.SegmentViewModel obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        // SegmentViewModel.Captions
                        this.Update_ViewModel_Captions(obj.Captions, phase);
                        // SegmentViewModel.Vocabularies
                        this.Update_ViewModel_Vocabularies(obj.Vocabularies, phase);
                    }
                }
            }
            /// <summary>
            /// The captions collection is set as the ItemsSource of one GridView, and the
            /// vocabulary collection of another.
            /// </summary>
            private void Update_ViewModel_Captions(System.Collections.Generic.ICollection<global::Com.QUAVAREL.QUARONIA.WinAPP.Models.Script> obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // GridView.ItemsSource
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj69, obj, null);
                }
            }
            private void Update_ViewModel_Vocabularies(System.Collections.Generic.IEnumerable<global::Com.QUAVAREL.QUARONIA.Modal.Vocabulary> obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // GridView.ItemsSource
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj70, obj, null);
                }
            }
        }
    }
}
