/*
 * Presents one spoken-answer question: an image and a list of options from the assigned Question,
 * then a question audio clip, then speech recognition whose transcript is matched against the
 * options and scored. StartAnswer prepares the recognizer and plays the question clip, either from
 * the local cache or streamed from App.FileHost while it downloads. When QuestionPlayer ends with
 * isAnswering set, recognition starts; its completion can play the local file audio.m4a on the
 * same player with IsPlayRecord set, and the end of that playback reports OnCorrect or
 * OnInCorrect. The correct option's audio is fetched afterwards into answerFile, and
 * ShowCorrectAnswer plays it on QVideoPLayer before raising OnFinishedPlayCorrectAnswer. The flags
 * tell the shared MediaEnded handlers which stage just finished, and isLeaving silences them.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.Media.Playback;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Imaging;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public sealed partial class QuestionSRAnswer : UserControl, IQuestion
    {
        /// <summary>
        /// The property is registered as QuestionSource, and the image and option setup is done in
        /// the CLR setter below, not in property metadata.
        /// </summary>
        public static readonly DependencyProperty DataContextProperty =
            DependencyProperty.Register("QuestionSource", typeof(Question), typeof(QuestionSRAnswer),
            new PropertyMetadata(default(Question)));
        public Question QuestionSource
        {
            get { return (Question)GetValue(DataContextProperty); }
            // value must be non-null, because its image path and options are read right after it
            // is stored.
            set
            {
                SetValue(DataContextProperty, value);

                var quesImage = new BitmapImage();
                // IgnoreImageCache makes the bitmap load from the file again rather than reuse a
                // cached decode of the same URI.
                quesImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                quesImage.UriSource = new Uri("ms-appdata:///local/" + value.QuestionImage);
                QuestionImage.Source = quesImage;

                // A fresh collection is built for each question, and DisplayCorrect, DisplayWrong
                // and the recognition callback all work on these view models rather than on
                // value.Options.
                listSource = new ObservableCollection<OptionViewModel>();
                value.Options.ToList().
                    ForEach(o => listSource.Add(new OptionViewModel(o)));
               
                OptionsListView.ItemsSource = listSource;
            }
        }
        public ObservableCollection<OptionViewModel> listSource { get; set; }

        #region Events
        /// <summary>
        /// Raised with the question id and the option id once recognition matches an option.
        /// </summary>
        public Action<Guid, Guid> OnAnswerSelected { get; set; }

        /// <summary>
        /// Raised when the playback started after recognition ends. OnInCorrect gets Guid.Empty as
        /// the option id when nothing matched.
        /// </summary>
        public Action<Guid, Guid> OnCorrect { get; set; }
        public Action<Guid, Guid> OnInCorrect { get; set; }

        public Action OnPlayRecordCompleted { get; set; }
        public Action OnSrStart { get; set; }
        public Action OnSrStop { get; set; }

        #endregion
        /// <summary>
        /// Captured in the constructor so that continuations in StartAnswer can run player calls on
        /// the UI thread.
        /// </summary>
        private CoreDispatcher dispatcher;
        private SRHelper sr;

        /// <summary>
        /// Set while the question clip is in QuestionPlayer; QuestionPlayer_MediaEnded clears it
        /// before starting recognition, so recognition starts once per clip.
        /// </summary>
        private bool isAnswering = false;
        private Answer userAnswer;
        /// <summary>
        /// Set when QuestionPlayer holds audio.m4a after recognition, so its end reports the result
        /// instead of starting recognition.
        /// </summary>
        private bool IsPlayRecord = false;
        /// <summary>
        /// Audio of the correct option, filled near the end of StartAnswer; it stays null if
        /// StartAnswer returned early or has not got that far.
        /// </summary>
        private StorageFile answerFile;
        /// <summary>
        /// Set only by LeaveQuestion and never cleared in this class. It blocks the recognition
        /// result handler and both MediaEnded handlers.
        /// </summary>
        private bool isLeaving = false;
        private bool isShowCorrectAnswer = false;
        public QuestionSRAnswer()
        {
            InitializeComponent();
            // CoreWindow.GetForCurrentThread yields a window only on a UI thread, so the control
            // must be constructed there.
            dispatcher = CoreWindow.GetForCurrentThread().Dispatcher;
            
        }
        /// <summary>
        /// Needs QuestionSource to have been set. It marks the right option and, if a different
        /// option was selected, flags that one as wrong.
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
        /// Unlike DisplayCorrect, this leaves the right option unmarked and flags only a wrongly
        /// selected option.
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
        
        public async void ShowCorrectAnswer()
        {
            // Clearing both flags keeps a later QuestionPlayer end from restarting recognition or
            // reporting a result again.
            this.isAnswering = false;
            IsPlayRecord = false;
            // With no answer audio prepared, nothing plays and the exam moves on at once.
            if (answerFile == null)
            {
                OnFinishedPlayCorrectAnswer?.Invoke();
                return;
            }
            // Lets QVideoPlayer_PlayCorrectVideoEnded tell this playback apart from any other
            // playback on the same player.
            isShowCorrectAnswer = true;
            IRandomAccessStream stream = await answerFile.OpenAsync(FileAccessMode.Read);
            QVideoPLayer.SetSource(stream, answerFile.FileType);
            QVideoPLayer.MediaEnded += QVideoPlayer_PlayCorrectVideoEnded;
            QVideoPLayer.Play();
        }

        public async void StartAnswer()
        {
            // isAnswering arms QuestionPlayer_MediaEnded to start recognition when the question
            // clip ends, and IsPlayRecord is cleared so that end is not taken as the playback of
            // audio.m4a.
            this.isAnswering = true;
            this.IsPlayRecord = false;
            this.ScoreControl.ResetControl();
            // A new recognizer is made on each call, in the system speech language, and its
            // callbacks are bound below before Init.
            sr = new SRHelper(dispatcher, Windows.Media.SpeechRecognition.SpeechRecognizer.SystemSpeechLanguage);
            sr.OnStart = () =>
            {
                OnSrStart?.Invoke();
                // A beep from the app package plays on the background player when recognition
                // starts.
                BackgroundMediaPlayer.Current.SetUriSource(new System.Uri($"ms-appx:///Assets/censor-beep-01.mp3"));
                BackgroundMediaPlayer.Current.Play();
            };
            sr.OnHearingSomething = async () =>
            {
                this.ScoreControl.StartAnimeAsync("Listening...");
            };
            sr.OnHearingNothing = async () =>
            {
                this.ScoreControl.PauseAnimeAsync("Waiting...");
            };
            // Runs with the recognized text, and does nothing once the question has been left.
            sr.OnCompleted = async (strResult) =>
            {
                if (!this.isLeaving)
                {
                    var folder = ApplicationData.Current.LocalFolder;
                    // If audio.m4a exists it plays on QuestionPlayer with IsPlayRecord set, and
                    // the end of that playback raises OnCorrect or OnInCorrect. Without that file,
                    // this class raises neither event.
                    var fileExist = await folder.TryGetItemAsync("audio.m4a");
                    if (fileExist != null)
                    {
                        this.IsPlayRecord = true;
                        var file = fileExist as StorageFile;

                        IRandomAccessStream stream = await file.OpenAsync(FileAccessMode.Read);
                        QuestionPlayer.SetSource(stream, file.FileType);
                        QuestionPlayer.Play();
                    }

                    OnSrStop?.Invoke();
                    var scoreListTextBlock = this.ScoreControl.GetResultTextBlock();
                    // The text block is cleared before CompareString, which gets it by ref and
                    // fills it. The returned pair gives the matched Answer, with a null key
                    // treated as no match, and an integer score.
                    scoreListTextBlock.Text = "";
                    KeyValuePair<Answer, int> ret = Similiraty.CompareString(this.QuestionSource.Options.ToList(), ref scoreListTextBlock, strResult);
                    this.userAnswer = ret.Key;
                    this.ScoreControl.SetScoreTextBlock(ret.Value.ToString());

                    this.ScoreControl.StopAnimeAsync("Stopped.");
                    if (this.userAnswer != null)
                    {
                        // Marks the view model whose Id equals the matched answer's Id, which
                        // DisplayCorrect and DisplayWrong read later.
                        listSource.FirstOrDefault(o => o.Id == this.userAnswer.Id).IsSelected = true;
                        OnAnswerSelected?.Invoke(this.QuestionSource.Id, this.userAnswer.Id);
                    }
                }
            };

            sr.OnError = async (ex) =>
            {
            };

            // Recognition is initialised before any audio plays, because the end of the question
            // clip calls sr.StartAsync.
            await sr.Init();
            var localFolder = ApplicationData.Current.LocalFolder;
            // Keeps the text after the last '/'. For media/q1.mp3, LastIndexOf gives 5, so the
            // start is 6 and the length is 12-5-1=6, which yields q1.mp3. With no '/' the whole
            // string is kept, and a trailing '/' gives an empty name.
            var filename = this.QuestionSource.QuestionSupportFile.Substring(this.QuestionSource.QuestionSupportFile.LastIndexOf('/') + 1,
                this.QuestionSource.QuestionSupportFile.Length - this.QuestionSource.QuestionSupportFile.LastIndexOf('/') - 1);

            StorageFile _cacheFile;

            if (!string.IsNullOrEmpty(filename))
            {
                var fileExist = await localFolder.TryGetItemAsync(filename);
                var downloadManager = new DownloadManager();

                // Not cached: playback is started from the URL first, and the same file is then
                // downloaded into the local folder.
                if (fileExist == null)
                {
                    await dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        isAnswering = true;
                        QuestionPlayer.Source = new Uri(App.FileHost + filename);
                        QuestionPlayer.Play();
                    });
                    _cacheFile = await downloadManager.DownloadFromURLAsync(filename, localFolder);
                }
                else
                {
                    _cacheFile = fileExist as StorageFile;
                    // CheckSize decides whether the cached copy is used. On false the file is
                    // downloaded again and then played from the URL rather than from the new copy.
                    var result = await DownloadManager.CheckSize(_cacheFile);
                    if (!result)
                    {
                        _cacheFile = await downloadManager.DownloadFromURLAsync(filename, localFolder);

                        await dispatcher.RunAsync(CoreDispatcherPriority.Normal, async () =>
                        {
                            isAnswering = true;
                            QuestionPlayer.Source = new Uri(App.FileHost + filename);
                            QuestionPlayer.Play();
                        });
                    }
                    else
                    {
                        // The cached copy is accepted and played from a local stream.
                        await dispatcher.RunAsync(CoreDispatcherPriority.Normal, async () =>
                        {
                            isAnswering = true;
                            IRandomAccessStream stream = await _cacheFile.OpenAsync(FileAccessMode.Read);
                            QuestionPlayer.SetSource(stream, _cacheFile.FileType);
                            QuestionPlayer.Play();
                        });
                    }
                }

                downloadManager = null;
            }
            else
            {
                // With no question audio, nothing plays and the answer audio is not prepared
                // either, so answerFile may stay unset and ShowCorrectAnswer then plays nothing.
                return;
            }

            // First throws if no option has IsAnswer set, so every question that reaches this
            // point needs one.
            var correctAnswer = QuestionSource.Options.First(o => o.IsAnswer);
            // Uses the same last-segment extraction as the question file above.
            var answerSound = correctAnswer.AnswerAudio.Substring(correctAnswer.AnswerAudio.LastIndexOf('/') + 1,
            correctAnswer.AnswerAudio.Length - correctAnswer.AnswerAudio.LastIndexOf('/') - 1);

            if (!string.IsNullOrEmpty(answerSound))
            {
                var fileExist = await localFolder.TryGetItemAsync(answerSound);
                var downloadManager = new DownloadManager();
                if (fileExist == null)
                {
                    try
                    {
                        answerFile = await downloadManager.DownloadFromURLAsync(answerSound, localFolder);
                    }
                    catch (Exception)
                    {
                        // If the download fails, answerFile falls back to the question's cached
                        // file.
                        answerFile = _cacheFile;
                    }
                }
                else
                {
                    answerFile = fileExist as StorageFile;
                    var result = await DownloadManager.CheckSize(answerFile);
                    // A rejected copy is downloaded again unless it has the same name as the
                    // question file, which the steps above have already handled.
                    if (!result && !string.Equals(filename, answerSound))
                    {
                        answerFile = await downloadManager.DownloadFromURLAsync(answerSound, localFolder);
                    }
                }
                downloadManager = null;

            }
        }

        /// <summary>
        /// Disables the options list and stops recognition without awaiting it.
        /// </summary>
        public void StopAnswer()
        {
            OptionsListView.IsEnabled = false;
            if(sr != null)
            {
                sr.StopAsync();
            }
        }
        
        public async void LeaveQuestion()
        {
            OptionsListView.IsEnabled = false;
            // Set before stopping anything, so a recognition result or a MediaEnded that arrives
            // afterwards is ignored.
            this.isLeaving = true;
            if (sr != null)
            {
                await sr.StopAsync();
            }
            // Only players that are currently playing are stopped.
            if (QVideoPLayer.CurrentState == Windows.UI.Xaml.Media.MediaElementState.Playing)
                QVideoPLayer.Stop();
            if (QuestionPlayer.CurrentState == Windows.UI.Xaml.Media.MediaElementState.Playing)
                QuestionPlayer.Stop();
        }

        /// <summary>
        /// Shared end handler for QuestionPlayer, which plays first the question clip and then
        /// audio.m4a; the flags decide which stage has ended.
        /// </summary>
        private async void QuestionPlayer_MediaEnded(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            if (this.isLeaving == false)
            {
                if (this.isAnswering == true)
                {
                    this.isAnswering = false;
                    await this.sr.StartAsync();
                }
                if (this.IsPlayRecord == true)
                {
                    // The answer counts as correct only if recognition matched an option and that
                    // option has IsAnswer set.
                    if (this.userAnswer != null && this.userAnswer.IsAnswer)
                    {
                       
                        this.OnCorrect?.Invoke(this.QuestionSource.Id, this.userAnswer.Id);
                    }
                    else
                    {
                        
                        this.OnInCorrect?.Invoke(this.QuestionSource.Id, this.userAnswer == null? Guid.Empty:this.userAnswer.Id);
                    }
                }

            }
        }

        private void OptionsListView_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
        }
        public Action OnFinishedPlayCorrectAnswer { get; set; }
        /// <summary>
        /// The flag is cleared before the callback, so OnFinishedPlayCorrectAnswer fires once for
        /// each ShowCorrectAnswer playback.
        /// </summary>
        private void QVideoPlayer_PlayCorrectVideoEnded(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            if (isLeaving)
            {
                return;
            }
            if (isShowCorrectAnswer)
            {
                isShowCorrectAnswer = false;
                OnFinishedPlayCorrectAnswer?.Invoke();
            }
            
        }
    }
}
