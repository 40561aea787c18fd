using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Newtonsoft.Json;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Partials
{
    public sealed partial class QuestionBase : Page
    {
        /// <summary>
        /// Holds the loaded exam; the answer handlers check its Exam.Type on every event to choose
        /// between Unit/Tutorial feedback and the move-straight-on path.
        /// </summary>
        public ExamViewModel ViewModel ;
        /// <summary>
        /// Level of the placement questions now being asked; it starts at 1, and checkQuestionLevel
        /// raises it by one, up to 6, each time a level is passed.
        /// </summary>
        private int currentLevel = 1;
        /// <summary>
        /// Placement result sent to ExamResult: the level reached plus 0, 0.3 or 0.7, depending on
        /// the share of right answers. For example, it is 1.7 right after four of five level-1
        /// answers are right.
        /// </summary>
        private double userLevel = 1;
        /// <summary>
        /// Questions in the order they are asked; questionIndex points into it. For placement it
        /// starts with five random level-1 questions and grows by five for each level passed.
        /// </summary>
        private List<Question> questionList;

        /// <summary>
        /// Time allowed per answer, set to 30 seconds by loadExam; the timer bar's maximum is this
        /// length in milliseconds, 30000.
        /// </summary>
        private TimeSpan answerTime { get; set; }
        /// <summary>
        /// Taken when Start is pressed; the result page gets the time from here to the end as
        /// TestTime.
        /// </summary>
        private DateTime startTestTime;
        private DateTime endTestTime;
        /// <summary>
        /// Collects the exam id, each question with its right or wrong flag, and the total time. It
        /// is handed to TestResult when a non-placement exam ends.
        /// </summary>
        private TestViewModel testViewModel { get; set; }
        /// <summary>
        /// isLoadComplete and isIntroComplete gate the Start button. Media loading and the intro
        /// clip each set their own flag and enable Start only if the other has already finished, so
        /// whichever ends second enables it.
        /// </summary>
        private bool isLoadComplete;
        private bool isIntroComplete;
        private bool isTimerPause = false;
        private bool needBeeper;
        /// <summary>
        /// Set by playCorrectAudio and cleared by playGuidedAudio; the result-audio end handler
        /// reads it to tell a right answer from a wrong one.
        /// </summary>
        private bool isAnswerRight;
        /// <summary>
        /// Attempts at the current question. playGuidedAudio adds one before each try, so the count
        /// is 1 on the first try and 2 on the retry. It returns to 0 when a Unit or Tutorial
        /// question is settled. A value below 2 means a wrong answer earns another try.
        /// </summary>
        private int answerCount;
        /// <summary>
        /// True while a speech-recognition question is shown. In that case, after the last wrong
        /// try, the next question is started by that control's OnFinishedPlayCorrectAnswer rather
        /// than by the result-audio end handler.
        /// </summary>
        private bool isInteractiveQuestion;
        /// <summary>
        /// Placement counters for the current level. placementAnswerCount is the zero-based number
        /// of the answer being checked, so 4 means the fifth answer. placementRight counts right
        /// answers, including the current one.
        /// </summary>
        private int placementAnswerCount = 0;
        private int placementRight = 0;
        private int placementWrong = 0;
        private ToolTip guideTooltip = new ToolTip { Content = "Listen To Guide." };
        /// <summary>
        /// Index of the question being asked. It moves on only when a result is recorded, so a
        /// retry asks the same question again; reaching questionList.Count ends the exam.
        /// </summary>
        private int questionIndex;
        /// <summary>
        /// pausedTimeSpan is added back to the remaining time on every tick; pausedTime records
        /// when the timer was stopped in enterBackground.
        /// </summary>
        private TimeSpan pausedTimeSpan;
        private DateTime pausedTime;
        /// <summary>
        /// Moment the current question's countdown began, set by each control's start event; each
        /// tick measures elapsed time from here.
        /// </summary>
        private DateTime startTime;
        /// <summary>
        /// A fresh DispatcherTimer is created each time a question starts answering, and each one
        /// ticks dispatcherTimer_Tick.
        /// </summary>
        private DispatcherTimer timer;
        /// <summary>
        /// Set for each question by its control's start event to that control's ShowCorrectAnswer;
        /// the choice and picture-choice controls leave it null. The result-audio end handler calls
        /// it after the last wrong try.
        /// </summary>
        private Action ShowCorrectAnswer { get; set; }
        /// <summary>
        /// Rebuilt for each question to show the wrong mark or the correct answer on that
        /// question's control in Unit and Tutorial exams. dispatcherTimer_Tick calls it when time
        /// runs out.
        /// </summary>
        private Action TimeOutError { get; set; }
        /// <summary>
        /// Set by leaveExam. Every media-ended handler returns at once when it is true, so audio
        /// finishing after the exam has been left cannot start another question.
        /// </summary>
        private bool IsLeaving { get; set; }

        public QuestionBase()
        {
            InitializeComponent();
            // The test record is created here; OnNavigatedTo fills in its exam id.
            testViewModel = new TestViewModel();
        }

        /// <summary>
        /// Wires the page to the main page's background, foreground and resize events and loads the
        /// exam named by the navigation parameter. It then lists every media file the questions use
        /// and fetches each one, updating the progress text and bar as files finish.
        /// </summary>
        protected override void OnNavigatedTo(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            // Stays Guid.Empty when the parameter is not a Guid: the unboxing cast throws, the
            // catch swallows the exception, and loadExam then loads nothing.
            Guid examId = Guid.Empty;
            MainPage.NavBackButton.Visibility = Visibility.Collapsed;
            // These handlers are removed again in leaveExam, which also runs when the page is
            // left.
            MainPage.EnterBackground += enterBackground;
            MainPage.EnterForground += enterForeground;
            MainPage.WindowResize += windowResize;
            base.OnNavigatedTo(e);
            MainPage.DeselectMenu();
            try
            {
                examId = (Guid)e.Parameter;
            }
            catch (Exception)
            {
            }
            testViewModel.ExamId = examId;
            App.CurrentExamID = examId;
            loadExam(examId);
            // loadExam sets ViewModel only on a successful load; without it Start stays disabled.
            if (ViewModel == null)
            {
                return;
            }
            var fileNameList = new List<string>();
            var fileList = new List<StorageFile>();
            // Files are gathered from every question of the exam, not only those in questionList,
            // so a placement exam fetches media for every level. A name that appears twice is
            // fetched and counted twice.
            foreach (var q in ViewModel.Exam.Questions)
            {
                foreach (var o in q.Options)
                {
                    if (o.AnswerAudio != null)
                    {
                        fileNameList.Add(o.AnswerAudio);
                    }
                    if (o.AnswerImage != null)
                    {
                        fileNameList.Add(o.AnswerImage);
                    }
                }
                if (q.QuestionImage!=null)
                {
                    fileNameList.Add(q.QuestionImage);
                }
                if (q.QuestionSupportFile!=null)
                {
                    fileNameList.Add(q.QuestionSupportFile);
                }
            }
            // Replaces the description that loadExam put in txtExamDesc with this warning.
            txtExamDesc.Text = "Do not minimize your browser window. If you do so, the test will restart automatically and you will lose your completed work.";
            string fileNameListString = JsonConvert.SerializeObject(fileNameList);
            int totalCount = fileNameList.Count();
            // With no files to fetch, loading counts as done at once, and Start waits only for the
            // intro clip.
            if (totalCount == 0)
            {

                {
                    isLoadComplete = true;
                    txtLoad.Text = "Exam Loading Finished.";
                    DownloadBar.Value = 100;
                }
            }
            else {
                // Parallel.ForEach takes the async lambda as an Action, so each call returns to
                // the loop at its first await and the rest runs later. OnNavigatedTo does not wait
                // for any download; completion is seen only through fileList.Count in the
                // dispatcher callback below.
                Parallel.ForEach(fileNameList, new ParallelOptions { MaxDegreeOfParallelism = 1 }, async fileName =>
                {
                    try
                    {
                        StorageFile f = await DownloadManager.CheckLocalAndDownloadAsync(fileName, ApplicationData.Current.LocalFolder);
                        fileList.Add(f);
                    }
                    catch (Exception io)
                    {
                        // A failed download still counts, as a null entry, so the count below
                        // reaches the total and loading finishes.
                        fileList.Add(null);
                    }

                    // The text and the bar are UI elements, so the update runs on the window's
                    // dispatcher. For example, with 8 files and 3 done, the text ends in "3/8" and
                    // the bar reads 37.5.
                    await Window.Current.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        {
                            txtLoad.Text = "Please Wait Exam Loading... " + fileList.Count.ToString() + "/" + totalCount.ToString();
                            DownloadBar.Value = ((double)fileList.Count / (double)totalCount) * 100;

                            // Loading is complete once every listed file has been tried. Start is
                            // enabled here only if the intro has also ended.
                            if (fileList.Count == fileNameList.Count)
                            {
                                txtLoad.Text = "Exam Loading Finished.";
                                isLoadComplete = true;
                                if (isIntroComplete)
                                {
                                    StartButton.IsEnabled = true;
                                }
                            }
                        }
                    });
                });
            }



        }
        /// <summary>
        /// Leaving the page by any navigation ends the exam through leaveExam.
        /// </summary>
        protected override void OnNavigatedFrom(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            leaveExam();
        }

        /// <summary>
        /// Ends the exam at once, then shows a warning; Confirm goes back to the previous page. Any
        /// other result does nothing, and an exception from showing the dialog is caught and
        /// ignored, leaving the page where it is.
        /// </summary>
        private async void windowLosesFocus()
        {
            leaveExam();
            ContentDialog warningDialog = new ContentDialog
            {
                Title = "Warning!",
                Content = "Because you've switch/resize the windows, the exam will be reset.",
                PrimaryButtonText = "Confirm"
            };
            try
            {
                var result = await warningDialog.ShowAsync();
                switch (result)
                {
                    case ContentDialogResult.Primary:
                        MainPage.ContentFrame.GoBack();
                        break;
                    case ContentDialogResult.None:
                        break;
                    case ContentDialogResult.Secondary:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {

            }
        }
        /// <summary>
        /// Does the same as windowLosesFocus when the main page reports a resize. The exam is
        /// stopped before the dialog appears, so it stays stopped however the dialog is closed.
        /// </summary>
        private async void windowResize()
        {
            leaveExam();
            ContentDialog warningDialog = new ContentDialog
            {
                Title = "Warning!",
                Content = "Because you've switch/resize the windows, the exam will be reset.",
                PrimaryButtonText = "Confirm"
            };
            try
            {
                var result = await warningDialog.ShowAsync();
                switch (result)
                {
                    case ContentDialogResult.Primary:
                        MainPage.ContentFrame.GoBack();
                        break;
                    case ContentDialogResult.None:
                        break;
                    case ContentDialogResult.Secondary:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {

            }
        }
        /// <summary>
        /// Moving to the background ends the exam through leaveExam, which also stops a running
        /// timer.
        /// </summary>
        private void enterBackground()
        {
            leaveExam();
            if (timer != null && timer.IsEnabled)
            {
                pausedTime = DateTime.Now;
                timer.Stop();
                isTimerPause = true;
            }
        }

        private void enterForeground()
        {
        }

        /// <summary>
        /// Loads the exam through ExamRepository and prepares the intro. It sets the view model,
        /// texts, question list, intro clip and timer bar, and hooks the end events of the intro,
        /// guide, beep and result players.
        /// </summary>
        private void loadExam(Guid examID)
        {
            var dataRepository = new ExamRepository();
            // Guid.Empty, which comes from a missing or bad parameter, skips this load.
            if (examID != Guid.Empty)
            {
                var result = dataRepository.GetExamById(examID);
                if (result.IsSuccess && result.Data != null)
                {
                    ViewModel = new ExamViewModel(result.Data);
                    answerTime = new TimeSpan(0, 0, 30);
                    txtExamName.Text = ViewModel.Exam.Name;
                    txtExamDesc.Text = ViewModel.Exam.Description==null? "": ViewModel.Exam.Description;
                    questionList = ViewModel.Exam.Questions.ToList();

                    // Each exam type gets its own instruction text and intro clip; Tutotial uses
                    // the Unit text and clip.
                    switch (result.Data.Type)
                    {
                        case ExamTypes.Placement:
                            {
                                txtInsExam.Text = "This placement test measures your understanding of daily conversation in English. You will have 30 seconds to answer each question. If you fail to answer a question within 30 seconds, you will be moved on to the next question. ";
                                ExamPlayer.Source = new Uri(BaseUri, "/Assets/U13.mp3");
                                // Placement starts with five random level-1 questions; ordering by
                                // a fresh Guid per question shuffles them. With fewer than five
                                // questions at that level, Take returns all there are.
                                questionList = ViewModel.Exam.Questions.Where(q => q.QLevel == currentLevel).OrderBy(q => Guid.NewGuid()).Take(5).ToList();
                                currentLevel = 1;
                                break;
                            }
                        case ExamTypes.Mastery:
                            txtInsExam.Text = "The Mastery Test measures your understanding and mastery of this level. You will have 30 seconds to answer each question. You will be moved on to the next question regardless of if you answered the question or not.";
                            ExamPlayer.Source = new Uri(BaseUri, "/Assets/U14.mp3");
                            break;
                        case ExamTypes.Unit:
                            txtInsExam.Text = "The Unit Test measures your understanding and mastery of this unit. You will have 30 seconds to answer each question. If you get the question wrong, you will be given the opportunity to try again. Then, the correct answer will be shown.";
                            ExamPlayer.Source = new Uri(BaseUri, "/Assets/U15.mp3");
                            break;
                        case ExamTypes.Tutotial:
                            txtInsExam.Text = "The Unit Test measures your understanding and mastery of this unit. You will have 30 seconds to answer each question. If you get the question wrong, you will be given the opportunity to try again. Then, the correct answer will be shown.";
                            ExamPlayer.Source = new Uri(BaseUri, "/Assets/U15.mp3");
                            break;
                    }

                    // When the intro ends, Start is enabled only if media loading is also done;
                    // otherwise the loading callback in OnNavigatedTo enables it.
                    ExamPlayer.MediaEnded += (sender, e) =>
                    {
                        if (IsLeaving)
                        {
                            return;
                        }
                        isIntroComplete = true;
                        if (isLoadComplete)
                        {
                            StartButton.IsEnabled = true;
                        }
                    };
                    ExamPlayer.Play();
                    // The bar counts down in milliseconds from 30000 to 0.
                    TimerProgressBar.Maximum = answerTime.TotalMilliseconds;
                    TimerProgressBar.Minimum = 0;
                    TimerProgressBar.Value = TimerProgressBar.Maximum;

                    // When the guide clip for a question ends, the question itself is shown, so
                    // each question appears after its clip. The beep player below does the same.
                    GuidePlayer.MediaEnded += (sender, ee) =>
                    {
                        if (IsLeaving)
                        {
                            return;
                        }
                        GuideIndicator.Stop();
                        GuideTxtIndicator.Stop();

                        GuideSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                        txtGuideIcon.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                        StartQuestion();
                    };

                    BeepPlayer.MediaEnded += (sender, ee) =>
                    {
                        if (IsLeaving)
                        {
                            return;
                        }
                        GuideIndicator.Stop();
                        GuideTxtIndicator.Stop();
                        GuideSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                        txtGuideIcon.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                        StartQuestion();
                    };

                    // Answer handlers for every question control are attached here, once per
                    // successful load.
                    setQuestionEvents();
                }
            }

            // For one fixed id, the exam is loaded from GetTutorialTest instead. This check runs
            // after the block above rather than in place of it, so when both load, this block's
            // view model, texts and question order are the ones kept.
            if (examID==new Guid("e9562a4c-c2b2-4d8a-5c1e-08d4c323f960"))
            {
                var result = dataRepository.GetTutorialTest();
                result.Data.Name = "Tutorial Exam";
                if (result.IsSuccess && result.Data != null)
                {
                    ViewModel = new ExamViewModel(result.Data);
                    answerTime = new TimeSpan(0, 0, 30);
                    txtExamName.Text = ViewModel.Exam.Name;
                    txtExamDesc.Text = ViewModel.Exam.Description == null ? "" : ViewModel.Exam.Description;
                    // The type is forced to Tutotial, so the switch below always takes the
                    // Tutotial case and the answer handlers treat this exam like a Unit exam.
                    result.Data.Type = ExamTypes.Tutotial;
                    switch (result.Data.Type)
                    {
                        case ExamTypes.Placement:
                            {
                                txtInsExam.Text = "This placement test measures your understanding of daily conversation in English. You will have 30 seconds to answer each question. If you fail to answer a question within 30 seconds, you will be moved on to the next question. ";
                                ExamPlayer.Source = new Uri(BaseUri, "/Assets/U13.mp3");
                                break;
                            }
                        case ExamTypes.Mastery:
                            txtInsExam.Text = "The Mastery Test measures your understanding and mastery of this level. You will have 30 seconds to answer each question. You will be moved on to the next question regardless of if you answered the question or not.";
                            ExamPlayer.Source = new Uri(BaseUri, "/Assets/U14.mp3");
                            break;
                        case ExamTypes.Unit:
                            txtInsExam.Text = "The Unit Test measures your understanding and mastery of this unit. You will have 30 seconds to answer each question. If you get the question wrong, you will be given the opportunity to try again. Then, the correct answer will be shown.";
                            ExamPlayer.Source = new Uri(BaseUri, "/Assets/U15.mp3");
                            break;
                        case ExamTypes.Tutotial:
                            txtInsExam.Text = "The Unit Test measures your understanding and mastery of this unit. You will have 30 seconds to answer each question. If you get the question wrong, you will be given the opportunity to try again. Then, the correct answer will be shown.";
                            ExamPlayer.Source = new Uri(BaseUri, "/Assets/U15.mp3");
                            break;
                    }

                    // For this exam, the end of the intro enables Start directly, without checking
                    // isLoadComplete.
                    ExamPlayer.MediaEnded += (sender, e) =>
                    {
                        if (IsLeaving)
                        {
                            return;
                        }
                        StartButton.IsEnabled = true;
                    };
                    ExamPlayer.Play();
                    TimerProgressBar.Maximum = answerTime.TotalMilliseconds;
                    TimerProgressBar.Minimum = 0;
                    TimerProgressBar.Value = TimerProgressBar.Maximum;

                    // Groups questions by type: Reform first, then Cloze, PictureCloze, Choices,
                    // PictureChoices, and all other types last. OrderByDescending on a bool puts
                    // true first, and LINQ ordering is stable, so each group keeps its stored
                    // order.
                    questionList = ViewModel.Exam.Questions.OrderByDescending(q => q.Type == QuestionTypes.Reform)
                                                            .ThenByDescending(q => q.Type == QuestionTypes.Cloze)
                                                            .ThenByDescending(q => q.Type == QuestionTypes.PictureCloze)
                                                            .ThenByDescending(q => q.Type == QuestionTypes.Choices)
                                                            .ThenByDescending(q => q.Type == QuestionTypes.PictureChoices)
                                                            .ToList();
                }
            }

            // Runs when result audio (right, try again, or wrong) ends and decides what comes
            // next. It is attached even when no exam was loaded.
            Resultlayer.MediaEnded += (sender, ee) =>
            {
                if (IsLeaving)
                {
                    return;
                }
                // A right answer settles the question: attempts go back to 0, and after 2 seconds
                // the next question's guide clip plays.
                if (isAnswerRight)
                {
                    answerCount = 0;
                    Task.Delay(2000).ContinueWith(async t => await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        resetQuestionControl();
                        playGuidedAudio();
                    }));
                }
                else
                {
                    // First wrong try: playWrongAudio did not advance questionIndex, so the same
                    // question's guide clip plays again after 2 seconds, and answerCount rises to
                    // 2.
                    if (answerCount < 2)
                    {
                        Task.Delay(2000).ContinueWith(async t => await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                        {
                            resetQuestionControl();
                            playGuidedAudio();
                        }));
                    }
                    else
                    {
                        // Second wrong try: the current control shows its correct answer if it set
                        // ShowCorrectAnswer. Non-speech questions move on after 2 seconds; speech
                        // questions wait for the control's OnFinishedPlayCorrectAnswer, which
                        // starts the next one.
                        answerCount = 0;
                        ShowCorrectAnswer?.Invoke();
                        if (!isInteractiveQuestion)
                        {
                            Task.Delay(2000).ContinueWith(async t => await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                            {
                                resetQuestionControl();
                                playGuidedAudio();
                            }));
                        }
                        else
                        {
                            isInteractiveQuestion = false;
                        }
                    }
                }
            };
        }
        /// <summary>
        /// Stops everything that could drive the exam forward. It sets IsLeaving, stops the timer,
        /// detaches the main page events, has each speech control leave its question, and stops any
        /// playing audio. It can run more than once, for example from a window event and again on
        /// navigating away.
        /// </summary>
        private void leaveExam()
        {
            IsLeaving = true;
            if (timer != null && timer.IsEnabled)
            {
                timer.Stop();
            }

            MainPage.EnterBackground -= enterBackground;
            MainPage.EnterForground -= enterForeground;
            MainPage.WindowResize -= windowResize;
            MainPage.WindowLosesFocus -= windowLosesFocus;
            SRAnswerControl.LeaveQuestion();
            SRChoiceControl.LeaveQuestion();
            SRClozeControl.LeaveQuestion();
            SRIControl.LeaveQuestion();
            SRReadingControl.LeaveQuestion();

            if (Resultlayer.CurrentState == Windows.UI.Xaml.Media.MediaElementState.Playing)
            {
                Resultlayer.Stop();
            }
            if (BeepPlayer.CurrentState == Windows.UI.Xaml.Media.MediaElementState.Playing)
            {
                BeepPlayer.Stop();
            }
            if (ExamPlayer.CurrentState == Windows.UI.Xaml.Media.MediaElementState.Playing)
            {
                ExamPlayer.Stop();
            }
            if (GuidePlayer.CurrentState == Windows.UI.Xaml.Media.MediaElementState.Playing)
            {
                GuidePlayer.Stop();
            }
        }

        /// <summary>
        /// Start does anything only when MainPage.OnAudioErrorDialogAsync returns true. It then
        /// hides the intro panel, stops the intro clip, plays the first guide clip and marks the
        /// start of the test time.
        /// </summary>
        private async void StartButton_Click(object sender, RoutedEventArgs e)
        {
            if (await MainPage.OnAudioErrorDialogAsync())
            {
                ExamStack.Visibility = Visibility.Collapsed;
                App.LastestExamId = testViewModel.ExamId;
                ExamPlayer.Stop();
                playGuidedAudio();
                startTestTime = DateTime.Now;
            }
        }
        /// <summary>
        /// Returns answerCount; the timeout and incorrect handlers read it to choose between the
        /// wrong mark and the answer.
        /// </summary>
        private int getAnswerCount()
        {
            return answerCount;
        }
        /// <summary>
        /// Attaches handlers to each question control, and every control follows the same pattern.
        /// A start event begins the countdown and indicator animation and sets ShowCorrectAnswer
        /// and TimeOutError for that control. A selection event stops the countdown. Correct and
        /// incorrect events show marks in Unit and Tutorial exams, then call playCorrectAudio or
        /// playWrongAudio.
        /// </summary>
        private void setQuestionEvents()
        {
            ChoiceControl.OnStartAnswering += () =>
            {
                // dispatcherTimer_Tick measures from startTime, so the 1 ms interval sets only how
                // often the bar and text refresh, not how long the answer time lasts.
                startTime = DateTime.Now;
                timer = new DispatcherTimer();
                timer.Tick += dispatcherTimer_Tick;
                timer.Interval = new TimeSpan(0, 0, 0, 0, 1);
                timer.Start();
                // The mouse animations mark a question answered by clicking; speech controls use
                // the mic animations instead.
                MouseIndicator.Begin();
                MouseTxtIndicator.Begin();
                // Clearing both delegates drops handlers left over from the previous question.
                // Choice questions set no ShowCorrectAnswer, so the result-audio end handler skips
                // that call for them.
                if (ShowCorrectAnswer != null)
                {
                    ShowCorrectAnswer = null;
                }
                if (TimeOutError != null)
                {
                    TimeOutError = null;
                }
                // On timeout in Unit and Tutorial exams, the first try shows the wrong mark and
                // the second shows the answer. The tick handler calls playWrongAudio just before
                // this, and that call does not change answerCount.
                TimeOutError += delegate ()
                {
                    if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                    {
                        if (getAnswerCount() < 2)
                        {
                            ChoiceControl.DisplayWrong();
                        }
                        else
                        {
                            ChoiceControl.DisplayAnswer();
                        }
                    }
                };
            };
            // Picking an option freezes the countdown; the right or wrong verdict comes from
            // OnCorrect or OnInCorrect.
            ChoiceControl.OnAnswerSelected += delegate (Guid questionId, Guid answerId)
            {
                timer.Stop();
                MouseIndicator.Stop();
                MouseTxtIndicator.Stop();
            };
            // Unit and Tutorial exams show the answer on screen; every exam type then records the
            // right answer through playCorrectAudio.
            ChoiceControl.OnCorrect += delegate (Guid questionId, Guid answerId)
            {
                if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                {
                    ChoiceControl.DisplayAnswer();
                }
                playCorrectAudio();
            };
            // answerCount is 1 on the first try, which shows the wrong mark, and 2 on the retry,
            // which shows the answer. This matches playWrongAudio, which records the result only
            // on the second try.
            ChoiceControl.OnInCorrect += delegate (Guid questionId, Guid answerId)
            {
                if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                {
                    if (answerCount < 2)
                    {
                        ChoiceControl.DisplayWrong();
                    }
                    else
                    {
                        ChoiceControl.DisplayAnswer();
                    }
                }
                playWrongAudio();
            };

            // Same wiring as the choice control, for picture choices; ShowCorrectAnswer again
            // stays null.
            PicChoiceControl.OnStartAnswering += () =>
            {
                startTime = DateTime.Now;
                timer = new DispatcherTimer();
                timer.Tick += dispatcherTimer_Tick;
                timer.Interval = new TimeSpan(0, 0, 0, 0, 1);
                timer.Start();
                MouseIndicator.Begin();
                MouseTxtIndicator.Begin();
                if (ShowCorrectAnswer != null)
                {
                    ShowCorrectAnswer = null;
                }
                if (TimeOutError != null)
                {
                    TimeOutError = null;
                }
                TimeOutError += delegate ()
                {
                    if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                    {
                        if (getAnswerCount() < 2)
                        {
                            PicChoiceControl.DisplayWrong();
                        }
                        else
                        {
                            PicChoiceControl.DisplayAnswer();
                        }
                    }
                };
            };
            PicChoiceControl.OnAnswerSelected += delegate (Guid questionId, Guid answerId)
            {
                timer.Stop();
                MouseIndicator.Stop();
                MouseTxtIndicator.Stop();
            };
            PicChoiceControl.OnCorrect += delegate (Guid questionId, Guid answerId)
            {
                if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                {
                    PicChoiceControl.DisplayAnswer();
                }
                playCorrectAudio();
            };
            PicChoiceControl.OnInCorrect += delegate (Guid questionId, Guid answerId)
            {
                if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                {
                    if (getAnswerCount() < 2)
                    {
                        PicChoiceControl.DisplayWrong();
                    }
                    else
                    {
                        PicChoiceControl.DisplayAnswer();
                    }
                }
                playWrongAudio();
            };

            // Reform also stops the timer and indicators in its correct and incorrect events, and
            // it hands its own ShowCorrectAnswer to the page.
            ReformControl.OnStartAnswering += () =>
            {
                startTime = DateTime.Now;
                timer = new DispatcherTimer();
                timer.Tick += dispatcherTimer_Tick;
                timer.Interval = new TimeSpan(0, 0, 0, 0, 1);
                timer.Start();
                MouseIndicator.Begin();
                MouseTxtIndicator.Begin();
                if (ShowCorrectAnswer != null)
                {
                    ShowCorrectAnswer = null;
                }
                // Stored so the result-audio end handler can call it after the last wrong try.
                ShowCorrectAnswer = ReformControl.ShowCorrectAnswer;
                if (TimeOutError != null)
                {
                    TimeOutError = null;
                }
                TimeOutError += delegate ()
                {
                    if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                    {
                        if (getAnswerCount() < 2)
                        {
                            ReformControl.DisplayWrong();
                        }
                        else
                        {
                            ReformControl.DisplayCorrect();
                        }
                    }
                };

            };
            // In Unit and Tutorial exams the correct form is shown as soon as an answer is
            // submitted, before the verdict arrives.
            ReformControl.OnAnswerSelected += delegate (Guid questionId, Guid answerId)
            {
                timer.Stop();
                if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                {
                    ReformControl.DisplayCorrect();
                }
                MouseIndicator.Stop();
                MouseTxtIndicator.Stop();
            };
            ReformControl.OnCorrect += delegate (Guid questionId, Guid answerId)
            {
                timer.Stop();
                if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                {
                    ReformControl.DisplayCorrect();
                }
                MouseIndicator.Stop();
                MouseTxtIndicator.Stop();
                playCorrectAudio();
            };
            ReformControl.OnInCorrect += delegate (Guid questionId, Guid answerId)
            {
                timer.Stop();
                if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                {
                    if (getAnswerCount() < 2)
                    {
                        ReformControl.DisplayWrong();
                    }
                    else
                    {
                        ReformControl.DisplayCorrect();
                    }
                }
                MouseIndicator.Stop();
                MouseTxtIndicator.Stop();
                playWrongAudio();
            };

            // Cloze follows the Reform pattern, except that its OnCorrect carries only the
            // question id and does not touch the timer or indicators.
            ClozeControl.OnStartAnswering += () =>
            {
                startTime = DateTime.Now;
                timer = new DispatcherTimer();
                timer.Tick += dispatcherTimer_Tick;
                timer.Interval = new TimeSpan(0, 0, 0, 0, 1);
                timer.Start();
                MouseIndicator.Begin();
                MouseTxtIndicator.Begin();
                if (ShowCorrectAnswer != null)
                {
                    ShowCorrectAnswer = null;
                }
                ShowCorrectAnswer = ClozeControl.ShowCorrectAnswer;
                if (TimeOutError != null)
                {
                    TimeOutError = null;
                }
                TimeOutError += delegate ()
                {
                    if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                    {
                        if (getAnswerCount() < 2)
                        {
                            ClozeControl.DisplayWrong();
                        }
                        else
                        {
                            ClozeControl.DisplayCorrect();
                        }
                    }
                };
            };
            ClozeControl.OnAnswerSelected += delegate (Guid questionId, Guid answerId)
            {
                timer.Stop();
                if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                {
                    ClozeControl.DisplayCorrect();
                }
                MouseIndicator.Stop();
                MouseTxtIndicator.Stop();
            };
            ClozeControl.OnCorrect += delegate (Guid questionId)
            {
                playCorrectAudio();
            };
            ClozeControl.OnInCorrect += delegate (Guid questionId, Guid answerId)
            {
                if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                {
                    if (getAnswerCount() < 2)
                    {
                        ClozeControl.DisplayWrong();
                    }
                    else
                    {
                        ClozeControl.DisplayCorrect();
                    }
                }
                MouseIndicator.Stop();
                MouseTxtIndicator.Stop();
                playWrongAudio();
            };

            // Picture cloze mirrors cloze; its incorrect handler plays the wrong audio before
            // stopping the indicators.
            PicClozeControl.OnStartAnswering += () =>
            {
                startTime = DateTime.Now;
                timer = new DispatcherTimer();
                timer.Tick += dispatcherTimer_Tick;
                timer.Interval = new TimeSpan(0, 0, 0, 0, 1);
                timer.Start();
                MouseIndicator.Begin();
                MouseTxtIndicator.Begin();
                if (ShowCorrectAnswer != null)
                {
                    ShowCorrectAnswer = null;
                }
                ShowCorrectAnswer = PicClozeControl.ShowCorrectAnswer;
                if (TimeOutError != null)
                {
                    TimeOutError = null;
                }
                TimeOutError += delegate ()
                {
                    if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                    {
                        if (getAnswerCount() < 2)
                        {
                            PicClozeControl.DisplayWrong();
                        }
                        else
                        {
                            PicClozeControl.DisplayCorrect();
                        }
                    }
                };
            };
            PicClozeControl.OnAnswerSelected += delegate (Guid questionId, Guid answerId)
            {
                timer.Stop();
                if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                {
                    PicClozeControl.DisplayCorrect();
                }
                MouseIndicator.Stop();
                MouseTxtIndicator.Stop();
            };
            PicClozeControl.OnCorrect += delegate (Guid questionId)
            {
                playCorrectAudio();
            };
            PicClozeControl.OnInCorrect += delegate (Guid questionId, Guid answerId)
            {
                if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                {
                    if (getAnswerCount() < 2)
                    {
                        PicClozeControl.DisplayWrong();
                    }
                    else
                    {
                        PicClozeControl.DisplayCorrect();
                    }
                }
                playWrongAudio();
                MouseIndicator.Stop();
                MouseTxtIndicator.Stop();
            };

            // Speech controls run the mic animations, and the countdown starts when the control
            // raises its start event.
            SRClozeControl.OnStartAnswering += () =>
            {
                startTime = DateTime.Now;
                timer = new DispatcherTimer();
                timer.Tick += dispatcherTimer_Tick;
                timer.Interval = new TimeSpan(0, 0, 0, 0, 1);
                timer.Start();
                MicIndicator.Begin();
                MicTxtIndicator.Begin();
                if (ShowCorrectAnswer != null)
                {
                    ShowCorrectAnswer = null;
                }
                ShowCorrectAnswer = SRClozeControl.ShowCorrectAnswer;
                if (TimeOutError != null)
                {
                    TimeOutError = null;
                }
                TimeOutError += delegate ()
                {
                    if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                    {
                        if (getAnswerCount() < 2)
                        {
                            SRClozeControl.DisplayWrong();
                        }
                        else
                        {
                            SRClozeControl.DisplayCorrect();
                        }
                    }
                };
            };
            SRClozeControl.OnAnswerSelected += delegate (Guid questionId, Guid answerId)
            {
                timer.Stop();
                if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                {
                    SRClozeControl.DisplayCorrect();
                }
                MicIndicator.Stop();
                MicTxtIndicator.Stop();
            };
            // For SRCloze the on-screen mark for Unit and Tutorial exams comes with OnAnswerSelected;
            // the right answer is recorded and the exam moves on in every exam type.
            SRClozeControl.OnCorrect += delegate (Guid questionId, Guid answerId)
            {
                timer.Stop();
                playCorrectAudio();
            };
            SRClozeControl.OnInCorrect += delegate (Guid questionId, Guid answerId)
            {
                timer.Stop();
                playWrongAudio();
            };
            // After a speech control finishes playing the correct answer, the next question's
            // guide clip starts 4.5 seconds later. This is how an interactive question moves on
            // after its last wrong try.
            SRClozeControl.OnFinishedPlayCorrectAnswer += delegate ()
            {
                Task.Delay(4500).ContinueWith(async t => await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    resetQuestionControl();
                    playGuidedAudio();
                }));
            };


            // For speech choices, the countdown begins on OnSrStart, raised by the control, rather
            // than on OnStartAnswering.
            SRChoiceControl.OnAnswerSelected += delegate (Guid questuibID, Guid answerID)
            {
                timer.Stop();
            };
            SRChoiceControl.OnSrStart += delegate ()
            {
                startTime = DateTime.Now;
                timer = new DispatcherTimer();
                timer.Tick += dispatcherTimer_Tick;
                timer.Interval = new TimeSpan(0, 0, 0, 0, 1);
                timer.Start();
                MicIndicator.Begin();
                MicTxtIndicator.Begin();
                if (ShowCorrectAnswer != null)
                {
                    ShowCorrectAnswer = null;
                }
                ShowCorrectAnswer = SRChoiceControl.ShowCorrectAnswer;
                if (TimeOutError != null)
                {
                    TimeOutError = null;
                }
                TimeOutError += delegate ()
                {
                    if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                    {
                        if (getAnswerCount() < 2)
                        {
                            SRChoiceControl.DisplayWrong();
                        }
                        else
                        {
                            SRChoiceControl.DisplayCorrect();
                        }
                    }
                };
            };
            // When recognition stops, the mic icon and text return to black and their animations
            // stop; this handler leaves the countdown alone.
            SRChoiceControl.OnSrStop += delegate ()
            {
                MicSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                MicIndicator.Stop();
                txtMicIcon.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                MicTxtIndicator.Stop();
            };
            SRChoiceControl.OnCorrect += delegate (Guid questuibID, Guid answerID)
            {
                if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                {
                    SRChoiceControl.DisplayCorrect();
                }
                playCorrectAudio();
            };
            SRChoiceControl.OnInCorrect += delegate (Guid questuibID, Guid answerID)
            {
                if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                {
                    if (getAnswerCount() < 2)
                    {
                        SRChoiceControl.DisplayWrong();
                    }
                    else
                    {
                        SRChoiceControl.DisplayCorrect();
                    }
                }
                playWrongAudio();
            };
            // The choice variant waits 4.5 seconds, the same as speech cloze; the answering,
            // reading and interactive variants wait 2 seconds.
            SRChoiceControl.OnFinishedPlayCorrectAnswer += delegate ()
            {
                Task.Delay(4500).ContinueWith(async t => await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    resetQuestionControl();
                    playGuidedAudio();
                }));
            };

            // Speech answering follows the speech-choice wiring.
            SRAnswerControl.OnAnswerSelected += delegate (Guid questuibID, Guid answerID)
            {
                timer.Stop();
            };
            SRAnswerControl.OnSrStart += delegate ()
            {
                startTime = DateTime.Now;
                timer = new DispatcherTimer();
                timer.Tick += dispatcherTimer_Tick;
                timer.Interval = new TimeSpan(0, 0, 0, 0, 1);
                timer.Start();
                MicIndicator.Begin();
                MicTxtIndicator.Begin();
                if (ShowCorrectAnswer != null)
                {
                    ShowCorrectAnswer = null;
                }
                ShowCorrectAnswer = SRAnswerControl.ShowCorrectAnswer;
                if (TimeOutError != null)
                {
                    TimeOutError = null;
                }
                TimeOutError += delegate ()
                {
                    if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                    {
                        if (getAnswerCount() < 2)
                        {
                            SRAnswerControl.DisplayWrong();
                        }
                        else
                        {
                            SRAnswerControl.DisplayCorrect();
                        }
                    }
                };
            };
            SRAnswerControl.OnSrStop += delegate ()
            {
                MicSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                MicIndicator.Stop();
                txtMicIcon.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                MicTxtIndicator.Stop();
            };
            SRAnswerControl.OnCorrect += delegate (Guid questuibID, Guid answerID)
            {
                if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                {
                    SRAnswerControl.DisplayCorrect();
                }
                playCorrectAudio();
            };
            SRAnswerControl.OnInCorrect += delegate (Guid questuibID, Guid answerID)
            {
                if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                {
                    if (answerCount < 2)
                    {
                        SRAnswerControl.DisplayWrong();
                    }
                    else
                    {
                        SRAnswerControl.DisplayCorrect();
                    }
                }
                playWrongAudio();
            };
            SRAnswerControl.OnFinishedPlayCorrectAnswer += delegate ()
            {
                Task.Delay(2000).ContinueWith(async t => await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    resetQuestionControl();
                    playGuidedAudio();
                }));
            };

            // Reading-sentence wiring matches speech answering, including the 2-second wait after
            // the correct answer is played.
            SRReadingControl.OnAnswerSelected += delegate (Guid questuibID, Guid answerID)
            {
                timer.Stop();
            };
            SRReadingControl.OnSrStart += delegate ()
            {
                startTime = DateTime.Now;
                timer = new DispatcherTimer();
                timer.Tick += dispatcherTimer_Tick;
                timer.Interval = new TimeSpan(0, 0, 0, 0, 1);
                timer.Start();
                MicIndicator.Begin();
                MicTxtIndicator.Begin();
                if (ShowCorrectAnswer != null)
                {
                    ShowCorrectAnswer = null;
                }
                ShowCorrectAnswer = SRReadingControl.ShowCorrectAnswer;
                if (TimeOutError != null)
                {
                    TimeOutError = null;
                }
                TimeOutError += delegate ()
                {
                    if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                    {
                        if (getAnswerCount() < 2)
                        {
                            SRReadingControl.DisplayWrong();
                        }
                        else
                        {
                            SRReadingControl.DisplayCorrect();
                        }
                    }
                };
            };
            SRReadingControl.OnSrStop += delegate ()
            {
                MicSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                MicIndicator.Stop();
                txtMicIcon.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                MicTxtIndicator.Stop();
            };
            SRReadingControl.OnCorrect += delegate (Guid questuibID, Guid answerID)
            {
                if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                {
                    SRReadingControl.DisplayCorrect();
                }
                playCorrectAudio();
            };
            SRReadingControl.OnInCorrect += delegate (Guid questuibID, Guid answerID)
            {
                if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                {
                    if (answerCount < 2)
                    {
                        SRReadingControl.DisplayWrong();
                    }
                    else
                    {
                        SRReadingControl.DisplayCorrect();
                    }
                }
                playWrongAudio();
            };
            SRReadingControl.OnFinishedPlayCorrectAnswer += delegate ()
            {
                Task.Delay(2000).ContinueWith(async t => await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    resetQuestionControl();
                    playGuidedAudio();
                }));
            };

            // Interactive-answer wiring; unlike the other speech controls, its correct and
            // incorrect events also stop the timer.
            SRIControl.OnAnswerSelected += delegate (Guid questionId, Guid answerId)
            {
                timer.Stop();
            };
            SRIControl.OnSrStart += delegate ()
            {
                startTime = DateTime.Now;
                timer = new DispatcherTimer();
                timer.Tick += dispatcherTimer_Tick;
                timer.Interval = new TimeSpan(0, 0, 0, 0, 1);
                timer.Start();
                MicIndicator.Begin();
                MicTxtIndicator.Begin();
                if (ShowCorrectAnswer != null)
                {
                    ShowCorrectAnswer = null;
                }
                ShowCorrectAnswer = SRIControl.ShowCorrectAnswer;
                if (TimeOutError != null)
                {
                    TimeOutError = null;
                }
                TimeOutError += delegate ()
                {
                    if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                    {
                        if (getAnswerCount() < 2)
                        {
                            SRIControl.DisplayWrong();
                        }
                        else
                        {
                            SRIControl.DisplayCorrect();
                        }
                    }
                };
            };
            SRIControl.OnSrStop += delegate ()
            {
                MicSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                MicIndicator.Stop();
                txtMicIcon.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                MicTxtIndicator.Stop();
            };
            SRIControl.OnCorrect += delegate (Guid questionId, Guid answerId)
            {
                timer.Stop();
                if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                {
                    SRIControl.DisplayCorrect();
                }
                playCorrectAudio();
            };
            SRIControl.OnInCorrect += delegate (Guid questionId, Guid answerId)
            {
                timer.Stop();
                if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
                {
                    if (getAnswerCount() < 2)
                    {
                        SRIControl.DisplayWrong();
                    }
                    else
                    {
                        SRIControl.DisplayCorrect();
                    }
                }
                playWrongAudio();
            };
            SRIControl.OnFinishedPlayCorrectAnswer += delegate ()
            {
                Task.Delay(2000).ContinueWith(async t => await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    resetQuestionControl();
                    playGuidedAudio();
                }));
            };
        }
        /// <summary>
        /// Starts the next attempt. It clears the right flag, counts an attempt, and either ends
        /// the exam or plays the guide clip for the question type; the guide player's end event
        /// then calls StartQuestion.
        /// </summary>
        private void playGuidedAudio()
        {
            isAnswerRight = false;
            answerCount++;
            txtExamTitle.Text = "Question" + (questionIndex + 1); //題號
            // Past the last question, non-placement exams go to TestResult with the record and the
            // time since Start, and placement goes to ExamResult with userLevel.
            if (questionIndex >= questionList.Count)
            {
                if (ViewModel.Exam.Type != ExamTypes.Placement)
                {
                    testViewModel.TestTime = DateTime.Now.Subtract(startTestTime);
                    Frame.Navigate(typeof(TestResult), testViewModel);
                }
                else
                {
                    Frame.Navigate(typeof(ExamResult), userLevel);
                }
            }
            else
            {
                // Speech-recognition question types set needBeeper; all other types clear it.
                switch (questionList[questionIndex].Type)
                {
                    case QuestionTypes.SpeechRecognitionAnswering:
                    case QuestionTypes.SpeechRecognitionChoices:
                    case QuestionTypes.SpeechRecognitionCloze:
                    case QuestionTypes.SpeechRecognitionInteractiveAnswer:
                    case QuestionTypes.SpeechRecognitionReadingSentence:
                        {
                            needBeeper = true;
                            break;
                        }
                    default:
                        {
                            needBeeper = false;
                            break;
                        }
                }
                AudioManager.PlayGuidedAudio(questionList[questionIndex].Type, GuidePlayer, BaseUri);
                GuideIndicator.Begin();
                GuideTxtIndicator.Begin();
            }
        }
        /// <summary>
        /// Records the current question as right and advances questionIndex before any audio plays,
        /// so the next playGuidedAudio asks the following question.
        /// </summary>
        private void playCorrectAudio()
        {
            testViewModel.TestQuestions.Add(questionList[questionIndex],true);
            questionIndex++;
            isAnswerRight = true;
            // Unit and Tutorial exams play the right-answer clip and leave the next step to the
            // result-audio end handler. Other types add to placementRight, let checkQuestionLevel
            // adjust a placement exam, and move on after 2 seconds without result audio.
            if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
            {
                Resultlayer.Source = new Uri(BaseUri, "/Assets/U09.mp3");
                Resultlayer.Play();
            }
            else
            {
                placementRight++;
                checkQuestionLevel();
                Task.Delay(2000).ContinueWith(async t => await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    resetQuestionControl();
                    playGuidedAudio();
                }));
            }
        }
        /// <summary>
        /// Plays the feedback for a wrong answer or a timeout. In Unit and Tutorial exams, the
        /// first try (answerCount 1) plays the try-again clip and records nothing. The second try
        /// records the question as wrong, advances questionIndex and plays the wrong-answer clip.
        /// For example, wrong, retry, wrong again leaves one false entry for that question.
        /// </summary>
        private void playWrongAudio()
        {
            if (ViewModel.Exam.Type == ExamTypes.Unit || ViewModel.Exam.Type == ExamTypes.Tutotial)
            {
                if (answerCount < 2)
                {
                    Resultlayer.Source = new Uri(BaseUri, "/Assets/U19.mp3");
                }
                else
                {
                    // the only result generated by wrong answer
                    testViewModel.TestQuestions.Add(questionList[questionIndex],false);
                    questionIndex++;
                    Resultlayer.Source = new Uri(BaseUri, "/Assets/U11.mp3");
                }
                Resultlayer.Play();
            }
            else
            {
                // Other types record the wrong answer on the first try and move on after 2
                // seconds; checkQuestionLevel runs before the index moves.
                testViewModel.TestQuestions.Add(questionList[questionIndex],false);
                checkQuestionLevel();
                questionIndex++;
                Task.Delay(2000).ContinueWith(async t => await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    resetQuestionControl();
                    playGuidedAudio();
                }));
            }
        }

        /// <summary>
        /// Evaluates a placement level after its fifth answer (placementAnswerCount 4) and after
        /// its tenth (9), then counts the answer. With r right out of 5: 4 or 5 right (r/5 &gt;=
        /// 0.8) gives level + 0.7 and moves up; 3 right gives level + 0.3; 0 to 2 right gives the
        /// level itself. For other exam types it does nothing.
        /// </summary>
        private void checkQuestionLevel()
        {
            if (ViewModel.Exam.Type == ExamTypes.Placement)
            {
                if (placementAnswerCount == 4)
                {
                    // Exactly 3 right of 5 lands here. So does 0 right, but the check below then
                    // resets userLevel to currentLevel.
                    if (placementRight == 0 || placementRight / 5.0 >= 0.6 && placementRight / 5.0 < 0.8)
                    {
                        userLevel = currentLevel + 0.3;
                    }
                    // Fewer than 3 right of 5 fixes the result at the current level, as the check
                    // at 9 does for fewer than 60%. Above level 1 the right and wrong counts are
                    // cleared but placementAnswerCount is not, so answering goes on to the check
                    // at 9.
                    if (placementRight / 5.0 < 0.6)
                    {
                        if (currentLevel != 1)
                        {
                            placementRight = 0;
                            placementWrong = 0;
                            userLevel = currentLevel;
                        }
                        else
                        {
                            userLevel = currentLevel;
                        }
                    }
                    // For example, at level 1 with 4 right, 4/5 = 0.8 gives userLevel 1.7. The
                    // counts are cleared, the level moves to 2, and up to five random level-2
                    // questions not already in questionList are appended. placementAnswerCount
                    // becomes -1, so the increment at the end leaves it at 0 for the new level.
                    if (placementRight / 5.0 >= 0.8)
                    {
                        userLevel = currentLevel + 0.7;
                        if (currentLevel < 6)
                        {
                            placementRight = 0;
                            placementWrong = 0;
                            placementAnswerCount = -1;
                            currentLevel++;
                            questionList.AddRange(ViewModel.Exam.Questions.Where(q => q.QLevel == currentLevel && !questionList.Contains(q)).OrderBy(q => Guid.NewGuid()).Take(5).ToList());
                        }
                        else
                        {
                            // At level 6 there is no higher level. The list is emptied, so the
                            // next playGuidedAudio finds questionIndex past the end and opens
                            // ExamResult, here with userLevel 6.7. The return skips the count
                            // increment.
                            questionList = new List<Question>();
                            return;
                        }
                    }
                }
                // The tenth answer at a level uses the same bands out of 10: 8 or more right moves
                // up, 6 or 7 gives level + 0.3, and fewer gives the level itself.
                if (placementAnswerCount == 9)
                {
                    if (placementRight / 10.0 >= 0.6 && placementRight / 10.0 < 0.8)
                    {
                        userLevel = currentLevel + 0.3;
                    }
                    if (placementRight / 10.0 < 0.6)
                    {
                        userLevel = currentLevel;
                    }
                    if (placementRight / 10.0 >= 0.8)
                    {
                        userLevel = currentLevel + 0.7;
                        if (currentLevel < 6)
                        {
                            placementRight = 0;
                            placementWrong = 0;
                            placementAnswerCount = -1;
                            currentLevel++;
                            // Here the added questions are ordered by QLevel, which they all
                            // share, so they keep their stored order instead of being shuffled. At
                            // level 6 nothing is added.
                            questionList.AddRange(ViewModel.Exam.Questions.Where(q => q.QLevel == currentLevel && !questionList.Contains(q)).OrderBy(q => q.QLevel).Take(5).ToList());
                        }
                    }
                }
                placementAnswerCount++;
            }
        }

        /// <summary>
        /// Shows the current question and is called when the guide clip, or the beep player, ends.
        /// It stops a leftover timer and ends the exam when no question is left. Otherwise it hides
        /// every control, then shows and starts the one for the question type.
        /// </summary>
        private void StartQuestion()  //開始考試
        {
            // Cleared for each question; only the speech-recognition cases below set it.
            isInteractiveQuestion = false;
            // Stops a countdown still running from the previous question.
            if (timer != null && timer.IsEnabled)
            {
                timer.Stop();
            }
            txtExamTitle.Text = "Question" + (questionIndex + 1); //題號
            if (questionIndex >= questionList.Count)
            {
                //if it is the last question, stop this countdown
                if (timer != null)
                {
                    timer.Stop();
                }
                if (ViewModel.Exam.Type != ExamTypes.Placement)
                {
                    testViewModel.TestTime = DateTime.Now.Subtract(startTestTime);
                    Frame.Navigate(typeof(TestResult), testViewModel);
                }
                else
                {
                    // Placement results also record the exam id in App.CurrentExamID before
                    // ExamResult opens.
                    App.CurrentExamID = ViewModel.Exam.Id;
                    Frame.Navigate(typeof(ExamResult), userLevel);
                }
            }
            else
            {
                txtQuestionNo.Text = questionList[questionIndex].QuestionNo;
                txtQuestionNo.Visibility = Visibility.Visible;
                //清空緩衝區，將所有題型控制視窗藏起來
                resetQuestionControl();
                //根據題型開啟適當的題型控制視窗
                switch (questionList[questionIndex].Type)
                {
                    // A type without a case below leaves every control hidden. The choice control
                    // takes its question through QuestionContext; the other controls use
                    // QuestionSource.
                    case QuestionTypes.Choices:
                        {
                            ChoiceControl.QuestionContext = questionList[questionIndex];
                            ChoiceControl.Visibility = Visibility.Visible;
                            ChoiceControl.StartAnswer();
                            break;
                        }

                    case QuestionTypes.Cloze:
                        {
                            ClozeControl.QuestionSource = questionList[questionIndex];
                            ClozeControl.Visibility = Visibility.Visible;
                            ClozeControl.StartAnswer();
                            break;
                        }

                    case QuestionTypes.PictureCloze:
                        {
                            PicClozeControl.QuestionSource = questionList[questionIndex];
                            PicClozeControl.Visibility = Visibility.Visible;
                            PicClozeControl.StartAnswer();
                            break;
                        }

                    case QuestionTypes.SpeechRecognitionCloze:
                        {
                            isInteractiveQuestion = true;
                            SRClozeControl.QuestionSource = questionList[questionIndex];
                            SRClozeControl.Visibility = Visibility.Visible;
                            SRClozeControl.StartAnswer();
                            break;
                        }

                    case QuestionTypes.Reform:
                        {
                            ReformControl.QuestionSource = questionList[questionIndex];
                            ReformControl.Visibility = Visibility.Visible;
                            ReformControl.StartAnswer();
                            break;
                        }

                    case QuestionTypes.SpeechRecognitionAnswering:
                        {
                            isInteractiveQuestion = true;
                            SRAnswerControl.QuestionSource = questionList[questionIndex];
                            SRAnswerControl.Visibility = Visibility.Visible;
                            SRAnswerControl.StartAnswer();
                            break;
                        }

                    case QuestionTypes.SpeechRecognitionInteractiveAnswer:
                        {
                            isInteractiveQuestion = true;
                            SRIControl.QuestionSource = questionList[questionIndex];
                            SRIControl.Visibility = Visibility.Visible;
                            SRIControl.StartAnswer();
                            break;
                        }

                    case QuestionTypes.SpeechRecognitionChoices:
                        {
                            isInteractiveQuestion = true;
                            SRChoiceControl.QuestionSource = questionList[questionIndex];
                            SRChoiceControl.Visibility = Visibility.Visible;
                            SRChoiceControl.StartAnswer();

                            break;
                        }

                    case QuestionTypes.SpeechRecognitionReadingSentence:
                        {
                            isInteractiveQuestion = true;
                            SRReadingControl.QuestionSource = questionList[questionIndex];
                            SRReadingControl.Visibility = Visibility.Visible;
                            SRReadingControl.StartAnswer();

                            break;
                        }

                    case QuestionTypes.PictureChoices:
                        {
                            PicChoiceControl.QuestionSource = questionList[questionIndex];
                            PicChoiceControl.Visibility = Visibility.Visible;
                            PicChoiceControl.StartAnswer();
                            break;
                        }

                }
            }
        }
        private void hideQuestionControls()
        {
            ChoiceControl.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Refills the timer bar, resets its text, and collapses every child of QuestionGrid, so
        /// only the control that StartQuestion shows next is visible. The text is fixed at 30
        /// seconds, matching answerTime.
        /// </summary>
        private void resetQuestionControl()
        {
            TimerProgressBar.Value = TimerProgressBar.Maximum;
            TimerTextBox.Text = "30 seconds";
            foreach (UIElement control in QuestionGrid.Children)
            {
                control.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Opens the report flyout attached to the tapped element and stops the answer countdown.
        /// </summary>
        private void ReportGrid_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            txtReportResult.Text = string.Empty;
            FlyoutBase.ShowAttachedFlyout((FrameworkElement)sender);
            if (timer != null)
            {
                timer.Stop();
            }
        }

        /// <summary>
        /// Sends the report with the user's text plus a note naming the current question's id, then
        /// clears the form. It then leaves the exam for IndexAnotherView, which runs leaveExam
        /// through OnNavigatedFrom.
        /// </summary>
        private async void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            var reportRepository = new ReportRepository();
            string msg = txtMsg.Text;
            msg += System.Environment.NewLine + "******Developer Note*******" + System.Environment.NewLine + "QuestionId: " + questionList[questionIndex].Id;
            await reportRepository.ReportIssueAsync(msg, txtSubjet.Text, "");

            txtSubjet.Text = txtMsg.Text = string.Empty;
            txtReportResult.Text = "您的意見已送出，謝謝!";
            Frame.Navigate(typeof(IndexAnotherView));
        }

        /// <summary>
        /// Recomputes the remaining time from the clock rather than counting ticks: answerTime
        /// minus the time since startTime, plus pausedTimeSpan. For example, with 30 s allowed,
        /// 12.4 s gone and no pause, 17.6 s remain, so the bar shows 17600 and the text "17
        /// Seconds", since TimeSpan.Seconds drops the fraction.
        /// </summary>
        private void dispatcherTimer_Tick(object sender, object e)
        {
            TimerProgressBar.Value = (answerTime - DateTime.Now.Subtract(startTime) + pausedTimeSpan).TotalMilliseconds;
            TimerTextBox.Text = (answerTime - DateTime.Now.Subtract(startTime) + pausedTimeSpan).Seconds + " Seconds";

            // On timeout, both indicator sets and the timer stop, and the timeout counts as a
            // wrong answer through playWrongAudio. TimeOutError then shows the marks on the
            // current control.
            if (TimerProgressBar.Value <= 0)
            {
                if (timer != null)
                {
                    MouseIndicator.Stop();
                    MouseTxtIndicator.Stop();
                    MicSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                    MicIndicator.Stop();
                    txtMicIcon.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                    MicTxtIndicator.Stop();
                    timer.Stop();
                    playWrongAudio();
                    if (TimeOutError != null)
                    {
                        TimeOutError();
                    }
                }
            }
        }
    }
}
