/*
 * Runs one spoken-answer question: it lists the question's options, plays the question video from
 * a local cache or the file host, pauses it at the question's pause time, and then listens for
 * speech whose text is matched against the options. StartAnswer resets the shared flags, wires the
 * SRHelper callbacks and starts playback. From there, Player_StatusChanged and the timer tick
 * drive the sequence: start time, pause time, recognition, end time. The flags hasAnswered,
 * isRePositioned and isPlayVideo are shared by these handlers and decide which step a state change
 * or tick belongs to. Results leave through the OnCorrect, OnInCorrect and
 * OnFinishedPlayCorrectAnswer actions, so the owner calls StartAnswer first, then
 * ShowCorrectAnswer or LeaveQuestion.
 */
using System;
using System.Linq;
using Windows.Media.SpeechRecognition;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using System.Collections.ObjectModel;
using Com.QUAVAREL.QUARONIA.Modal;

// 使用者控制項項目範本記錄在 http://go.microsoft.com/fwlink/?LinkId=234236

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public sealed partial class QuestionSRIControl : Windows.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// The dispatcher is captured here, on the thread that creates the control, because later
        /// code uses it to reach the video player and hands it to each SRHelper.
        /// </summary>
        public QuestionSRIControl()
        {
            this.InitializeComponent();

            // set the dispatcher
            dispatcher = CoreWindow.GetForCurrentThread().Dispatcher;
        }

        /// <summary>
        /// Registered under the name QuestionSource while the field hides the base
        /// DataContextProperty; the QuestionSource wrapper reads and writes through it, and the
        /// value stays null until a question is assigned.
        /// </summary>
        public static readonly new DependencyProperty DataContextProperty = DependencyProperty.Register("QuestionSource", typeof(Question), typeof(QuestionSRIControl), new PropertyMetadata(null));

        private Windows.UI.Core.CoreDispatcher dispatcher;
        /// <summary>
        /// Created anew by each StartAnswer call and disposed once a result is judged;
        /// LeaveQuestion stops it only if one exists.
        /// </summary>
        private SRHelper sr;
        private bool isAnswering = false;
        private Answer userAnswer;
        private bool IsPlayRecord = false;
        private bool isPlayVideo = false;
        /// <summary>
        /// False until recognition starts at the pause point; after that, ticks watch the end time
        /// instead of the pause time.
        /// </summary>
        bool hasAnswered = false;
        /// <summary>
        /// Set on the first Playing state so that only that one seeks to the start time; later
        /// Playing states just restart the timer.
        /// </summary>
        bool isRePositioned = false;
        DateTime startTime;
        private Windows.UI.Xaml.DispatcherTimer timer;
        private bool isLeaving = false;
        private bool isShowCorrectAnswer = false;
        /// <summary>
        /// Keeps QuestionPlayer_MediaEnded from reporting a wrong answer more than once per
        /// StartAnswer call.
        /// </summary>
        private bool hasInCorrect = false;

        public ObservableCollection<OptionViewModel> listSource { get; set; }

        public Question QuestionSource
        {
            get { return (Question)base.GetValue(DataContextProperty); }
            // Assigning a question rebuilds the option view models and rebinds the list, so the
            // value must not be null; a value written through SetValue directly, as a binding
            // does, skips this rebuild.
            set
            {
                base.SetValue(DataContextProperty, value);
                listSource = new ObservableCollection<OptionViewModel>();
                value.Options.ToList().ForEach(o =>
                {
                    listSource.Add(new OptionViewModel(o));
                });
                OptionsListView.ItemsSource = listSource;
            }
        }

        public Action<Guid, Guid> OnAnswerSelected { get; set; }

        public Action<Guid, Guid> OnCorrect { get; set; }

        public Action<Guid, Guid> OnInCorrect { get; set; }
        public Action OnPlayRecordCompleted { get; set; }
        public Action OnFinishedPlayCorrectAnswer { get; set; }
        public Action OnSrStart { get; set; }
        public Action OnSrStop { get; set; }

        /// <summary>
        /// Marks every correct option as correct and any selected wrong option as wrong, hiding the
        /// header on each marked item; options that are neither correct nor selected are left
        /// unchanged.
        /// </summary>
        public void DisplayCorrect()
        {
            foreach (var item in listSource)
            {
                if (item.IsAnswer)
                {
                    item.ShowCorrect = true;
                    item.ShowHeader = false;
                }

                if (!item.IsAnswer && item.IsSelected)
                {
                    item.ShowWrong = true;
                    item.ShowHeader = false;
                }
            }
        }

        /// <summary>
        /// Unlike DisplayCorrect, only the selected wrong options are marked, so the correct option
        /// is not revealed.
        /// </summary>
        public void DisplayWrong()
        {
            foreach (var item in listSource)
            {
                if (!item.IsAnswer && item.IsSelected)
                {
                    item.ShowWrong = true;
                    item.ShowHeader = false;
                }
            }
        }

        /// <summary>
        /// Async void, so callers cannot await it; the speech helper is initialised before the
        /// video starts, so recognition is ready when the pause state triggers it.
        /// </summary>
        public async void StartAnswer()
        {
            this.isAnswering = true;
            this.IsPlayRecord = false;
            hasInCorrect = false;
            resetToStart();

            // new a sr instance
            sr = new SRHelper(dispatcher, SpeechRecognizer.SystemSpeechLanguage);
            // Each time recognition starts, the owner is told and a beep plays through the app's
            // shared foreground sound.
            sr.OnStart = () =>
            {
                OnSrStart?.Invoke();

                (Application.Current as App).foreGroundSound.SetUriSource(new Uri("ms-appx:///Assets/censor-beep-01.mp3"));
                (Application.Current as App).foreGroundSound.Play();
            };

            // The score animation shows listening while speech is heard; the task is not awaited,
            // so the recognizer callback returns at once.
            sr.OnHearingSomething = async () =>
            {
#pragma warning disable CS4014 // 由於這個呼叫不會等候，current method 會繼續進行執行
                this.ScoreControl.StartAnimeAsync("Listening...");
#pragma warning restore CS4014 // 由於這個呼叫不會等候，current method 會繼續進行執行
            };

            sr.OnHearingNothing = async () =>
            {
#pragma warning disable CS4014 // 由於這個呼叫不會等候，current method 會繼續進行執行
                this.ScoreControl.PauseAnimeAsync("Waiting...");
#pragma warning restore CS4014 // 由於這個呼叫不會等候，current method 會繼續進行執行
            };

            // The result is judged only when the cached support file is found in the local folder;
            // that file is first played through the foreground sound, then the recognizer is
            // disposed and the text is matched.
            sr.OnCompleted = async (strResult) =>
            {
                // if we got the filename, then do something
                var foldItem = await Windows.Storage.ApplicationData.Current.LocalFolder
                    .TryGetItemAsync(QuestionSource.QuestionSupportFile.Substring(QuestionSource.QuestionSupportFile.LastIndexOf('/') + 1, QuestionSource.QuestionSupportFile.Length - QuestionSource.QuestionSupportFile.LastIndexOf('/') - 1));
                if (foldItem != null)
                {
                    var soundFile = (foldItem as Windows.Storage.StorageFile);

                    if (soundFile != null)
                    {
                        (Application.Current as App).foreGroundSound.Source = null;
                        (Application.Current as App).foreGroundSound.SetStreamSource(await soundFile.OpenAsync(Windows.Storage.FileAccessMode.Read));
                        (Application.Current as App).foreGroundSound.Play();
                        sr.Dispose();

                        //check match
                        // The chosen option is the one the recognised text comes closest to; with
                        // no option close enough, an empty answer matches none and counts as wrong.
                        userAnswer = Helpers.Similiraty.CompareString(QuestionSource.Options.ToList(), strResult) ?? new Answer();
                        var finded = listSource.FirstOrDefault(o => o.Id == userAnswer.Id);
                        // A matched option chooses between OnCorrect and OnInCorrect by its
                        // IsAnswer flag; with no match, incorrect is reported with the empty
                        // answer's id.
                        if (finded != null)
                        {
                            if (finded.IsAnswer)
                            {
                                OnCorrect?.Invoke(QuestionSource.Id, userAnswer.Id);
                            }
                            else
                            {

                                OnInCorrect?.Invoke(QuestionSource.Id, userAnswer.Id);
                            }
                        }
                        else
                        {
                            OnInCorrect?.Invoke(QuestionSource.Id, userAnswer.Id);
                        }
                    }
                }
            };

            sr.OnError = async (ex) =>
            {
            };

            // Awaited before any playback, so sr is initialised by the time the pause state calls
            // StartAsync.
            await sr.Init();

            /**
             * start download question data
             */
            var localFolder = Windows.Storage.ApplicationData.Current.LocalFolder;
            // Keeps the text after the last slash: for "media/q7.mp4" the slash is at 5, so the
            // substring starts at 6 with length 12 - 5 - 1 = 6, giving "q7.mp4"; with no slash,
            // LastIndexOf gives -1 and the whole string is kept.
            var filename = QuestionSource.QuestionSupportFile.Substring(QuestionSource.QuestionSupportFile.LastIndexOf('/') + 1, QuestionSource.QuestionSupportFile.Length - QuestionSource.QuestionSupportFile.LastIndexOf('/') - 1);
            Windows.Storage.StorageFile _cacheFile = null;
            // An empty file name skips all playback, so the video never reaches its pause point
            // and recognition is never started.
            if (!string.IsNullOrEmpty(filename))
            {
                var fileExists = await localFolder.TryGetItemAsync(filename);
                var downloadManager = new DownloadManager();
                if (fileExists != null)
                {
                    _cacheFile = fileExists as Windows.Storage.StorageFile;
                    // A cached copy whose size differs from the server's is treated as stale: it
                    // is deleted and downloaded again before playing.
                    var localFileSizeEqualsToNet = await DownloadManager.CheckSize(_cacheFile);
                    if (!localFileSizeEqualsToNet)
                    {
                        await _cacheFile.DeleteAsync(Windows.Storage.StorageDeleteOption.PermanentDelete);
                        _cacheFile = await downloadManager.DownloadFromURLAsync(filename, localFolder);
                        // Player members are touched only through the captured dispatcher, which
                        // runs this handler on the control's UI thread.
                        await dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                            {
                                this.isAnswering = true;
                                this.QVideoPLayer.SetSource(_cacheFile.OpenReadAsync().GetAwaiter().GetResult(), _cacheFile.FileType);
                                this.QVideoPLayer.MediaOpened += QuestionPlayer_MediaOpened;
                                this.QVideoPLayer.CurrentStateChanged += Player_StatusChanged;
                                this.QVideoPLayer.Play();
                            });
                    }
                    else
                    {
                        // The handler is async but RunAsync takes a void delegate, so this await
                        // returns when the handler reaches its first await, not after Play.
                        await dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, async () =>
                            {
                                this.isAnswering = true;

                                this.QVideoPLayer.SetSource(await _cacheFile.OpenAsync(Windows.Storage.FileAccessMode.Read), _cacheFile.FileType);
                                this.QVideoPLayer.MediaOpened += QuestionPlayer_MediaOpened;
                                this.QVideoPLayer.CurrentStateChanged += Player_StatusChanged;

                                this.QVideoPLayer.Play();
                            });
                    }
                }
                else
                {
                    // With no cached copy, the video streams from App.FileHost while the same file
                    // is downloaded into the local folder for later runs.
                    await dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                        {
                            this.isAnswering = true;

                            this.QVideoPLayer.MediaOpened += QuestionPlayer_MediaOpened;
                            this.QVideoPLayer.CurrentStateChanged += Player_StatusChanged;

                            this.QVideoPLayer.Source = new Uri($"{App.FileHost}{filename}");
                            this.QVideoPLayer.Play();
                        });

                    try
                    {
                        _cacheFile = await downloadManager.DownloadFromURLAsync(filename, localFolder);
                    }
                    catch (Exception ex)
                    {
                        await PopMessage.ShowAsync("請檢查您的網路連線，測驗將會重新開始!", "網路錯誤");
                        OnInCorrect?.Invoke(Guid.NewGuid(), Guid.NewGuid());
                    }
                }
            }
            /*
             * end download question data
             */
        }

        private void QuestionPlayer_MediaOpened(object sender, RoutedEventArgs e)
        {
            QVideoPLayer.Play();
        }

        /// <summary>
        /// The first Playing state seeks to SR_IA_StartTime and starts the watch timer; the Paused
        /// state caused by reaching SR_IA_PauseTime starts recognition once.
        /// </summary>
        private async void Player_StatusChanged(object sender, object args)
        {
                var state = QVideoPLayer.CurrentState;
                if (state == Windows.UI.Xaml.Media.MediaElementState.Playing)
                {
                    if (!isRePositioned)
                    {
                        // .Value requires SR_IA_StartTime to be set for every question played
                        // here.
                        QVideoPLayer.Position = QuestionSource.SR_IA_StartTime.Value;
                        isPlayVideo = true;
                        isRePositioned = true;
                        startTime = DateTime.Now;

                        timer = new Windows.UI.Xaml.DispatcherTimer();
                        timer.Tick += dispatcherMediaTimerPause_Tick;
                        // One millisecond, so the position is checked on every tick the UI thread
                        // allows and the pause lands close to the pause time.
                        timer.Interval = new TimeSpan(0, 0, 0, 0, 1);
                        timer.Start();
                    }
                    else
                    {
                        timer.Start();
                    }
                }
                else if (state == Windows.UI.Xaml.Media.MediaElementState.Paused && !hasAnswered && isPlayVideo)
                {
                    // isPlayVideo is cleared before the await and hasAnswered is set after it, so
                    // only the pause that follows the seek starts recognition; other pauses do
                    // nothing here.
                    isPlayVideo = false;
                    await sr.StartAsync();
                    hasAnswered = true;
                }

        }


        /// <summary>
        /// Before recognition, pauses at SR_IA_PauseTime, which in turn fires the Paused state;
        /// after recognition, stops at SR_IA_EndTime and reports the end of the correct-answer
        /// playback if one was running. While the relevant time is unset, the timer keeps ticking
        /// without acting.
        /// </summary>
        private void dispatcherMediaTimerPause_Tick(object sender, object e)
        {
            if (!hasAnswered)
            {
                if (QuestionSource.SR_IA_PauseTime.HasValue)
                {
                    if (QVideoPLayer.Position >= QuestionSource.SR_IA_PauseTime.Value)
                    {
                        QVideoPLayer.Pause();
                        timer.Stop();
                    }
                }
            }
            else
            {
                if (QuestionSource.SR_IA_EndTime.HasValue)
                {
                    if (QVideoPLayer.Position >= QuestionSource.SR_IA_EndTime.Value)
                    {
                        QVideoPLayer.Stop();
                        timer.Stop();
                        if (isShowCorrectAnswer)
                        {
                            isShowCorrectAnswer = false;
                            OnFinishedPlayCorrectAnswer?.Invoke();
                        }
                    }
                }
            }
        }



        private void videoEnded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Only disables the options list; the video and the recognizer keep their state.
        /// </summary>
        public void StopAnswer()
        {
            this.OptionsListView.IsEnabled = false;
        }

        /// <summary>
        /// isLeaving is set before anything is stopped, so the media-ended handlers that fire
        /// return early and raise no results.
        /// </summary>
        public async void LeaveQuestion()
        {
            OptionsListView.IsEnabled = false;
            isLeaving = true;
            if (sr != null)
            {
                await sr.StopAsync();
            }

            // stop the movie
            if (QVideoPLayer.CurrentState == Windows.UI.Xaml.Media.MediaElementState.Playing)
            {
                QVideoPLayer.Stop();
            }

            if (QuestionPlayer.CurrentState == Windows.UI.Xaml.Media.MediaElementState.Playing)
            {
                QuestionPlayer.Stop();
            }
        }

        /// <summary>
        /// Resumes the paused video; once recognition has started, hasAnswered is true, so the
        /// restarted timer stops playback at SR_IA_EndTime and raises OnFinishedPlayCorrectAnswer.
        /// </summary>
        public async void ShowCorrectAnswer()
        {
            isAnswering = false;
            isShowCorrectAnswer = true;
            QVideoPLayer.Play();
        }

        /// <summary>
        /// The isShowCorrectAnswer flag is cleared before invoking, so whichever of this handler
        /// and the timer tick sees the end first raises OnFinishedPlayCorrectAnswer, and the other
        /// does not.
        /// </summary>
        private void QVideoPlayer_PlayCorrectVideoEnded(object sender, RoutedEventArgs e)
        {
            if (isLeaving)
                return;

            if (isShowCorrectAnswer)
            {
                isShowCorrectAnswer = false;
                OnFinishedPlayCorrectAnswer?.Invoke();
            }
        }

        /// <summary>
        /// Reports a result only when IsPlayRecord is set: correct when the stored answer is right,
        /// otherwise incorrect at most once, with Guid.Empty when no answer was recognised.
        /// </summary>
        private async void QuestionPlayer_MediaEnded(object sender, RoutedEventArgs e)
        {
            if (isLeaving)
            {
                return;
            }

            if (isAnswering)
            {
                isAnswering = false;
            }

            if (this.IsPlayRecord)
            {
                if (userAnswer != null && userAnswer.IsAnswer)
                {
                    OnCorrect?.Invoke(QuestionSource.Id, userAnswer.Id);
                }
                else
                {
                    if (!hasInCorrect)
                    {
                        hasInCorrect = true;
                        OnInCorrect?.Invoke(QuestionSource.Id, userAnswer == null ? Guid.Empty : userAnswer.Id);
                    }
                }
            }
        }

        private void OptionsListView_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
        }

        /// <summary>
        /// Clears the flags the status and tick handlers read, so the next Playing state seeks
        /// again and the pause-then-listen cycle runs from the start.
        /// </summary>
        private void resetToStart()
        {
            this.isAnswering = false;
            this.userAnswer = null;
            this.IsPlayRecord = false;
            isPlayVideo = false;
            hasAnswered = false;
            isRePositioned = false;
            this.ScoreControl.ResetControl();
        }
    }
}
