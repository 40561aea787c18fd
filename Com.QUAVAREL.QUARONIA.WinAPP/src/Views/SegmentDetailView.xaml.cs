/*
 * Plays one video segment and walks the learner through it by mode: watching it a required number
 * of times, practising it caption by caption (play a sentence, pause, record, hear the recording),
 * answering a quiz, taking a note and sending a report. OnNavigatedTo builds the SegmentViewModel
 * from the navigation parameter, fills the study record, loads mode, quiz and class names, and
 * sets up the buttons. The player's events then drive the rest: the Playing state starts a timer,
 * and each tick updates the progress bar and caption and, at PlayerPausePosition, pauses and runs
 * the pending PlayerPauseAction. Most buttons are switched on and off through their icon colour,
 * where DarkGray means disabled and OrangeRed means in progress, and their tap handlers check that
 * colour first. OnNavigatedFrom stops playback and any recording, then posts the study record with
 * its end time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Windows.ApplicationModel.Resources;
using Windows.Storage;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using Newtonsoft.Json;
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.DataModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class SegmentDetailView : Page
    {
        /// <summary>
        /// Created in OnNavigatedTo and read by almost every handler, so the handlers rely on
        /// navigation having run first; it holds the segment data, current mode, captions and quiz.
        /// </summary>
        public SegmentViewModel ViewModel { get; set; }
        /// <summary>
        /// The video passed in navigation; NoteGrid_Tapped attaches class, level and unit data to
        /// it and sends it as the note.
        /// </summary>
        private VideoViewModel videoViewModel;
        private NoteRepository noteRepo;
        /// <summary>
        /// Used only to post the study record when the page is left.
        /// </summary>
        private MemberRepository memRepo = new MemberRepository();
        /// <summary>
        /// Ids and start time are set in OnNavigatedTo and the end time in OnNavigatedFrom, just
        /// before it is posted.
        /// </summary>
        private StudyRecord sr = new StudyRecord();
        /// <summary>
        /// A new instance is made for each recording in RecordGrid_Tapped; OnNavigatedFrom stops it
        /// if Library.Recording is still set.
        /// </summary>
        private Library recorder;
        /// <summary>
        /// Created in OnNavigatedTo; started when the player enters Playing and stopped on pause,
        /// media failure, leaving the page and the end of recording playback.
        /// </summary>
        private DispatcherTimer timer;
        private CoreDispatcher dispatcher;

        /// <summary>
        /// The header Grid of the previously selected support pivot item, so its underline can be
        /// removed when the selection moves.
        /// </summary>
        private Grid oldGrid;
        /// <summary>
        /// The header text of the previously selected pivot item, set back to black when another
        /// item is chosen.
        /// </summary>
        private TextBlock oldSelectedItem;
        /// <summary>
        /// Number of questions shown so far, which is also the index of the next question to load.
        /// After OnNavigatedTo shows Questions[0] it is 1; the next click loads Questions[1] and
        /// makes it 2.
        /// </summary>
        private int quizIndex;
        /// <summary>
        /// Incremented by ChoiceControl.OnCorrect and set back to 0 when the quiz restarts.
        /// </summary>
        private int rightCount;
        /// <summary>
        /// Set once the last question is passed; the next quiz button click restarts from the first
        /// question instead of advancing.
        /// </summary>
        private bool resetQuestion;

        /// <summary>
        /// Lets enableButtonByMode force the info pane open only on its first call.
        /// </summary>
        private bool hasShown;
        /// <summary>
        /// Keeps the caption hint animation from being started more than once by
        /// displayInfoContent.
        /// </summary>
        private bool hasShownCCInd;
        private bool hasTakenNote;
        /// <summary>
        /// Remembered so every later Play call can reapply the 0.7 playback rate.
        /// </summary>
        private bool isSlowed;
        /// <summary>
        /// True from a Next tap until a Play tap; it makes resetButtonsForeground grey Next and
        /// makes player_MediaOpened seek to the sentence.
        /// </summary>
        private bool isPracticing;
        /// <summary>
        /// Chooses between the start and stop branches of RecordGrid_Tapped.
        /// </summary>
        private bool isRecording;
        /// <summary>
        /// Set by PlayGrid_Tapped so player_MediaOpened starts playback once the source has opened,
        /// then cleared there.
        /// </summary>
        private bool isFirstPlay;
        /// <summary>
        /// NextGrid_Tapped only seeks to the sentence itself once this is set; before that,
        /// player_MediaOpened does the seek.
        /// </summary>
        private bool playerMediaOpened;
        /// <summary>
        /// Set by NextGrid_Tapped; cleared by a Play tap and, in Speaking mode, by the Paused state
        /// once the step display has moved on.
        /// </summary>
        private bool hasTappedNextGrid;
        /// <summary>
        /// Set by a Repeat tap. While practising, resetButtonsForeground reads it to keep Next
        /// enabled and then clears it.
        /// </summary>
        private bool IsRepeatTapped;
        private bool hasRecord;
        private bool hasNext;
        /// <summary>
        /// The mode before a learning record is added, compared with the mode that record returns.
        /// </summary>
        private SegmentViewModes previousMode;
        private SegmentViewModes originMode;

        private List<SymbolIcon> disabledSymbols;
        private List<FontIcon> disabledButtons;
        /// <summary>
        /// Maps a control name to the brush it had before disableAllButtonsExceptRecord greyed it,
        /// for restoreButtons.
        /// </summary>
        private Dictionary<string, Brush> buttonColorList = new Dictionary<string, Brush>();

        /// <summary>
        /// The sentence being practised or repeated: playback starts at PlayerStartPosition, and
        /// dispatcherTimer_Tick pauses at PlayerPausePosition and runs PlayerPauseAction once.
        /// </summary>
        private Action PlayerPauseAction;
        /// <summary>
        /// Also read by player_MediaOpened, which seeks here when it is non-zero; resetPlayer sets
        /// it back to zero.
        /// </summary>
        private TimeSpan PlayerStartPosition;
        private TimeSpan PlayerPausePosition;
        /// <summary>
        /// Index into Captions of the next sentence to practise. setPlayerPositionAsync plays that
        /// caption and increments it, and RecordGrid_Tapped compares it with the caption count to
        /// tell when every sentence has been practised.
        /// </summary>
        private int currentPracticeIndex;
        private TimeSpan endPraticeTime;
        /// <summary>
        /// The sentence a Repeat tap replays. A practice step sets it, and so does a caption tap
        /// once its pause action runs.
        /// </summary>
        private Script currentCaption;

        double step = 0.1;

        public SegmentDetailView()
        {
            this.InitializeComponent();

            this.noteRepo = new NoteRepository();


        }

        /// <summary>
        /// Called when the player reports the Playing state.
        /// </summary>
        private void startTimer()
        {
            timer.Start();
        }

        /// <summary>
        /// Runs while the video plays: moves the progress bar and the time, shows the caption of
        /// the current position, and at PlayerPausePosition pauses and runs PlayerPauseAction once.
        /// </summary>
        private void dispatcherTimer_Tick(object sender, object e)
        {
            // The value is in milliseconds, matching the Maximum that player_MediaOpened takes
            // from the natural duration.
            TimerProgressBar.Value = Player.Position.TotalMilliseconds;
            txtSeconds.Text = Player.Position.ToString(@"mm\:ss\:fff");

            // Cleared on every tick, so nothing shows between captions. Both ends are inclusive
            // and the first match wins: with captions 0–2 s and 2–4 s, at exactly 2 s the first
            // one shows.
            txtCaption.Text = "";
            if (ViewModel.Captions != null)
            {
                var caption = ViewModel.Captions.FirstOrDefault(c => c.StartTime <= Player.Position && c.EndTime >= Player.Position);
                if (caption != null)
                {
                    txtCaption.Text = caption.CaptionText;
                }
            }

            // Compared with >= because the timer only samples the position, which rarely lands
            // exactly on the pause point.
            if (PlayerPauseAction != null && Player.Position >= PlayerPausePosition)
            {
                Player.Pause();
                // While practising or repeating, the end of a sentence hands the buttons back
                // (record, repeat) before the sentence's own action marks the next step.
                if (isPracticing || IsRepeatTapped)
                    resetButtonsForeground();
                // The action is taken out before it runs, so a later tick, still past the pause
                // point, does not run it a second time.
                var action = PlayerPauseAction;
                PlayerPauseAction = null;
                action();
            }
        }

        /// <summary>
        /// The dialogs' Close command; closing the dialog is all it does.
        /// </summary>
        private void CommandInvokedHandler(IUICommand command)
        {
        }

        /// <summary>
        /// Sets up the page for the segment in the navigation parameter. Mode, watch count and quiz
        /// must be loaded before the buttons are configured, because resetButtonsForeground and
        /// displayInfoContent both read ViewModel.Mode.
        /// </summary>
        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // A new timer is made on each navigation to the page. A 1 ms interval makes it tick as
            // often as the dispatcher allows.
            timer = new DispatcherTimer();
            timer.Tick += dispatcherTimer_Tick;
            timer.Interval = new TimeSpan(0, 0, 0, 0, 1);

            var frame = MainPage.ContentFrame;
            dispatcher = CoreWindow.GetForCurrentThread().Dispatcher;

            var backStackText = "";
            foreach (var item in frame.BackStack)
            {
                backStackText += item.SourcePageType.ToString() + "\n";
            }
            // The shell's back button shows only when the content frame has a page to go back to.
            if (frame.CanGoBack)
            {
                MainPage.NavBackButton.Visibility = Visibility.Visible;
            }
            else
            {
                MainPage.NavBackButton.Visibility = Visibility.Collapsed;
            }

            // e.Parameter must be non-null here, since GetType is called on it. A Video is turned
            // into a VideoViewModel by a JSON round trip, which copies the properties whose names
            // match.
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
            // Opened from the index pages, no level or unit is selected (they clear both), and a
            // class may not be either: those ids stay empty.
            sr.ClassId = App.SelectedClass?.Id ?? Guid.Empty;
            sr.LevelId = App.SelectedLevel?.Id ?? Guid.Empty;
            sr.UnitId = App.SelectedUnit?.Id ?? Guid.Empty;
            sr.VideoId = ViewModel.DataContext.Id;
            sr.MemberId = App.Member.Id;
            sr.StartTime = DateTime.Now;
            // The watch count and mode must be known before the info content, watch count text and
            // buttons below are filled.
            await ViewModel.CheckNeedWatchTimesAsync();
            await ViewModel.CheckMode();

            displayInfoContent(ViewModel.Mode);

            // CoverImageURL has to be an absolute URI, or the Uri constructor throws.
            Player.PosterSource = new BitmapImage(new Uri(ViewModel.DataContext.CoverImageURL, UriKind.Absolute));

            txtWatchTimes.Text = ViewModel.NeedWatchTimes.ToString();

            txtExamTitle.Text = ViewModel.SegName;
            txtDesc.Text = ViewModel.SegDesc;
            // A failed quiz load is ignored; with no exam or no questions the quiz tab is hidden
            // below.
            try
            {
                await ViewModel.LoadQuizAsync();
            }
            catch (Exception)
            {

            }
            if (ViewModel.ExamViewModel != null && ViewModel.ExamViewModel.Questions != null && ViewModel.ExamViewModel.Questions.Count > 0)
            {
                // The first question is shown at once. Choosing an answer reveals it and enables
                // the next button; a correct answer adds to rightCount. Both handlers are added on
                // every navigation to this page instance.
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
                // quizIndex becomes 1, matching the "Question 1 / N" label.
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
            // Applies the mode's button states through enableButtonByMode.
            resetButtonsForeground();

            MainPage.DeselectMenu();

            //處理知識點筆記
            var result = await noteRepo.GetNoteVideoAsync(videoViewModel.Id);
            // A stored note for this video marks the note icon as taken, so the segment is not
            // added again.
            if (result.IsSuccess && result.Data != null)
            {
                displayNoteTaken();
            }

            // In Practice mode the play and slow hints start pulsing.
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

            // Open and UnitTest start with the info pane closed, though enableButtonByMode opened
            // it on its first call.
            if (ViewModel.Mode == SegmentViewModes.Open || ViewModel.Mode == SegmentViewModes.UnitTest)
            {
                displayInfoContent(ViewModel.Mode);
                InfoPaneGrid.Visibility = Visibility.Collapsed;
                InfoSymbol.Foreground = new SolidColorBrush(Colors.Black);
            }

            // In Practice mode with two viewings left, the info pane is shown.
            if (ViewModel.Mode == SegmentViewModes.Practice && ViewModel.NeedWatchTimes == 2)
            {
                InfoPaneGrid.Visibility = Visibility.Visible;
            }

            // This keeps the mode the page was entered with. displayCanUnitTestAsync checks
            // it, so the unlock dialog is not shown during a unit test even if ViewModel.Mode
            // changes later.
            originMode = ViewModel.Mode;
        }

        /// <summary>
        /// Stops and detaches the player, stops a running recording and the timer, then posts the
        /// study record with the current time as its end time. The continuation passed to
        /// ContinueWith does nothing.
        /// </summary>
        protected override async void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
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
            sr.EndTime = DateTime.Now;

            await memRepo.PostStudyRecordAsync(sr.MemberId, sr).ContinueWith(async task =>
            {
                
            },
            TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// With forceShow the unlock dialog appears at once. Otherwise the current unit is
        /// rechecked and the dialog appears only if CanUnitTest is set afterwards.
        /// Player_MediaEnded and RecordGrid_Tapped call it forced when the mode has just turned to
        /// UnitTest.
        /// </summary>
        private async Task displayCanUnitTestAsync(bool forceShow = false)
        {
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
                await App.CurrentUnitViewModel.CheckUnitTestAsync();
                if (App.CurrentUnitViewModel.CanUnitTest)
                {
                    var dialog = new MessageDialog("You have unlocked unit test! Please check unit list and select unit test!", "Congratulations!");

                    dialog.Commands.Add(new UICommand("Close", new UICommandInvokedHandler(CommandInvokedHandler)));
                    dialog.DefaultCommandIndex = 0;

                    await dialog.ShowAsync();
                }
            }
        }

        /// <summary>
        /// Runs when a source has opened. It starts playback if a Play tap asked for it, restores a
        /// pending sentence start, sizes the progress bar to the clip in milliseconds, and
        /// completes a Next tap that came before the media was ready.
        /// </summary>
        private async void player_MediaOpened(object sender, RoutedEventArgs e)
        {
            playerMediaOpened = true;
            //讓影片自動播放
            if (isFirstPlay)
            {
                Player.Play();
                if (isSlowed)
                {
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
            TimerProgressBar.Maximum = Player.NaturalDuration.TimeSpan.TotalMilliseconds;
            // NextGrid_Tapped skipped the seek because the media was not open yet, so the sentence
            // is played from here and currentPracticeIndex advances only once.
            if (hasTappedNextGrid && isPracticing)
                await setPlayerPositionAsync();
        }

        /// <summary>
        /// Shows an error dialog and stops the timer so the progress display stops updating.
        /// </summary>
        private async void player_MediaFailed(object sender, ExceptionRoutedEventArgs e)
        {
            var dialog = new MessageDialog("影片播放失敗，請檢查網路或通知相關人員處理!");
            await dialog.ShowAsync();
            if (timer != null && timer.IsEnabled)
                timer.Stop();
        }

        /// <summary>
        /// Does the same as InfoGrid_Tapped.
        /// </summary>
        private void FontIcon_Tapped(object sender, TappedRoutedEventArgs e)
        {
            toggleInfoGrid();


        }
        /// <summary>
        /// Underlines the selected pivot header and colours its first TextBlock, undoing both on
        /// the previous header. Each header is expected to be a Grid, since its border is set
        /// without a null check.
        /// </summary>
        private void pvSupport_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var o = e.OriginalSource;
            var pvItem = pvSupport.SelectedItem as PivotItem;
            if (pvItem != null)
            {
                if (oldGrid != null)
                {
                    oldGrid.BorderThickness = new Thickness(0);
                }

                oldGrid = pvItem.Header as Grid;
                oldGrid.BorderThickness = new Thickness(0, 0, 0, 2);
                oldGrid.BorderBrush = ColorHelpers.GetSolidColorBrush("#FF84d8d1");

                var textBlock = oldGrid.Children.Where(c => c.GetType() == typeof(TextBlock)).FirstOrDefault() as TextBlock;
                if (textBlock != null)
                {
                    if (oldSelectedItem != null)
                    {
                        oldSelectedItem.Foreground = ColorHelpers.GetSolidColorBrush("#FF000000");
                    }
                    textBlock.Foreground = ColorHelpers.GetSolidColorBrush("#FF84d8d1");
                    oldSelectedItem = textBlock;
                }
            }

        }
        /// <summary>
        /// Three paths: show the next question, finish after the last one, or restart after
        /// finishing. With 3 questions: quizIndex 1 → 2 loads Questions[1], 2 → 3 loads
        /// Questions[2], then 4 &gt; 3 hides the control and shows "Try Again!", and the next click
        /// starts again at Questions[0].
        /// </summary>
        private void NextQuizButton_Click(object sender, RoutedEventArgs e)
        {
            NextQuizButton.Content = "Next Question";

            if (!resetQuestion)
            {
                // The count comes from Exam.Questions while the question comes from
                // ExamViewModel.Questions, so both lists are expected to have the same length.
                if (quizIndex + 1 <= ViewModel.Exam.Questions.Count)
                {
                    ChoiceControl.QuestionContext = ViewModel.ExamViewModel.Questions[quizIndex].DataContext;
                    ChoiceControl.StartAnswer();
                    quizIndex++;
                    txtTotalQuestion.Text = "Question" + quizIndex + " / " + ViewModel.Exam.Questions.Count;
                }
                else
                {
                    ChoiceControl.Visibility = Visibility.Collapsed;
                    NextQuizButton.Content = "Try Again!";
                    resetQuestion = true;
                    NextQuizButton.IsEnabled = true;

                    var randomObj = new Random();
                    // The upper bound is exclusive, so this returns 0 or 1 and picks one of the
                    // two closing messages.
                    var messageIndex = randomObj.Next(0, 2);
                    switch (messageIndex)
                    {
                        case 0:
                            txtTotalQuestion.Text = "Thank you! You can review this segment again.";
                            break;
                        case 1:
                            txtTotalQuestion.Text = "Good. You may add this video to your Note.";
                            break;
                        default:
                            break;
                    }

                }
            }
            else
            {
                rightCount = 0;
                resetQuestion = false;
                quizIndex = 0;
                ChoiceControl.Visibility = Visibility.Visible;
                ChoiceControl.QuestionContext = ViewModel.ExamViewModel.Questions[quizIndex].DataContext;
                ChoiceControl.StartAnswer();
                quizIndex++;
                txtTotalQuestion.Text = "Question" + quizIndex + " / " + ViewModel.Exam.Questions.Count;
            }
        }


        /// <summary>
        /// Flips the info pane and its icon colour, then refreshes which mode panel the pane shows.
        /// </summary>
        private void toggleInfoGrid()
        {
            if (InfoPaneGrid.Visibility == Visibility.Visible)
            {
                InfoPaneGrid.Visibility = Visibility.Collapsed;
                InfoSymbol.Foreground = new SolidColorBrush(Colors.Black);
            }
            else
            {
                InfoPaneGrid.Visibility = Visibility.Visible;
                InfoSymbol.Foreground = new SolidColorBrush(Colors.OrangeRed);
            }
            displayInfoContent(ViewModel.Mode);
        }

        /// <summary>
        /// Chooses which info panel matches the mode. Open and UnitTest also hide the Next button
        /// and start the caption hint once; any mode not listed leaves the panels as they are.
        /// </summary>
        private void displayInfoContent(SegmentViewModes mode)
        {
            switch (mode)
            {
                case Models.ViewModels.SegmentViewModes.Listening:
                    WatchGrid.Visibility = Visibility.Visible;
                    SpeakGrid.Visibility = Visibility.Collapsed;
                    OpenGrid.Visibility = Visibility.Collapsed;
                    break;
                case Models.ViewModels.SegmentViewModes.Speaking:
                    WatchGrid.Visibility = Visibility.Collapsed;
                    SpeakGrid.Visibility = Visibility.Visible;
                    OpenGrid.Visibility = Visibility.Collapsed;
                    break;
                case Models.ViewModels.SegmentViewModes.Open:
                    if (!hasShownCCInd)
                    {
                        hasShownCCInd = true;
                        beginCCIndicator();
                    }
                    WatchGrid.Visibility = Visibility.Collapsed;
                    SpeakGrid.Visibility = Visibility.Collapsed;
                    OpenGrid.Visibility = Visibility.Visible;
                    NextGrid.Visibility = Visibility.Collapsed;
                    break;
                case Models.ViewModels.SegmentViewModes.UnitTest:
                    if (!hasShownCCInd)
                    {
                        hasShownCCInd = true;
                        beginCCIndicator();
                    }
                    WatchGrid.Visibility = Visibility.Collapsed;
                    SpeakGrid.Visibility = Visibility.Collapsed;
                    OpenGrid.Visibility = Visibility.Visible;
                    NextGrid.Visibility = Visibility.Collapsed;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs when playback of the recording finishes. It stops the timer, puts back the saved
        /// brushes, re-enables the sentence list and sets the controls black. In Speaking mode it
        /// then moves the step display to step 3 and pulses the play-recording and next hints.
        /// </summary>
        private void Resultlayer_MediaEnded(object sender, RoutedEventArgs e)
        {
            if (timer.IsEnabled)
            {
                timer.Stop();
            }
            restoreButtons();
            try
            {
                gvSentence.IsEnabled = true;
            }
            catch (Exception ex)
            {

            }
            MicSymbol.Foreground = new SolidColorBrush(Colors.Black);
            PlaySymbol.Foreground = new SolidColorBrush(Colors.Black);
            NextSymbol.Foreground = new SolidColorBrush(Colors.Black);
            ReplayRSymbol.Foreground = new SolidColorBrush(Colors.Black);
            ReplaySymbol.Foreground = new SolidColorBrush(Colors.Black);

            if (ViewModel.Mode == SegmentViewModes.Speaking)
            {
                NextSymbol.Foreground = new SolidColorBrush(Colors.Black);
                SpeakStep1.Visibility = Visibility.Collapsed;
                SpeakStep2.Visibility = Visibility.Collapsed;
                SpeakStep3.Visibility = Visibility.Visible;
                beginPlayRecordIndicator();
                beginNextIndicator();
            }
        }

        private void InfoGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            toggleInfoGrid();
        }

        /// <summary>
        /// Makes new collections on each call, saves each control's current brush under its name,
        /// then greys it. Only the brushes from the most recent call can be restored.
        /// </summary>
        private void disableAllButtonsExceptRecord()
        {
            disabledSymbols = new List<SymbolIcon>();
            disabledButtons = new List<FontIcon>();
            buttonColorList = new Dictionary<string, Brush>();
            SolidColorBrush brush = new SolidColorBrush(Colors.DarkGray);
            disabledSymbols.Add(PlaySymbol);
            buttonColorList.Add("PlaySymbol", PlaySymbol.Foreground);
            PlaySymbol.Foreground = brush;
            disabledSymbols.Add(SlowSymbol);
            buttonColorList.Add("SlowSymbol", SlowSymbol.Foreground);
            SlowSymbol.Foreground = brush;
            disabledButtons.Add(NextSymbol);
            buttonColorList.Add("NextSymbol", NextSymbol.Foreground);
            NextSymbol.Foreground = brush;
            disabledButtons.Add(ReplaySymbol);
            buttonColorList.Add("ReplaySymbol", ReplaySymbol.Foreground);
            ReplaySymbol.Foreground = brush;
            disabledButtons.Add(ReplayRSymbol);
            buttonColorList.Add("ReplayRSymbol", ReplayRSymbol.Foreground);
            ReplayRSymbol.Foreground = brush;
        }

        /// <summary>
        /// Each control gets its saved brush, or black when no entry exists, as before any
        /// recording has been made.
        /// </summary>
        private void restoreButtons()
        {
            try
            {
                PlaySymbol.Foreground = buttonColorList.Keys.Contains("PlaySymbol") ? buttonColorList["PlaySymbol"] : new SolidColorBrush(Colors.Black);
                SlowSymbol.Foreground = buttonColorList.Keys.Contains("SlowSymbol") ? buttonColorList["SlowSymbol"] : new SolidColorBrush(Colors.Black);
                NextSymbol.Foreground = buttonColorList.Keys.Contains("NextSymbol") ? buttonColorList["NextSymbol"] : new SolidColorBrush(Colors.Black);
                ReplaySymbol.Foreground = buttonColorList.Keys.Contains("ReplaySymbol") ? buttonColorList["ReplaySymbol"] : new SolidColorBrush(Colors.Black);
                ReplayRSymbol.Foreground = buttonColorList.Keys.Contains("ReplayRSymbol") ? buttonColorList["ReplayRSymbol"] : new SolidColorBrush(Colors.Black);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// A grey caption icon means disabled. Captions can be toggled only in UnitTest or Open
        /// mode or after the cheat option has been used.
        /// </summary>
        private void CCGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (((SolidColorBrush)CCSymbol.Foreground).Color == Colors.DarkGray)
            {
                return;
            }
            stopAllIndicator();
            if (ViewModel.Mode == SegmentViewModes.UnitTest || ViewModel.Mode == SegmentViewModes.Open || enableCheat)
            {
                if (txtCaption.Visibility == Visibility.Collapsed)
                {
                    txtCaption.Visibility = Visibility.Visible;
                    CCSymbol.Foreground = new SolidColorBrush(Colors.OrangeRed);
                }
                else
                {
                    txtCaption.Visibility = Visibility.Collapsed;
                    CCSymbol.Foreground = new SolidColorBrush(Colors.Black);
                }
            }
        }

        /// <summary>
        /// Chooses by the current rate, so any rate other than 1 goes back to normal speed.
        /// isSlowed keeps the choice for later Play calls.
        /// </summary>
        private void SlowGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            stopAllIndicator();
            if (Player.PlaybackRate == 1)
            {
                isSlowed = true;
                Player.PlaybackRate = 0.7;
                SlowSymbol.Foreground = new SolidColorBrush(Colors.OrangeRed);
            }
            else
            {
                isSlowed = false;
                Player.PlaybackRate = 1;
                SlowSymbol.Foreground = new SolidColorBrush(Colors.Black);
            }

        }

        /// <summary>
        /// Sets Play, Slow and Next black and Next tappable. While practising, Next is greyed until
        /// Repeat has been used for the sentence, and that Repeat flag is consumed here.
        /// enableButtonByMode runs last and can override any of these.
        /// </summary>
        private void resetButtonsForeground()
        {
            PlaySymbol.Foreground = new SolidColorBrush(Colors.Black);
            SlowSymbol.Foreground = new SolidColorBrush(Colors.Black);
            NextSymbol.Foreground = new SolidColorBrush(Colors.Black);

            NextGrid.IsTapEnabled = true;
            if (isPracticing)
            {
                if (!IsRepeatTapped)
                {
                    NextSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
                    NextGrid.IsTapEnabled = false;
                }
                else
                {
                    IsRepeatTapped = false;
                }
            }
            MicSymbol.Foreground = new SolidColorBrush(Colors.Black);
            ReplaySymbol.Foreground = new SolidColorBrush(Colors.Black);
            enableButtonByMode(ViewModel.Mode);
        }

        /// <summary>
        /// Sets the mode label, the panels shown, and each control's colour and tappability for the
        /// mode. Listening allows only play and slow. Speaking adds next and repeat, and record and
        /// replay only while repeating or practising. Open and UnitTest enable everything and show
        /// the script and quiz tabs.
        /// </summary>
        private void enableButtonByMode(SegmentViewModes mode)
        {
            switch (mode)
            {
                case SegmentViewModes.Listening:
                    txtMode.Text = "Watch Mode";
                    gvSentence.Visibility = Visibility.Collapsed;
                    pivItemQuiz.Visibility = Visibility.Collapsed;

                    txtSubtitleHint.Visibility = Visibility.Visible;
                    txtQuizHint.Visibility = Visibility.Visible;

                    PlaySymbol.Foreground = new SolidColorBrush(Colors.Black);
                    PlayGrid.IsTapEnabled = true;

                    SlowSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    SlowGrid.IsTapEnabled = true;

                    NextSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
                    NextGrid.IsTapEnabled = false;

                    ReplayRSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
                    ReplaydGrid.IsTapEnabled = false;

                    MicSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
                    RecordGrid.IsTapEnabled = false;

                    ReplaySymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
                    ReplaydGrid.IsTapEnabled = false;

                    CCSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
                    CCGrid.IsTapEnabled = false;
                    break;
                case SegmentViewModes.Speaking:
                    txtMode.Text = "Speaking Mode";
                    gvSentence.Visibility = Visibility.Collapsed;
                    pivItemQuiz.Visibility = Visibility.Collapsed;

                    txtSubtitleHint.Visibility = Visibility.Visible;
                    txtQuizHint.Visibility = Visibility.Visible;

                    PlaySymbol.Foreground = new SolidColorBrush(Colors.Black);
                    PlayGrid.IsTapEnabled = true;

                    SlowSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    SlowGrid.IsTapEnabled = true;

                    NextSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    NextGrid.IsTapEnabled = true;

                    ReplayRSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    ReplaydGrid.IsTapEnabled = true;

                    MicSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
                    RecordGrid.IsTapEnabled = false;

                    ReplaySymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
                    ReplayGrid.IsTapEnabled = false;
                    if (IsRepeatTapped||isPracticing)
                    {
                        MicSymbol.Foreground = new SolidColorBrush(Colors.Black);
                        RecordGrid.IsTapEnabled = true;

                        ReplaySymbol.Foreground = new SolidColorBrush(Colors.Black);
                        ReplayGrid.IsTapEnabled = true;
                    }                    

                    CCSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
                    break;
                case SegmentViewModes.Open:
                    txtMode.Text = "Open Mode";

                    // The script load is not awaited, so this method returns first and gvSentence
                    // receives its items when the load finishes.
                    if (ViewModel.Captions == null)
                    {
                        loadScriptAsync();
                    }
                    
                    txtQuizHint.Visibility = Visibility.Collapsed;
                    pivItemQuiz.Visibility = Visibility.Visible;

                    PlaySymbol.Foreground = new SolidColorBrush(Colors.Black);
                    SlowSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    NextSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    NextGrid.Visibility = Visibility.Collapsed;
                    ReplayRSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    ReplaydGrid.IsTapEnabled = true;
                    MicSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    RecordGrid.IsTapEnabled = true;
                    ReplaySymbol.Foreground = new SolidColorBrush(Colors.Black);
                    ReplayGrid.IsTapEnabled = true;
                    CCSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    CCGrid.IsTapEnabled = true;
                    piScript.Visibility = Visibility.Visible;
                    gvSentence.Visibility = Visibility.Visible;
                    piQuiz.Visibility = Visibility.Visible;
                    txtSubtitleHint.Visibility = Visibility.Collapsed;

                    break;
                case SegmentViewModes.UnitTest:
                     txtMode.Text = "Open Mode";

                    if (ViewModel.Captions == null)
                    {
                        loadScriptAsync();
                    }

                    PlaySymbol.Foreground = new SolidColorBrush(Colors.Black);
                    SlowSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    NextSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    NextGrid.Visibility = Visibility.Collapsed;
                    ReplayRSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    ReplaydGrid.IsTapEnabled = true;
                    MicSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    RecordGrid.IsTapEnabled = true;
                    ReplaySymbol.Foreground = new SolidColorBrush(Colors.Black);
                    ReplayGrid.IsTapEnabled = true;
                    CCSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    CCGrid.IsTapEnabled = true;
                    piScript.Visibility = Visibility.Visible;
                    gvSentence.Visibility = Visibility.Visible;
                    piQuiz.Visibility = Visibility.Visible;
                    txtSubtitleHint.Visibility = Visibility.Collapsed;
                    txtQuizHint.Visibility = Visibility.Collapsed;
                    pivItemQuiz.Visibility = Visibility.Visible;
                    break;
            }

            // The info pane is forced open only the first time this runs.
            if (!hasShown)
            {
                InfoPaneGrid.Visibility = Visibility.Visible;
                hasShown = true;
            }
        }
        
        /// <summary>
        /// Marks the note icon as taken. NoteGrid_Tapped reads hasTakenNote so the segment is not
        /// added to the notes twice.
        /// </summary>
        private void displayNoteTaken()
        {
            NoteSymbol.Foreground = new SolidColorBrush(Colors.OrangeRed);
            txtNoteIcon.Text = "Note Taken";
            hasTakenNote = true;
        }

        /// <summary>
        /// Opens the vocabulary page for the clicked word; leaving fires OnNavigatedFrom, which
        /// posts the study record.
        /// </summary>
        private void gvVocabulary_ItemClick(object sender, ItemClickEventArgs e)
        {
            var item = (Vocabulary)e.ClickedItem;
            MainPage.ContentFrame.Navigate(typeof(VocabularyView), item);
        }

        /// <summary>
        /// Switches between the tutor panel and the support pivot; only one of them shows at a
        /// time.
        /// </summary>
        private void TutorGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (TutorPanel.Visibility == Visibility.Collapsed)
            {
                TutorSymbol.Foreground = new SolidColorBrush(Colors.OrangeRed);
                TutorPanel.Visibility = Visibility.Visible;
                pvSupport.Visibility = Visibility.Collapsed;
            }
            else
            {
                TutorSymbol.Foreground = new SolidColorBrush(Colors.Black);
                TutorPanel.Visibility = Visibility.Collapsed;
                pvSupport.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Sets enableCheat and switches to Open mode. enableCheat also lets the captions, record
        /// and replay work in any mode, and Player_MediaEnded keeps the mode at Open unless it is
        /// UnitTest.
        /// </summary>
        private void CheatGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            enableCheat = true;
            ViewModel.Mode = SegmentViewModes.Open;
            enableButtonByMode(ViewModel.Mode);
            WatchGrid.Visibility = Visibility.Collapsed;
            SpeakGrid.Visibility = Visibility.Collapsed;
            OpenGrid.Visibility = Visibility.Visible;
            NextGrid.Visibility = Visibility.Collapsed;
            piScript.Visibility = Visibility.Visible;
            piQuiz.Visibility = Visibility.Visible;
        }
        
        /// <summary>
        /// Stops every hint animation; most tap handlers call it first so a tap ends any pulsing
        /// hint.
        /// </summary>
        private void stopAllIndicator()
        {
            playPauseIndicator.Stop();
            slowIndicator.Stop();
            nextIndicator.Stop();
            repeatIndicator.Stop();
            MicIndicator.Stop();
            PlayRecordIndicator.Stop();
            CCIndicator.Stop();
        }

        /// <summary>
        /// Each begin method below starts one named hint animation from the page markup.
        /// </summary>
        private void beginPlayindicator()
        {   
            playPauseIndicator.Begin();
        }

        private void beginSlowIndicator()
        {
            slowIndicator.Begin();
        }

        private void beginNextIndicator()
        {
            nextIndicator.Begin();
        }

        private void beginRepeatIndicator()
        {
            repeatIndicator.Begin();
        }

        private void beginRecordIndicator()
        {
            MicIndicator.Begin();
        }

        private void beginPlayRecordIndicator()
        {
            PlayRecordIndicator.Begin();
        }

        private void beginCCIndicator()
        {
            CCIndicator.Begin();
        }

        /// <summary>
        /// Clears the last result text and opens the flyout attached to the tapped element;
        /// btnSubmit_Click sends the report.
        /// </summary>
        private void ReportGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            txtReportResult.Text = string.Empty;
            FlyoutBase.ShowAttachedFlyout((FrameworkElement)sender);
        }

        /// <summary>
        /// Drops any pending pause action and zeroes both positions, so the timer no longer pauses
        /// and player_MediaOpened does not seek.
        /// </summary>
        private void resetPlayer()
        {
            PlayerPauseAction = null;
            PlayerStartPosition = new TimeSpan(0);
            PlayerPausePosition = new TimeSpan(0);
        }

        /// <summary>
        /// Playing shows the pause symbol and starts the timer. Paused shows the play symbol, stops
        /// the timer and, in Speaking mode after Next or Repeat, moves the step display to step 2.
        /// Any other state returns without changing the symbol.
        /// </summary>
        private async void Player_StatusChanged(object sender, RoutedEventArgs e)
        {
            Symbol newSymbol;

            switch (this.Player.CurrentState)
            {
                case MediaElementState.Playing:
                    newSymbol = Symbol.Pause;
                    startTimer();
                    break;

                case MediaElementState.Paused:
                    newSymbol = Symbol.Play;
                    if (timer != null)
                    {
                        timer.Stop();
                    }
                    if (ViewModel.Mode == SegmentViewModes.Speaking && (hasTappedNextGrid || IsRepeatTapped))
                    {
                        SpeakStep1.Visibility = Visibility.Collapsed;
                        SpeakStep2.Visibility = Visibility.Visible;
                        SpeakStep3.Visibility = Visibility.Collapsed;
                        hasTappedNextGrid = false;
                    }
                    break;

                default:
                    return;
            }
            await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                PlaySymbol.Symbol = newSymbol;
            });
        }
        /// <summary>
        /// Counts one viewing, passing the clip length in milliseconds (95.5 s gives 95500), lowers
        /// the remaining watch count, rewinds the player, and shows the info pane or the unlock
        /// dialog when the returned mode differs from the earlier one.
        /// </summary>
        private async void Player_MediaEnded(object sender, RoutedEventArgs e)
        {
            resetButtonsForeground();
            previousMode = ViewModel.Mode;
            var newMode = await ViewModel.AddLearningRecordAsync(LearningTypes.View, 
                (int)this.Player.NaturalDuration.TimeSpan.TotalMilliseconds);
            if (enableCheat == true && ViewModel.Mode != SegmentViewModes.UnitTest)
            {
                ViewModel.Mode = SegmentViewModes.Open;

            }
            // Negative counts are clamped to 0 first, so the decrement below never takes the count
            // under 0; a count of 3 shows 2 after this viewing, and 0 stays 0.
            ViewModel.NeedWatchTimes = (ViewModel.NeedWatchTimes <= 0) ? 0 : ViewModel.NeedWatchTimes;
            if (ViewModel.NeedWatchTimes >= 1)
            {
                ViewModel.NeedWatchTimes--;
            }
            else
            {
                ViewModel.NeedWatchTimes = 0;
            }

            // When no viewings remain, the info panel and buttons are refreshed and the Next hint
            // pulses.
            if (ViewModel.NeedWatchTimes == 0)
            {
                displayInfoContent(ViewModel.Mode);
                resetButtonsForeground(); // in case player end with last playtime
                beginNextIndicator();
            }

            txtWatchTimes.Text = ViewModel.NeedWatchTimes.ToString();
            // The player is rewound and paused here so the clip waits at its start after each
            // viewing.
            this.Player.Position = TimeSpan.MinValue;
            if (this.Player.CurrentState == MediaElementState.Playing || this.Player.CurrentState == MediaElementState.Opening)
            {
                this.Player.Pause();
            }
            txtSeconds.Text = this.Player.Position.ToString(@"mm\:ss\:fff");

            // previousMode was captured before the learning record was added, so this compares the
            // mode before and after this viewing was counted.
            if (newMode != previousMode)
            {
                if (InfoPaneGrid.Visibility == Visibility.Collapsed)
                {
                    toggleInfoGrid();
                }
            }
            // The unit test prompt appears only on the viewing where the mode changes to UnitTest,
            // not on later viewings that are already in that mode.
            if (newMode != previousMode && newMode == SegmentViewModes.UnitTest)
            {
                await this.displayCanUnitTestAsync(true);
            }

        }
        /// <summary>
        /// Uses the last part of ScriptFileName as the local file name: "x/y/name.ext" gives
        /// "name.ext". A missing cached copy is downloaded, and one that fails CheckSize is deleted
        /// and downloaded again, using the full ScriptFileName as the address. The parsed captions
        /// with non-empty text are appended to Captions and bound to gvSentence; callers call it
        /// only when Captions is null or empty.
        /// </summary>
        private async Task loadScriptAsync()
        {
            var folder = ApplicationData.Current.LocalFolder;
            string fileName = "";
            if (ViewModel.DataContext.ScriptFileName.Contains("/"))
            {
                var index = ViewModel.DataContext.ScriptFileName.LastIndexOf("/");
                fileName = ViewModel.DataContext.ScriptFileName.Substring(index+1, ViewModel.DataContext.ScriptFileName.Length - (index + 1));
            }
            else
            {
                fileName = ViewModel.DataContext.ScriptFileName;
            }
            var item = await folder.TryGetItemAsync(fileName);
            StorageFile captionFile=null;
            DownloadManager downloadManager = new DownloadManager();
            if (item == null)
            {
                captionFile = await downloadManager.DownloadFromURLAsync(ViewModel.DataContext.ScriptFileName, folder);
               
            }
            else
            {
                captionFile = (StorageFile)item;
                var sizeFlag=await DownloadManager.CheckSize(captionFile);
                if (sizeFlag == false)
                {
                    await captionFile.DeleteAsync(StorageDeleteOption.PermanentDelete);
                    captionFile = await downloadManager.DownloadFromURLAsync(ViewModel.DataContext.ScriptFileName, folder);
                }
                else
                {
                    captionFile = (StorageFile)item;
                }
            }
                
            var fileStream = await captionFile.OpenAsync(FileAccessMode.Read);

            var items = new SubtitleParser().Parse(fileStream.AsStreamForRead());

            if (this.ViewModel.Captions == null)
            {
                this.ViewModel.Captions = new List<Script>();
            }
            foreach (var subtitle in items)
            {
                Script script = new Script()
                {
                    StartTime = subtitle.StartOffset,
                    EndTime = subtitle.EndOffset,
                    CaptionText = subtitle.Text
                };
                if (!string.IsNullOrEmpty(script.CaptionText))
                {
                    this.ViewModel.Captions.Add(script);
                }
              }
                this.gvSentence.ItemsSource = this.ViewModel.Captions;
        }
        /// <summary>
        /// Seeks to the caption at currentPracticeIndex without changing the index. After a
        /// practice step that index already points to the following caption. An index past the end
        /// falls back to the first caption: with 5 captions, index 5 finds none and seeks to
        /// caption 0. No pause point is set, so playback runs on.
        /// </summary>
        private async void btnPreSentence_Tapped(object sender, TappedRoutedEventArgs e)
        {
            {
                if (currentPracticeIndex < 0)
                {
                    currentPracticeIndex = 0;
                }

                int tempPracticeIndex = currentPracticeIndex;

                if(ViewModel.Captions==null || ViewModel.Captions.Count()==0)
                {
                    await this.loadScriptAsync();
                }
                    var preViewCaption = ViewModel.Captions.Skip(tempPracticeIndex).FirstOrDefault();
                if (preViewCaption == null)
                {
                    currentPracticeIndex = 0;
                    preViewCaption = ViewModel.Captions.Skip(currentPracticeIndex).FirstOrDefault();
                }

                this.Player.Position = preViewCaption.StartTime;
                endPraticeTime = preViewCaption.EndTime;
             

            }
        }

        /// <summary>
        /// Plays the caption at currentPracticeIndex, sets it to pause at the caption's end and
        /// advances the index. With 3 captions, indexes 0, 1 and 2 play those captions in turn. At
        /// index 3 no caption is found, so the pause setup is cleared and playback simply resumes.
        /// An empty script returns without playing.
        /// </summary>
        private async Task setPlayerPositionAsync()
        {
            if (currentPracticeIndex < 0)
            {
                currentPracticeIndex = 0;
            }

            if (ViewModel.Captions == null || ViewModel.Captions.Count() == 0)
            {
                await this.loadScriptAsync();
            }
            
             var _currentCaption = ViewModel.Captions.Skip(currentPracticeIndex ).FirstOrDefault();

            
            if (_currentCaption==null&&currentPracticeIndex!=0)
            {
                this.resetPlayer();

                this.Player.Play();
                if (this.isSlowed)
                {
                    this.Player.PlaybackRate = 0.7d;
                }

                return;
            }
            else if(_currentCaption == null)
            {
                currentPracticeIndex = 0;
                _currentCaption = ViewModel.Captions.Skip(currentPracticeIndex).FirstOrDefault();
                // A script without captions leaves no sentence to practise.
                if (_currentCaption == null)
                    return;
            }
           
            
                this.Player.Play();


                if (this.isSlowed)
                {
                    this.Player.PlaybackRate = 0.7d;
                }
               
                this.Player.Position = _currentCaption.StartTime;
                endPraticeTime = _currentCaption.EndTime;

                PlayerStartPosition = _currentCaption.StartTime;
                PlayerPausePosition = _currentCaption.EndTime;
                currentCaption = _currentCaption;
               // When the caption ends at or past the clip's end, the pause point moves to 400 ms
               // before the end so the tick can pause before the media ends. A 60 s clip with a
               // caption ending at 60.2 s pauses at 59.6 s.
               if(PlayerPausePosition.TotalMilliseconds >= Player.NaturalDuration.TimeSpan.TotalMilliseconds)
                {
                    PlayerPausePosition = Player.NaturalDuration.TimeSpan.Subtract(new TimeSpan(0, 0, 0, 0, 400));
                }

                // At the pause point the player is parked 200 ms before the caption end, Next is
                // greyed, Repeat is shown black and the record hint pulses.
                PlayerPauseAction = () =>
                {
                    this.Player.Position = _currentCaption.EndTime.Subtract(new TimeSpan(0, 0, 0, 0, 200));

                    NextSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
                    ReplayRSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    this.beginRecordIndicator();

                };

                this.currentPracticeIndex = this.currentPracticeIndex + 1;
                            
        }
        /// <summary>
        /// Ignored while Play is grey. It ends any sentence practice, pauses if playing, and
        /// otherwise starts full playback. When there is no source, prepareVideoAsync starts
        /// loading without being awaited, and isFirstPlay makes player_MediaOpened start playback
        /// once the source opens.
        /// </summary>
        private async void PlayGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
           
            
            if(((SolidColorBrush)PlaySymbol.Foreground).Color != Colors.DarkGray)
            {
                this.resetPlayer();
                this.stopAllIndicator();
                this.isPracticing = false;

                if (this.Player.CurrentState==MediaElementState.Playing)
                {
                    PlaySymbol.Foreground=new SolidColorBrush(Colors.Black);
                    
                    this.Player.Pause();

                }
                if (this.Player.CurrentState != MediaElementState.Playing)
                {

                    isFirstPlay = true;
                    if (this.Player.Source == null)
                    {
                        this.prepareVideoAsync();
                    }
                    PlaySymbol.Foreground = new SolidColorBrush(Colors.OrangeRed);
                    hasTappedNextGrid =  false;
                    isPracticing = false;
                    PlaySymbol.Foreground = new SolidColorBrush(Colors.OrangeRed);

                    await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        this.Player.Play();
                        if (this.isSlowed)
                        {
                            this.Player.PlaybackRate = 0.7d;
                        }
                    });
                }
                
                
            }
    
              
        }

        /// <summary>
        /// Ignored while Next is grey or already active. It drops any pending pause, greys record,
        /// replay and repeat, and loads the video if needed. For any mode other than the enum's
        /// default value it then plays the next sentence, at once if the media is open, otherwise
        /// from player_MediaOpened.
        /// </summary>
        private async void NextGrid_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            if (((SolidColorBrush)NextSymbol.Foreground).Color == Windows.UI.Colors.DarkGray ||
                           ((SolidColorBrush)NextSymbol.Foreground).Color == Windows.UI.Colors.OrangeRed)
                return;
            resetPlayer();
            hasRecord = false;
            hasNext = true;
            stopAllIndicator();
            MicSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.DarkGray);
            ReplaySymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.DarkGray);
            ReplayRSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.DarkGray);
            ReplaydGrid.IsTapEnabled = false;
            RecordGrid.IsTapEnabled = false;
            if (Player.Source == null)
                await prepareVideoAsync();

            if (ViewModel.Mode != default(SegmentViewModes)) {
                hasTappedNextGrid = true;
                NextSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.OrangeRed);
                isPracticing = true;
                if (playerMediaOpened)
                    await setPlayerPositionAsync();
            }


        }

        /// <summary>
        /// Replays the current sentence, after first adding a Repeat learning record. Ignored while
        /// Repeat is grey or active.
        /// </summary>
        private async void ReplaydGrid_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            if (((SolidColorBrush)ReplayRSymbol.Foreground).Color == Windows.UI.Colors.DarkGray ||
               ((SolidColorBrush)ReplayRSymbol.Foreground).Color == Windows.UI.Colors.OrangeRed)
                return;
            await ViewModel.AddLearningRecordAsync( LearningTypes.Repeat);
            IsRepeatTapped = true;
            stopAllIndicator();
            ReplayRSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.OrangeRed);
            ReplaySymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.DarkGray);
            MicSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.DarkGray);
            PlaySymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.DarkGray);

            if (Player.Source == null)
                await prepareVideoAsync();
            // When no caption is selected yet, the first caption is used, and the script is loaded
            // first if the list is empty. If loading still yields no captions, none is set.
            if (currentCaption == null) {
                if (ViewModel.Captions == null || ViewModel.Captions.Count() == 0)
                    await loadScriptAsync();
                currentCaption = ViewModel.Captions.FirstOrDefault();
            }

            // At the pause point the player is parked 200 ms before the sentence end and the
            // controls turn black again; in Speaking mode the record hint pulses. With no caption
            // no pause is set, and playback starts from the stored start position.
            if (currentCaption != null)
            {
                PlayerStartPosition = currentCaption.StartTime;
                PlayerPausePosition = currentCaption.EndTime;
                PlayerPauseAction = () =>
                {
                    Player.Position = PlayerPausePosition.Subtract(TimeSpan.FromMilliseconds(200));
                    ReplayRSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                    MicSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                    PlaySymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                    ReplaySymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                    if (ViewModel.Mode == SegmentViewModes.Speaking)
                        beginRecordIndicator();
                    return;
                };
            }
            Player.Play();
            if(isSlowed)
                Player.PlaybackRate= 0.7;
            Player.Position = PlayerStartPosition;
        }

        /// <summary>
        /// A two-tap toggle. The first tap greys the other controls, pauses the video, disables the
        /// sentence list, starts a new recorder and swaps the mic glyph. The second tap stops it,
        /// adds a PracticeVideo record, plays the local audio.m4a if it exists, and after the last
        /// sentence loads the quiz and adds a PracticeQuestion record.
        /// </summary>
        private async void RecordGrid_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            if (((SolidColorBrush)MicSymbol.Foreground).Color == Windows.UI.Colors.DarkGray)
                return;

            stopAllIndicator();
            if (ViewModel.Mode != default(SegmentViewModes) || enableCheat)
            {

                if (isRecording)
                {
                    MicSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.DarkGray);
                    await recorder.Stop();
                    await ViewModel.AddLearningRecordAsync(LearningTypes.PracticeVideo, 0);
                    isRecording = false;
                    hasRecord = true;
                    hasNext = false;
                    await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    MicSymbol.Glyph = "\uE7C8");


                    var result = await ApplicationData.Current.LocalFolder.TryGetItemAsync("audio.m4a");
                    if (result != null)
                    {

                        StorageFile file = result as StorageFile;
                        var stream = await file.OpenAsync(Windows.Storage.FileAccessMode.Read);
                        Resultlayer.SetSource(stream, file.FileType);
                        Resultlayer.Play();
                        file = null;
                    }

                    // True only after every caption has been played through Next, since
                    // setPlayerPositionAsync increments the index once per sentence.
                    if (currentPracticeIndex >= ViewModel.Captions.Count())
                    {
                        await ViewModel.LoadQuizAsync();
                        previousMode = ViewModel.Mode;
                        var newMode = await ViewModel.AddLearningRecordAsync(LearningTypes.PracticeQuestion);
                        if (newMode != previousMode)
                        {
                            if (InfoPaneGrid.Visibility == Visibility.Collapsed)
                            {
                                toggleInfoGrid();
                                enableButtonByMode(newMode);
                            }
                            if (newMode == SegmentViewModes.UnitTest)
                                await displayCanUnitTestAsync(true);
                        }
                    }
                }
                else
                {
                    // Done twice in this branch; restoreButtons later uses the brushes saved by
                    // the second call.
                    disableAllButtonsExceptRecord();
                    if (Player.CurrentState == MediaElementState.Playing)
                        Player.Pause();
                    gvSentence.IsEnabled = false;
                    MicSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.OrangeRed);

                    recorder = new Library();
                    disableAllButtonsExceptRecord();
                    txtSpeed.Text = "Cheking microphone, please wait...";

                    await recorder.Record();

                    isRecording = true;
                    await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        MicSymbol.Glyph = "\uE009";
                        restoreButtons();
                        txtSpeed.Text = string.Empty;
                        MicSymbol.Visibility = Visibility.Visible;

                    });
                }
            }


        }

        /// <summary>
        /// Set only by CheatGrid_Tapped and never cleared on this page.
        /// </summary>
        bool enableCheat = false;
        /// <summary>
        /// Plays back the local audio.m4a after greying the other controls; Resultlayer_MediaEnded
        /// hands them back when playback ends. With no file the controls turn black again at once,
        /// and a failure to open or play it shows a warning.
        /// </summary>
        public async void ReplayGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (((SolidColorBrush)ReplaySymbol.Foreground).Color == Colors.DarkGray)
            {
                return;
            }
            this.PlaySymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
            this.NextSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
            this.ReplayRSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
            this.MicSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
            stopAllIndicator();
            // The default mode cannot hear its own recording, unless enableCheat is set.
            if (ViewModel.Mode != default(SegmentViewModes) || enableCheat == true)
            {
                ReplaySymbol.Foreground = new SolidColorBrush(Colors.OrangeRed);
                var file = await ApplicationData.Current.LocalFolder.TryGetItemAsync("audio.m4a");
                if (file != null)
                {
                    try
                    {
                        var _file = file as StorageFile;
                        var stream = await _file.OpenAsync(FileAccessMode.Read);
                        Resultlayer.SetSource(stream, _file.FileType);
                        Resultlayer.Play();
                        _file = null;
                    }
                    catch (Exception)
                    {
                        await PopMessage.ShowAsync("Replay recorded audio fail, please try record and replay again!", "Warning!");
                    }
                }
                else
                {
                    this.ReplaySymbol.Foreground = new SolidColorBrush(Colors.Black);
                    this.PlaySymbol.Foreground = new SolidColorBrush(Colors.Black);
                    this.NextSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    this.ReplayRSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    this.MicSymbol.Foreground = new SolidColorBrush(Colors.Black);
                }
            }
            else
            {
                // Nothing is played back, so the controls greyed above are handed back.
                resetButtonsForeground();
            }

        }

        /// <summary>
        /// Does nothing once a note has been taken. The exam is loaded first if it is missing.
        /// </summary>
        public async void NoteGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (!hasTakenNote)
            {
                if (ViewModel.Exam == null)
                {
                    await ViewModel.LoadQuizAsync();
                }
                // The shared App selections lose their parent links and child collections here, so
                // only the selected class, level and unit go into the note. They stay cleared
                // after this method returns. Opened from the index pages, none may be selected;
                // the class name, which My Note groups by, comes from the page's own lookup.
                if (App.SelectedClass != null)
                    App.SelectedClass.Levels = null;
                videoViewModel.ClassData = App.SelectedClass;
                videoViewModel.ClassName = ViewModel.ClassName;
                if (App.SelectedLevel != null)
                {
                    App.SelectedLevel.CurriculumClass = null;
                    App.SelectedLevel.Units = null;
                }
                videoViewModel.LevelData = App.SelectedLevel;
                if (App.SelectedUnit != null)
                {
                    App.SelectedUnit.Level = null;
                    App.SelectedUnit.Videos = null;
                }
                videoViewModel.UnitData = App.SelectedUnit;
                var res = await noteRepo.AddVideotNote(videoViewModel);
                // A failed call or a non-positive result shows the error and leaves the note
                // untaken, so another tap tries again.
                if (!res.IsSuccess || res.Data <= 0)
                {
                    await PopMessage.ShowAsync("Add To Note Error!" + res.ErrorMessage, "Error");
                    return;
                }
                await PopMessage.ShowAsync("Note Taken!", "Important!");
                displayNoteTaken();
            }

        }



        /// <summary>
        /// Deletes the local cached copy of the support file, named by the last part of
        /// SupportFileName, and reports whether one was found.
        /// </summary>
        public async void ClearGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            var newFileName = "";
            var localFolder = ApplicationData.Current.LocalFolder;
            DownloadManager _downloader = new DownloadManager();
            // For a name with a path, only the last part is kept. For example, "docs/a/guide.pdf"
            // gives "guide.pdf".
            if (ViewModel.DataContext.SupportFileName.Contains("/"))
            {
                var start = ViewModel.DataContext.SupportFileName.LastIndexOf("/");
                newFileName = ViewModel.DataContext.SupportFileName.Substring(start + 1, ViewModel.DataContext.SupportFileName.Length - (start + 1));
            }
            else
            {
                newFileName = ViewModel.DataContext.SupportFileName;
                // A bare name is given the App.VideoHost prefix in SupportFileName, so later calls
                // take the path branch above.
                ViewModel.DataContext.SupportFileName = App.VideoHost + ViewModel.DataContext.SupportFileName;
            }
            var file = await localFolder.TryGetItemAsync(newFileName);
            if (file != null)
            {
                await file.DeleteAsync(StorageDeleteOption.PermanentDelete);
                await PopMessage.ShowAsync("Cache deleted!", "Important!");
                return;
            }
            else
            {
                await PopMessage.ShowAsync("No cache File!", "Important!");
            }

        }
        // Click to play this content
        private async void gvSentence_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Seeks to the clicked caption and pauses at its end. The pause action is added to any
            // action still pending, so both run at the pause. Once it runs, the clicked caption
            // becomes the one Repeat replays.
            var clickedObject = (Com.QUAVAREL.QUARONIA.WinAPP.Models.Script)e.ClickedItem;
            Player.Position = clickedObject.StartTime;
            PlayerPausePosition = clickedObject.EndTime;
            Player.Play();
            if (isSlowed)
            {
                Player.PlaybackRate = 0.7;
            }
            this.PlayerPauseAction += () =>
            {
                Player.Position = PlayerPausePosition;
                currentCaption = clickedObject;
            };
        }

   

        /// <summary>
        /// Does the same as gvSentence_ItemClick for a tap on a template Grid; the sender must be a
        /// Grid whose DataContext is a Script.
        /// </summary>
        private void Tapped_TextBlock(object sender, TappedRoutedEventArgs e)
        {
            var clickedObject = (Com.QUAVAREL.QUARONIA.WinAPP.Models.Script)(sender as Grid).DataContext;
            Player.Position = clickedObject.StartTime;
            PlayerPausePosition = clickedObject.EndTime;
            Player.Play();
            if (isSlowed)
            {
                Player.PlaybackRate = 0.7;
            }
            this.PlayerPauseAction += () =>
            {
                Player.Position = PlayerPausePosition;
                currentCaption = clickedObject;
            };
        }

        /// <summary>
        /// Sends the message text with the video id appended as the body and the subject field as
        /// the subject, then clears both fields and shows a confirmation text.
        /// </summary>
        public async void btnSubmit_Click(object sender, RoutedEventArgs e)
        {

            var reportRepo = new Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories.ReportRepository();
            string body = this.txtMsg.Text + Environment.NewLine +
            "******Developer Note*******" + Environment.NewLine +
                         "VideoId: " + this.ViewModel.DataContext.Id.ToString();

            await reportRepo.ReportIssueAsync(body, this.txtSubjet.Text, "");
            this.txtMsg.Text = this.txtSubjet.Text = string.Empty;
            this.txtReportResult.Text = "您的意見已送出，謝謝!";
        }

        #region 播放

        private async Task LoadDevPlayerSourceAsync()
        {
            var RL = new ResourceLoader();
            string DevHost = RL.GetString("FileDevHost");
            string DevSource = RL.GetString("VideoDevSource");
            StorageFolder storageFolder = ApplicationData.Current.LocalFolder;
            string fileUrl = "";
            string originalFileName = "";
            StorageFile _cacheFile;
            if (ViewModel.DataContext.SupportFileName.Contains("/"))
            {
                int lastIndexOf = ViewModel.DataContext.SupportFileName.LastIndexOf("/");
                originalFileName =
                    ViewModel.DataContext.SupportFileName.Substring(
                        lastIndexOf + 1,
                        ViewModel.DataContext.SupportFileName.Length - (lastIndexOf + 1));
            }
            else
            {
                originalFileName = ViewModel.DataContext.SupportFileName;
                fileUrl = DevSource + ViewModel.DataContext.SupportFileName;
                ViewModel.DataContext.SupportFileName = fileUrl;
            }

            var file = await storageFolder.TryGetItemAsync(originalFileName);
            var _downloader = new Com.QUAVAREL.QUARONIA.WinAPP.Helpers.DownloadManager();
            if (file == null)
            {
                Task.Run(async () =>
                {
                    StorageFile storageFile =
                        await _downloader.DownloadFromURLAsync(ViewModel.DataContext.SupportFileName, storageFolder);
                    _cacheFile = storageFile;

                });
                Player.Source = new Uri(ViewModel.DataContext.SupportFileName);
            }
            else
            {
                _cacheFile = file as StorageFile;
                var sizeMatches = await Com.QUAVAREL.QUARONIA.WinAPP.Helpers.DownloadManager.CheckSize(_cacheFile);
                if (!sizeMatches)
                {
                    await _cacheFile.DeleteAsync(StorageDeleteOption.PermanentDelete);
                    Task.Run(async () =>
                    {
                        StorageFile storageFile =
                            await _downloader.DownloadFromURLAsync(ViewModel.DataContext.SupportFileName, storageFolder);
                        _cacheFile = storageFile;

                    });
                    Player.Source = new Uri(ViewModel.DataContext.SupportFileName);
                }
                else
                {
                    _cacheFile = file as StorageFile;
                    Player.Source = new Uri("ms-appdata:///local/" + originalFileName);
                }
            }
        }

        /// <summary>
        /// Sets Player.Source for the segment video. The local name is the last part of
        /// SupportFileName ("v/clip.mp4" gives "clip.mp4"). A bare name gets the App.FileHost
        /// prefix, written back into SupportFileName.
        /// </summary>
        private async Task prepareVideoAsync()
        {
            StorageFolder storageFolder = ApplicationData.Current.LocalFolder;
            string fileUrl = "";
            string originalFileName = "";
            StorageFile _cacheFile;
            if (ViewModel.DataContext.SupportFileName.Contains("/"))
            {
                int lastIndexOf = ViewModel.DataContext.SupportFileName.LastIndexOf("/");
                originalFileName =
                    ViewModel.DataContext.SupportFileName.Substring(
                        lastIndexOf + 1,
                        ViewModel.DataContext.SupportFileName.Length - (lastIndexOf + 1));
            }
            else
            {
                originalFileName = ViewModel.DataContext.SupportFileName;
                fileUrl = App.FileHost + ViewModel.DataContext.SupportFileName;
                ViewModel.DataContext.SupportFileName = fileUrl;
            }

            var file = await storageFolder.TryGetItemAsync(originalFileName);
            var _downloader = new Com.QUAVAREL.QUARONIA.WinAPP.Helpers.DownloadManager();
            // A missing copy, or one failing CheckSize, streams from the remote address while a
            // download starts in the background without being awaited; a passing copy plays
            // locally.
            if (file == null)
            {
                Task.Run(async () =>
                {
                    StorageFile storageFile =
                        await _downloader.DownloadFromURLAsync(ViewModel.DataContext.SupportFileName, storageFolder);
                    _cacheFile = storageFile;

                });
                Player.Source = new Uri(ViewModel.DataContext.SupportFileName);
            }
            else
            {
                _cacheFile = file as StorageFile;
                var sizeMatches = await Com.QUAVAREL.QUARONIA.WinAPP.Helpers.DownloadManager.CheckSize(_cacheFile);
                if (!sizeMatches)
                {
                    Task.Run(async () =>
                    {
                        StorageFile storageFile =
                            await _downloader.DownloadFromURLAsync(ViewModel.DataContext.SupportFileName, storageFolder);
                        _cacheFile = storageFile;

                    });
                    Player.Source = new Uri(ViewModel.DataContext.SupportFileName);
                }
                else
                {
                    _cacheFile = file as StorageFile;
                    Player.Source = new Uri("ms-appdata:///local/" + originalFileName);
                }
            }



        }
        #endregion


        /// <summary>
        /// Runs the non-forced check, which shows the unlock dialog only if the current unit now
        /// allows its test.
        /// </summary>
        private async Task RefreshUnitTestDisplayAsync()
        {
            await displayCanUnitTestAsync(false);
        }
    }
}
