/*
 * Runs one spoken-answer round for a question: it plays the question video, pauses it at a set
 * time, listens for speech, matches the recognised text to one of the options, and can later
 * resume the video to its end time to show the correct answer. StartAnswer resets the round's
 * flags and builds the speech helper with beep callbacks. It then picks the video source: a remote
 * URL, a fresh download, or a cached local file. From there, Player_StatusChanged and a polling
 * DispatcherTimer drive the pause, the start of recognition and the stop at the end time. The
 * shared bool fields carry each round's progress between these handlers, and results leave through
 * the Action callbacks.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Com.QUAVAREL.QUARONIA.Modal;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Media.Playback;
using Windows.Storage;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

// The User Control item template is documented at http://go.microsoft.com/fwlink/?LinkId=234236

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public sealed partial class QuestionSRInteractiveControl : UserControl
    {
        /// <summary>
        /// Although the field is named DataContextProperty, it is registered under the name
        /// "QuestionSource" and stores the value behind that property.
        /// </summary>
        public static readonly DependencyProperty DataContextProperty =
            DependencyProperty.Register("QuestionSource", typeof(Question), typeof(QuestionSRInteractiveControl), new PropertyMetadata(null));

        public Question QuestionSource
        {
            get => (Question)GetValue(DataContextProperty);
            // Stores the question, then wraps each of its options in an OptionViewModel inside a
            // new collection bound to the list view. The value must not be null, because its
            // Options are read at once.
            set
            {
                SetValue(DataContextProperty, value);
                listSource = new ObservableCollection<Models.ViewModels.OptionViewModel>();

                value.Options.ToList().ForEach(o => listSource.Add(new Models.ViewModels.OptionViewModel(o)));
                OptionsListView.ItemsSource = listSource;
            }
        }


        /// <summary>
        /// Holds the option view models that DisplayCorrect walks to mark right and wrong choices.
        /// </summary>
        public ObservableCollection<Models.ViewModels.OptionViewModel> listSource
        {
            get; set;
        }

        public Action<Guid, Guid> OnAnswerSelected
        {
            get; set;
        }

        /// <summary>
        /// Raised from QuestionPlayer_MediaEnded with the question id and the matched option id.
        /// </summary>
        public Action<Guid, Guid> OnCorrect
        {
            get; set;
        }

        /// <summary>
        /// Raised once per round with the question id and the matched option id, or Guid.Empty when
        /// no option matched. It is also raised with two random Guids when a download fails.
        /// </summary>
        public Action<Guid, Guid> OnInCorrect
        {
            get; set;
        }

        public Action OnPlayRecordCompleted
        {
            get; set;
        }

        /// <summary>
        /// Raised once after the correct-answer part of the video has played, guarded by
        /// isShowCorrectAnswer.
        /// </summary>
        public Action OnFinishedPlayCorrectAnswer
        {
            get; set;
        }

        public Action OnSrStart
        {
            get; set;
        }

        public Action OnSrStop
        {
            get; set;
        }

        /// <summary>
        /// Taken from the creating thread's CoreWindow, so the control must be built on a UI
        /// thread. StartAnswer uses it to marshal player work and hands it to the speech helper.
        /// </summary>
        Windows.UI.Core.CoreDispatcher dispatcher;

        private Helpers.SRHelper sr;
        private bool isAnswering = false;

        private Modal.Answer userAnswer;

        private Boolean IsPlayRecord = false;

        private bool isPlayVideo = false;

        /// <summary>
        /// Switches the timer tick from watching for the pause time to watching for the end time,
        /// and keeps recognition from starting twice.
        /// </summary>
        private bool hasAnswered = false;
        /// <summary>
        /// Becomes true on the first Playing state, so the seek to the start time and the timer
        /// creation happen once per round.
        /// </summary>
        private bool isRePositioned = false;

        private DateTime startTime;
        private DispatcherTimer timer;

        /// <summary>
        /// Lets OnFinishedPlayCorrectAnswer fire only once, from whichever runs first: the tick at
        /// the end time or QVideoPlayer_PlayCorrectVideoEnded.
        /// </summary>
        private bool isShowCorrectAnswer = false;
        /// <summary>
        /// Limits OnInCorrect to one call per round. StartAnswer clears it, but resetToStart does
        /// not.
        /// </summary>
        private bool hasInCorrect = false;

        public QuestionSRInteractiveControl()
        {
            this.InitializeComponent();

            dispatcher = CoreWindow.GetForCurrentThread().Dispatcher;
        }

        #region "public methods"      


        /// <summary>
        /// Example: if option A is the answer and B was selected, A gets ShowCorrect and B gets
        /// ShowWrong. An unselected wrong option is left unmarked.
        /// </summary>
        public void DisplayCorrect()
        {
            foreach (var o in listSource)
            {
                if (o.IsAnswer)
                {
                    o.ShowCorrect = true;
                }
                if (!o.IsAnswer && o.IsSelected)
                {
                    o.ShowWrong = true;
                }
            }
            ScoreControl.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Order matters here: the state is reset and the recognizer is initialised before the
        /// video starts, because the Paused handler calls sr.StartAsync.
        /// </summary>
        public async void StartAnswer()
        {
            isAnswering = true;

            IsPlayRecord = false;
            hasInCorrect = false;

            resetToStart();

            // Builds a new recognizer on each call, using the system speech language.
            sr = new Helpers.SRHelper(dispatcher, Windows.Media.SpeechRecognition.SpeechRecognizer.SystemSpeechLanguage);

            sr.OnStart = () =>
            {
                OnSrStart?.Invoke();
                // Plays the beep through the background player to mark the start of listening. The
                // same sound marks the end in OnCompleted.
                BackgroundMediaPlayer.Current.SetUriSource(new Uri("ms-appx:///Assets/censor-beep-01.mp3"));
                BackgroundMediaPlayer.Current.Play();
            };

            sr.OnCompleted = async (string strResult) =>
             {
                 // Nothing happens while a recording is playing. Otherwise recognition has ended,
                 // so the stop is announced and beeped.
                 if (IsPlayRecord)
                 {                    
                 }
                 else
                 {
                     System.Diagnostics.Debug.WriteLine("=>StopAnswer A");
                     System.Diagnostics.Debug.WriteLine(strResult);
                     OnSrStop?.Invoke();
                     BackgroundMediaPlayer.Current.SetUriSource(new Uri("ms-appx:///Assets/censor-beep-01.mp3"));
                     BackgroundMediaPlayer.Current.Play();

                     // The option the recognised text comes closest to, or null when none is close enough.
                     userAnswer = Helpers.Similiraty.CompareString(QuestionSource.Options.ToList(), strResult);

                     isAnswering = true;
                 }
             };
            sr.OnError = async (ex) =>
            {
            };

            await sr.Init();

            StorageFolder local = Windows.Storage.ApplicationData.Current.LocalFolder;
            // Keeps the text after the last '/'. For "videos/q1.mp4", LastIndexOf gives 6 and the
            // substring runs from index 7 for 13-6-1=6 chars, giving "q1.mp4". With no slash, the
            // index is -1 and the whole string is kept. A trailing slash gives an empty name, so
            // nothing plays.
            string filename = QuestionSource.QuestionSupportFile.Substring(QuestionSource.QuestionSupportFile.LastIndexOf('/') + 1, QuestionSource.QuestionSupportFile.Length - QuestionSource.QuestionSupportFile.LastIndexOf('/') - 1);
            if (!string.IsNullOrEmpty(filename))
            {

              
                IStorageItem sourceFile = await local.TryGetItemAsync(filename);
                Helpers.DownloadManager dlManager = new Helpers.DownloadManager();
                StorageFile _cacheFile = null;

                // With no local copy, the video streams from App.FileHost at once, while a copy
                // downloads into the local folder for later calls to find.
                if (sourceFile == null)//本機無檔案
                {
                    await dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        isAnswering = true;

                        QVideoPLayer.MediaOpened += QuestionPlayer_MediaOpened;
                        QVideoPLayer.CurrentStateChanged += Player_StatusChanged;

                        QVideoPLayer.Source = new Uri(App.FileHost + filename);
                        QVideoPLayer.Play();
                    });

                    try
                    {
                        _cacheFile = await dlManager.DownloadFromURLAsync(filename, local);
                    }
                    catch (Exception)
                    {
                        // Shows the network message, raises OnInCorrect with two new random Guids
                        // instead of real ids, and ends the round.
                        await Helpers.PopMessage.ShowAsync("請檢查您的網路連線，測驗將會重新開始!", "網路錯誤");
                        //重開測驗
                        OnInCorrect?.Invoke(Guid.NewGuid(), Guid.NewGuid());
                        return;
                    }
                }
                else
                {
                    _cacheFile = sourceFile as StorageFile;

                    // A zero-length cached file is deleted and downloaded again, and playback then
                    // streams from the host rather than from the new file.
                    if (await dlManager.GetLocalFileSize(_cacheFile) == 0)
                    {
                        await _cacheFile.DeleteAsync(StorageDeleteOption.PermanentDelete);
                        _cacheFile = await dlManager.DownloadFromURLAsync(filename, local);

                        await dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                        {
                            isAnswering = true;

                            QVideoPLayer.MediaOpened += QuestionPlayer_MediaOpened;
                            QVideoPLayer.CurrentStateChanged += Player_StatusChanged;

                            QVideoPLayer.Source = new Uri(App.FileHost + filename);
                            QVideoPLayer.Play();
                        });
                    }
                    else
                    {
                        // A non-empty cached file is opened as a stream and played directly, with
                        // its file type passed on to the player.
                        await dispatcher.RunAsync(CoreDispatcherPriority.Normal,async () =>
                        {
                            isAnswering = true;
                            var stream = await _cacheFile.OpenAsync(FileAccessMode.Read); 
                            QVideoPLayer.SetSource(stream, _cacheFile.FileType);
                            QVideoPLayer.MediaOpened += QuestionPlayer_MediaOpened;
                            QVideoPLayer.CurrentStateChanged += Player_StatusChanged;
                            QVideoPLayer.Play();
                        });
                    }
                }


                dlManager = null;
            }




        }

        private void QuestionPlayer_MediaOpened(object sender, RoutedEventArgs e)
        {            
                // Starts playback once the media has opened, whichever source was set.
                QVideoPLayer.Play();            
        }

        private async void Player_StatusChanged(object sender, object args)
        {
            MediaElementState state = QVideoPLayer.CurrentState;

            if (state == MediaElementState.Playing)
            {
                if (!isRePositioned)
                {
                    // On the first Playing state, seeks to the question's start time and starts
                    // the timer that watches for the pause time. SR_IA_StartTime must have a
                    // value.
                    QVideoPLayer.Position = QuestionSource.SR_IA_StartTime.Value;
                    isPlayVideo = true;
                    isRePositioned = true;
                    startTime = DateTime.Now;
                    //使用dispatcherMediaTimerPause
                    timer = new Windows.UI.Xaml.DispatcherTimer();
                    timer.Tick += dispatcherMediaTimerPause_Tick;                    
                    // A 1 ms interval makes the tick poll Position as often as the dispatcher
                    // allows.
                    timer.Interval = new TimeSpan(0, 0, 0, 0, 1);
                    timer.Start();
                }
                else
                {
                    // Later Playing states, such as the one after ShowCorrectAnswer, restart the
                    // existing timer, which then watches for the end time.
                    timer.Start();
                }

               
            }
            else if (state == MediaElementState.Paused)
            {               
                // A pause reached after the first seek, and before any answer, starts listening.
                // Setting hasAnswered stops later pauses from starting it again.
                if (isPlayVideo && !hasAnswered)
                {
                    //receive voice                    
                    isPlayVideo = false;
                    await sr.StartAsync();

                    hasAnswered = true;
                }

            }
        }

        /// <summary>
        /// Runs on the UI thread. Before an answer, it pauses the video at SR_IA_PauseTime, and
        /// that pause leads to Player_StatusChanged starting recognition. After an answer, it stops
        /// the video at SR_IA_EndTime. If a time has no value, its check is skipped.
        /// </summary>
        private  void dispatcherMediaTimerPause_Tick(object sender, object e)
        {
            if (!hasAnswered)
            {
                if (QuestionSource.SR_IA_PauseTime.HasValue)
                {
                    if (QVideoPLayer.Position >= QuestionSource.SR_IA_PauseTime)
                    {                        
                        QVideoPLayer.Pause();
                        timer.Stop();
                    }
                }
            }
            else
            {
                //播放正確動畫
                if (QuestionSource.SR_IA_EndTime.HasValue)
                {                    
                    if (QVideoPLayer.Position >= QuestionSource.SR_IA_EndTime)
                    {                       
                        QVideoPLayer.Stop();
                        timer.Stop();
                        // Fires the finish callback only if ShowCorrectAnswer requested this
                        // playback.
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

        public void StopAnswer()
        {
            OptionsListView.IsEnabled = false;
        }

        /// <summary>
        /// Since hasAnswered is already true, resuming playback makes the restarted timer stop at
        /// the end time and report completion.
        /// </summary>
        public async void ShowCorrectAnswer()
        {
            isAnswering = false;
            isShowCorrectAnswer = true;
            //繼續播放影片
            QVideoPLayer.Play();
        }

        private void QVideoPlayer_PlayCorrectVideoEnded(object sender, RoutedEventArgs e)
        {
            if (isShowCorrectAnswer)
            {
                isShowCorrectAnswer = false;
                OnFinishedPlayCorrectAnswer?.Invoke();
            }
        }

        #endregion"public methods"

        #region "private methods"

        /// <summary>
        /// Reports a result only when IsPlayRecord is set. A matched option that is the answer
        /// counts as correct, and no match or a wrong match counts as incorrect.
        /// </summary>
        private async void QuestionPlayer_MediaEnded(object sender, RoutedEventArgs e)
        {
            if (isAnswering)
            {
                isAnswering = false;
            }

            if (IsPlayRecord)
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

        private void OptionsListView_Tapped(object sender, TappedRoutedEventArgs e)
        {
        }

        /// <summary>
        /// Puts the round flags back to their starting values and hides and resets the score
        /// display before a new round.
        /// </summary>
        private void resetToStart()
        {
            isAnswering = false;
            userAnswer = null;
            IsPlayRecord = false;
            isPlayVideo = false;

            hasAnswered = false;
            isRePositioned = false;

            ScoreControl.Visibility = Visibility.Collapsed;
            ScoreControl.ResetControl();
        }

        #endregion"private methods"
    }
}
