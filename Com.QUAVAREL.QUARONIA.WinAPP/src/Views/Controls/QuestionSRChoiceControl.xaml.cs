/*
 * Runs one spoken multiple-choice question. StartAnswer puts the question audio and the correct
 * option's answer audio in the app's local folder, downloading a file when it is missing or fails
 * a size check, then plays the question through QuestionPlayer. When the question audio ends,
 * speech recognition starts. Its result is matched against the options to pick the user's answer,
 * the recording is replayed, and the end of that replay reports correct or incorrect through the
 * callbacks. The flags isAnswering, IsPlayRecord, isShowCorrectAnswer and isLeaving tell the
 * shared MediaEnded handlers which playback just finished.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.ApplicationModel.Core;
using Windows.Media.Playback;
using Windows.Media.SpeechRecognition;
using Windows.Storage;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using ListView = Windows.UI.Xaml.Controls.ListView;
using UserControl = Windows.UI.Xaml.Controls.UserControl;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public sealed partial class QuestionSRChoiceControl : UserControl, IQuestion
    {
        /// <summary>
        /// Registered under the name "QuestionSource", so this field backs the QuestionSource
        /// wrapper despite its own name.
        /// </summary>
        public static readonly DependencyProperty DataContextProperty =
            DependencyProperty.Register("QuestionSource", typeof(Question),
                typeof(QuestionSRChoiceControl), new PropertyMetadata(null));

        /// <summary>
        /// Captured in the constructor, so the control must be created on a UI thread that has a
        /// CoreWindow; it is passed to SRHelper and used to start question playback.
        /// </summary>
        private CoreDispatcher dispatcher;
        private SRHelper sr;

        /// <summary>
        /// True from StartAnswer until the question audio ends; QuestionPlayer_MediaEnded uses it
        /// to start recognition only after the question, not after the recording replay.
        /// </summary>
        private bool isAnswering = false;

        /// <summary>
        ///     用戶的答案
        /// </summary>
        private Answer userAnswer;

        public QuestionSRChoiceControl()
        {
            InitializeComponent();
            dispatcher = CoreWindow.GetForCurrentThread().Dispatcher;
        }

        public Question QuestionSource { get => (Question)GetValue(DataContextProperty);
            set
            {
                SetValue(DataContextProperty, value);
                // The option view models are rebuilt only when a value is assigned through this
                // setter, and the value must be non-null because its Options are read at once.
                listSource = new ObservableCollection<OptionViewModel>();
                value.Options.ToList().ForEach(o => listSource.Add(new OptionViewModel(o)));
                OptionsListView.ItemsSource = listSource;
            }
        }

        public ObservableCollection<OptionViewModel> listSource { get; set; }

        /// <summary>
        ///     是否已經播放用戶的錄音檔
        /// </summary>
        private bool IsPlayRecord;
        /// <summary>
        ///     Action用作回報用戶的回答
        /// </summary>
        public Action<Guid, Guid> OnAnswerSelected { get; set; }
        public Action<Guid, Guid> OnCorrect { get; set; }
        public Action<Guid, Guid> OnInCorrect { get; set; }
        public Action OnPlayRecordCompleted { get; set; }

        /// <summary>
        /// 開始辨識回調
        /// </summary>
        public Action OnSrStart { get; set; }

        /// <summary>
        /// 辨識完成回調
        /// </summary>
        public Action OnSrStop { get; set; }

        private StorageFile answerFile; //正確的聲音檔
        /// <summary>
        /// Marks the right option and any wrongly selected one, hides their headers, then locks the
        /// list. For example, if B was picked and A is right, A shows correct and B shows wrong.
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
            OptionsListView.IsEnabled = false;
        }
        /// <summary>
        /// Unlike DisplayCorrect, only the wrongly selected option is marked, so the right option
        /// stays unmarked.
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
            OptionsListView.IsEnabled = false;
        }

        /// <summary>
        ///     播放正確答案
        /// </summary>
        public async void ShowCorrectAnswer()
        {
            // Clearing both flags keeps a late QuestionPlayer end from restarting recognition or
            // reporting the answer again.
            isAnswering = false;
            IsPlayRecord = false;
            // With no answer audio prepared, nothing plays and the exam moves on at once.
            if (answerFile == null)
            {
                OnFinishedPlayCorrectAnswer?.Invoke();
                return;
            }
            isShowCorrectAnswer = true;
            QVideoPLayer.SetSource(await answerFile.OpenAsync(FileAccessMode.Read), answerFile.FileType);
            // The handler clears isShowCorrectAnswer before invoking the callback, so
            // OnFinishedPlayCorrectAnswer fires once per playback even if the handler is attached
            // more than once.
            QVideoPLayer.MediaEnded += QVideoPlayer_PlayCorrectVideoEnded;
            QVideoPLayer.Play();
        }

        /// <summary>
        ///     開始回答
        /// </summary>
        public async void StartAnswer()
        {
            isAnswering = true;
            IsPlayRecord = false;
            OptionsListView.IsEnabled = true;

            // Item clicks are off, so a selection comes only from the speech result in
            // OnCompleted.
            OptionsListView.IsItemClickEnabled = false;
            ScoreControl.ResetControl();
            var cache = ApplicationData.Current.LocalFolder;

            bool streamFromHost = false;
            StorageFile _cacheFile = null;

            // Takes the text after the last '/'. For "media/q1.mp3", LastIndexOf gives 5 and the
            // length is 12 - 5 - 1 = 6, so the result is "q1.mp3". With no '/', the index is -1
            // and the whole string is kept. A trailing '/' gives an empty name, and the method
            // then returns before recognition is set up.
            var filename = this.QuestionSource.QuestionSupportFile.Substring(this.QuestionSource.QuestionSupportFile.LastIndexOf('/') + 1,
                this.QuestionSource.QuestionSupportFile.Length - this.QuestionSource.QuestionSupportFile.LastIndexOf('/') - 1);
            if (!string.IsNullOrEmpty(filename))
            {
                var downloadMgr = new DownloadManager();

                var item = await cache.TryGetItemAsync(filename);
                // A file missing from the cache is downloaded into the local folder and played
                // from there.
                if (item == null)
                {

                    _cacheFile = await downloadMgr.DownloadFromURLAsync(filename, cache);

                }
                else
                {
                    _cacheFile = item as StorageFile;
                    // A cached file that fails the size check is downloaded again. If that throws,
                    // the user is told and the question is reported incorrect with empty ids.
                    if (!await DownloadManager.CheckSize(_cacheFile))
                    {
                        try
                        {
                            _cacheFile = await downloadMgr.DownloadFromURLAsync(filename, cache);
                        }
                        catch (Exception ex)
                        {

                            await PopMessage.ShowAsync($"題目檔案出錯，確認後將會繼續!", "題目出錯");


                            OnInCorrect?.Invoke(Guid.Empty, Guid.Empty);
                        }
                        // Whether or not the retry succeeded, the question audio then plays from
                        // App.FileHost instead of from the cached file.
                        streamFromHost = true;
                    }
                }

                downloadMgr = null;
            }
            else
            {
                return;
            }

            // First throws if no option is marked as the answer. This option's audio is what
            // ShowCorrectAnswer plays later.
            var answer = QuestionSource.Options.First(o => o.IsAnswer);
            if (string.IsNullOrEmpty(answer.AnswerAudio))
            {
                // The message is not awaited. Returning here skips recognition setup and question
                // playback, and answerFile keeps whatever it held before.
                PopMessage.ShowAsync($"請聯絡管理人員修正!", "題型資料錯誤!");
                return;
            }
            else
            {
                // Uses the same name extraction as above, but this redownload has no try/catch
                // around it.
                var answerFilename = answer.AnswerAudio.Substring(answer.AnswerAudio.LastIndexOf('/') + 1, answer.AnswerAudio.Length - answer.AnswerAudio.LastIndexOf('/') - 1);
                if (!string.IsNullOrEmpty(answerFilename))
                {
                    var downloadMgr = new DownloadManager();
                    var item = await cache.TryGetItemAsync(answerFilename);
                    if (item == null)
                    {
                        answerFile = await downloadMgr.DownloadFromURLAsync(answerFilename, cache);
                    }
                    else
                    {
                        answerFile = item as StorageFile;
                        if (!await DownloadManager.CheckSize(answerFile))
                        {
                            answerFile = await downloadMgr.DownloadFromURLAsync(answerFilename, cache);
                        }
                    }

                    downloadMgr = null;
                }
            }

            #region 開啟麥克風

            sr = new SRHelper(dispatcher, SpeechRecognizer.SystemSpeechLanguage)
            {
                OnStart = () =>
                {
                    OnSrStart?.Invoke();
                    // A short beep from the app package tells the user to start speaking.
                    BackgroundMediaPlayer.Current.SetUriSource(new Uri($"ms-appx:///Assets/censor-beep-01.mp3"));
                    BackgroundMediaPlayer.Current.Play();
                },
                OnHearingSomething = async () =>
                {
                    ScoreControl.StartAnimeAsync("Listening...");

                },
                OnHearingNothing = async () => ScoreControl.PauseAnimeAsync("Waiting..."),
                OnCompleted = async strResult =>
                {
                    // After LeaveQuestion, a late result causes no replay and no answer report.
                    if (isLeaving) return;

                    // IsPlayRecord marks the next QuestionPlayer end as the end of the replay,
                    // which is where the answer is judged. When no audio.m4a exists, the flag
                    // stays false and QuestionPlayer_MediaEnded reports nothing.
                    IStorageItem Recorditem = await ApplicationData.Current.LocalFolder.TryGetItemAsync("audio.m4a");
                    if (Recorditem != null)
                    {
                        IsPlayRecord = true;
                        StorageFile recordFile = (Recorditem as StorageFile);
                        QuestionPlayer.SetSource(await recordFile.OpenAsync(FileAccessMode.Read), recordFile.FileType);
                        QuestionPlayer.Play();

                        recordFile = null;
                    }
                    OnSrStop?.Invoke();

                    var scoreTxt = ScoreControl.GetResultTextBlock();
                    scoreTxt.Text = "";
                    // Given all options and the recognized text, CompareString returns the matched
                    // option as Key, or null, and a score as Value, which ScoreControl shows.
                    // scoreTxt is cleared first and passed by ref.
                    var compareResult = Similiraty.CompareString(QuestionSource.Options.ToList(), ref scoreTxt, strResult);
                    userAnswer = compareResult.Key;
                    ScoreControl.SetScoreTextBlock(compareResult.Value.ToString());
                    ScoreControl.StopAnimeAsync("Stopped.");

                    if (userAnswer != null)
                    {
                        listSource.FirstOrDefault(o => o.Id == userAnswer.Id).IsSelected = true;
                    }
                    else
                    {
                        // When nothing matches, an Answer with Guid.Empty is used, so
                        // OnAnswerSelected and the later report still get an id.
                        userAnswer = new Answer();
                        userAnswer.Id = Guid.Empty;
                    }

                    OnAnswerSelected?.Invoke(QuestionSource.Id, userAnswer.Id);
                },
                OnError = async (ex) =>
                {

                }
            };

            // The recognizer is only set up here; listening starts in QuestionPlayer_MediaEnded
            // once the question audio ends.
            await sr.Init();



            #endregion
            // isAnswering is set again just before playback, so the end of this question audio
            // starts recognition.
            await dispatcher.RunAsync(CoreDispatcherPriority.Normal, async () =>
            {
                isAnswering = true;
                if (streamFromHost)
                {
                    QuestionPlayer.Source = new Uri(App.FileHost + filename);
                }
                else
                {
                    QuestionPlayer.SetSource(await _cacheFile.OpenAsync(FileAccessMode.Read), _cacheFile.FileType);

                }
                QuestionPlayer.Play();

            });
        }

        public void StopAnswer()
        {
            // StopAsync is not awaited, so this returns before recognition has stopped.
            OptionsListView.IsEnabled = false;
            if (sr != null)
                sr.StopAsync();
        }


        /// <summary>
        /// Set by LeaveQuestion and not cleared in this class. Each media and recognition callback
        /// checks it first.
        /// </summary>
        private bool isLeaving = false;
        /// <summary>
        /// True only while the answer audio started by ShowCorrectAnswer is playing.
        /// </summary>
        private bool isShowCorrectAnswer = false;

        /// <summary>
        ///     離開題目時釋放資源
        /// </summary>
        public async void LeaveQuestion()
        {
            OptionsListView.IsEnabled = false;
            // Set before the awaited stop, so any result or media end that arrives during shutdown
            // is ignored.
            isLeaving = true;
            if (sr != null)
                await sr.StopAsync();
            if (QVideoPLayer.CurrentState == MediaElementState.Playing)
                QVideoPLayer.Stop();

            if (QuestionPlayer.CurrentState == MediaElementState.Playing)
                QuestionPlayer.Stop();
        }

        /// <summary>
        /// QuestionPlayer plays both the question and the recording. After the question,
        /// isAnswering is true and recognition starts. After the recording, IsPlayRecord is true
        /// and userAnswer.IsAnswer decides between OnCorrect and OnInCorrect.
        /// </summary>
        private async void QuestionPlayer_MediaEnded(object sender, RoutedEventArgs e)
        {
            if (isLeaving) return;
            if (isAnswering)
            {
                isAnswering = false;
                await sr.StartAsync();
            }
            if (IsPlayRecord)
            {
                if (userAnswer != null && userAnswer.IsAnswer)
                    OnCorrect?.Invoke(QuestionSource.Id, userAnswer.Id);
                else
                    OnInCorrect?.Invoke(QuestionSource.Id, userAnswer==null ? Guid.Empty : userAnswer.Id);
            }


        }
        private void OptionsListView_Tapped(object sender, TappedRoutedEventArgs e)
        {

        }

        public Action OnFinishedPlayCorrectAnswer { get; set; }
        private void QVideoPlayer_PlayCorrectVideoEnded(object sender, RoutedEventArgs e)
        {
            // Only endings of the audio started by ShowCorrectAnswer raise
            // OnFinishedPlayCorrectAnswer; other QVideoPLayer endings do nothing.
            if (isLeaving) return;
            if (isShowCorrectAnswer)
            {
                isShowCorrectAnswer = false;
                OnFinishedPlayCorrectAnswer?.Invoke();
            }
        }
    }
}
