/*
 * Runs one spoken reading question: it shows the question image, plays the question audio, then
 * listens to the learner and scores the recognized speech against the question text. StartAnswer
 * sets up an SRHelper, picks a cached or remote audio source and plays it.
 * QuestionPlayer_MediaEnded then decides what the end of each playback means by checking the flags
 * isAnswering, IsPlayRecord, isShowCorrectAnswer and isLeaving. Recognition starts after the
 * question audio ends, and the saved recording is then played back. When that playback ends, the
 * score decides between OnCorrect and OnInCorrect.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Windows.Media.Playback;
using Windows.UI.Core;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public sealed partial class QuestionSRReading : UserControl, IQuestion
    {
        /// <summary>
        /// Taken from the thread that builds the control, then used to marshal playback and handed
        /// to SRHelper.
        /// </summary>
        CoreDispatcher dispatcher;
        SRHelper sr = null;
        private bool isAnswering = false;
        /// <summary>
        /// Backs QuestionSource under the registered name "QuestionSource", with a default of null.
        /// </summary>
        public static readonly DependencyProperty DataContextProperty = DependencyProperty.Register(
            "QuestionSource", typeof(Question), typeof(QuestionSRReading), new PropertyMetadata(null));

        public Question QuestionSource
        {
            get { return (Question)GetValue(DataContextProperty); }
            // Assigning a question also loads its image from the app's local data folder;
            // IgnoreImageCache makes a file rewritten under the same name show its new content.
            set
            {
                SetValue(DataContextProperty, value);
                var bitmapImage = new BitmapImage();
                bitmapImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                bitmapImage.UriSource = new System.Uri("ms-appdata:///local/" + value.QuestionImage);
                QuestionImage.Source = bitmapImage;
            }
        }
        public Action<Guid, Guid> OnAnswerSelected { get; set; }
        public Action<Guid, Guid> OnCorrect { get; set; }
        public Action<Guid, Guid> OnInCorrect { get; set; }
        public Action OnPlayRecordCompleted { get; set; }
        public Action OnFinishedPlayCorrectAnswer { get; set; }
        public Action OnSrStart { get; set; }
        public Action OnSrStop { get; set; }


        public QuestionSRReading()
        {
                
            this.InitializeComponent();
            dispatcher = Windows.UI.Core.CoreWindow.GetForCurrentThread().Dispatcher;
        }

        /// <summary>
        /// When true, the next end of QuestionPlayer is the playback of the learner's recording,
        /// and the answer is judged then.
        /// </summary>
        private bool IsPlayRecord = false;
        public async void StartAnswer()
        {
            // The flags and score display are cleared so that leftovers from an earlier attempt do
            // not steer QuestionPlayer_MediaEnded.
            isAnswering = true;
            IsPlayRecord = false;
            this.ScoreControl.ResetControl();
            var folder = Windows.Storage.ApplicationData.Current.LocalFolder;
            // Keeps the text after the last '/': "audio/q1.mp3" gives Substring(6, 12-5-1) =
            // "q1.mp3"; with no '/', LastIndexOf is -1 and the whole string is kept.
            var filename = QuestionSource.QuestionSupportFile.Substring(QuestionSource.QuestionSupportFile.LastIndexOf('/')+1,
                 QuestionSource.QuestionSupportFile.Length-QuestionSource.QuestionSupportFile.LastIndexOf('/')-1);
            // The recognizer is set up before the question audio plays, as in the other spoken
            // controls, because QuestionPlayer_MediaEnded starts recognition once that audio ends.
            sr = new SRHelper(dispatcher, Windows.Media.SpeechRecognition.SpeechRecognizer.SystemSpeechLanguage);
            sr.OnStart = () =>
            {
                OnSrStart?.Invoke();
                // A beep through the background player tells the learner that listening has begun.
                BackgroundMediaPlayer.Current.SetUriSource(new Uri("ms-appx:///Assets/censor-beep-01.mp3"));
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
            sr.OnCompleted = async (strResult) =>
            {
                // After LeaveQuestion, a late result is dropped so it cannot play audio or fire
                // callbacks for a question already left.
                if (isLeaving) return;
                strRecogResult = strResult;
                // If a recording named audio.m4a exists, IsPlayRecord is set before it plays, so
                // the end of that playback triggers the correct/incorrect decision.
                var recordItem = await Windows.Storage.ApplicationData.Current.LocalFolder.TryGetItemAsync("audio.m4a");
                if (recordItem != null) {
                    IsPlayRecord = true;
                    var storageFile = recordItem as Windows.Storage.StorageFile;

                    var stream = await storageFile.OpenAsync(Windows.Storage.FileAccessMode.Read);
                    QuestionPlayer.SetSource(stream, storageFile.FileType);
                    QuestionPlayer.Play();
                    storageFile = null;
                }
                OnSrStop?.Invoke();

                var textBlock = ScoreControl.GetResultTextBlock();
                textBlock.Text = "";

                // CompareString returns the score as Key and a formatted TextBlock as Value; Key
                // is later checked against 60.
                userAnswer = Helpers.Similiraty.CompareString(strResult, this.QuestionSource.QuestionText, textBlock);
                if(userAnswer.Value!=null)
                    this.ScoreControl.SetScoreTextBlock(userAnswer.Value.Inlines);


                this.ScoreControl.SetScoreTextBlock(userAnswer.Key.ToString());

                this.ScoreControl.StopAnimeAsync("Stopped.");
                // A reading question has no answer option, so Guid.Empty stands in the second
                // slot.
                OnAnswerSelected?.Invoke(QuestionSource.Id, Guid.Empty);


            };
            sr.OnError = async (ex) =>
            {
            };
            // Init is awaited before any audio plays, so the recognizer exists when the question
            // audio ends.
            await sr.Init();
            Windows.Storage.StorageFile _cacheFile;
            // An empty file name returns here, before the question audio plays. The recognizer
            // therefore never starts for such a question.
            if (!string.IsNullOrEmpty(filename))
            {
                var file = await folder.TryGetItemAsync(filename);
                DownloadManager dlm = new DownloadManager();
                // With no cached copy, the audio streams from App.FileHost straight away while a
                // download fills the cache for later use, such as ShowCorrectAnswer.
                if (file == null)
                {
                    await dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                    {
                        isAnswering = true;
                        QuestionPlayer.Source = new Uri(App.FileHost+ filename);
                        QuestionPlayer.Play();
                    });
                   
                    _cacheFile = await dlm.DownloadFromURLAsync(filename, folder);
                }
                else
                {
                    _cacheFile = file as Windows.Storage.StorageFile;
                    // When CheckSize rejects the cached file, a fresh download is tried and the
                    // old file is kept if that fails; playback still streams from the remote URL.
                    if(!await DownloadManager.CheckSize(_cacheFile))
                    {
                        try
                        {
                            _cacheFile = await dlm.DownloadFromURLAsync(filename, folder);
                        }
                        catch (Exception ex)
                        {
                            _cacheFile = file as Windows.Storage.StorageFile;
                        }
                        await dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, async () =>
                        {
                            isAnswering = true;
                            QuestionPlayer.Source = new Uri(App.FileHost + filename);
                            QuestionPlayer.Play();
                        });
                    }
                    else
                    {
                        // A cached file that passes the size check is played from local storage.
                        await dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, async () =>
                        {
                            isAnswering = true;
                            Windows.Storage.Streams.IRandomAccessStream stream = await _cacheFile.OpenAsync(Windows.Storage.FileAccessMode.Read);
                            QuestionPlayer.SetSource(stream, _cacheFile.FileType);
                            QuestionPlayer.Play();
                        });
                    }
                    
                }
            }
            else
            {
                return;
            }
            
           

        }
        public async void StopAnswer()
        {
            if (sr != null)
                await sr.StopAsync();
        }
        /// <summary>
        /// Clearing isAnswering and IsPlayRecord means the end of this playback only signals
        /// OnFinishedPlayCorrectAnswer, without restarting recognition or judging again.
        /// </summary>
        public async void ShowCorrectAnswer()
        {
            
            isAnswering = false;
            IsPlayRecord = false;
            isShowCorrectAnswer = true;
            var filename = QuestionSource.QuestionSupportFile.Substring(QuestionSource.QuestionSupportFile.LastIndexOf('/') + 1,
                    QuestionSource.QuestionSupportFile.Length - QuestionSource.QuestionSupportFile.LastIndexOf('/') - 1);
            var file = await Windows.Storage.ApplicationData.Current.LocalFolder.TryGetItemAsync(filename);
            var audioFile = file as Windows.Storage.StorageFile;
            // With no local copy nothing plays and the exam moves on at once.
            if (audioFile == null)
            {
                isShowCorrectAnswer = false;
                OnFinishedPlayCorrectAnswer?.Invoke();
                return;
            }
            var stream = await audioFile.OpenAsync(Windows.Storage.FileAccessMode.Read);
            QuestionPlayer.SetSource(stream, audioFile.FileType);
            QuestionPlayer.Play();
            

        }
        public void DisplayCorrect() {

        }
        /// <summary>
        /// Setting Text swaps the formatted comparison for the raw recognized string, shown in red.
        /// </summary>
        public void DisplayWrong()
        {
            if (userAnswer.Value != null) {
                
                userAnswer.Value.Text = strRecogResult;
                userAnswer.Value.Foreground = new SolidColorBrush(Colors.Red);
                ScoreControl.SetScoreTextBlock(userAnswer.Value.Inlines);
            }
        }
        /// <summary>
        /// Until a recognition completes this is the default pair: Key 0 and a null Value.
        /// </summary>
        KeyValuePair<int, TextBlock> userAnswer { get; set; }
        private bool isShowCorrectAnswer = false;
        string strRecogResult = "";
        private bool isLeaving = false;
        /// <summary>
        /// One handler serves three playbacks: the question audio, the correct-answer replay and
        /// the learner's recording. The flags tell them apart.
        /// </summary>
        private async void QuestionPlayer_MediaEnded(object sender, RoutedEventArgs e)
        {
            if (isLeaving) return;
            if (isShowCorrectAnswer) {
                isShowCorrectAnswer = false;
                OnFinishedPlayCorrectAnswer?.Invoke();
            }
            if (isAnswering)
            {
                await sr.StartAsync();
                // Cleared after recognition starts so that the later end of the recording playback
                // does not start recognition again.
                isAnswering = false;
            }
            
            if (IsPlayRecord)
            {
                // Scores of 60 and above count as correct, so 60 raises OnCorrect and 59 raises
                // OnInCorrect.
                if (userAnswer.Key >= 60)
                    OnCorrect?.Invoke(this.QuestionSource.Id, Guid.Empty);
                else
                    OnInCorrect?.Invoke(this.QuestionSource.Id, Guid.Empty);
            }
            
        }

        /// <summary>
        /// Sets isLeaving first so that pending recognition results and media endings return early,
        /// then stops recognition and any audio still playing.
        /// </summary>
        public async void LeaveQuestion()
        {
            isLeaving = true;
            if (sr != null) {
                await sr.StopAsync();
                if (this.QuestionPlayer.CurrentState == Windows.UI.Xaml.Media.MediaElementState.Playing)
                    this.QuestionPlayer.Stop();
            }
        }
    }
}
