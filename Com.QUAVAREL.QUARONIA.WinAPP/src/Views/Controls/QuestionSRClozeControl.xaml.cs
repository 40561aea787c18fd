/*
 * Shows a cloze question with speech input: the user speaks the completed sentence, and the spoken
 * text is scored against each option. Setting QuestionSource fills in the question text, the
 * option tiles and the image. StartAnswer needs QuestionSource first. It caches the question's
 * support file, wires up the SRHelper callbacks and starts recognition. When recognition
 * completes, every option is put into the blank, the best match is chosen and scored, and
 * OnAnswerSelected is raised. The flags isAnswering, IsPlayRecord, isShowCorrectAnswer and
 * isLeaving tell the MediaEnded handlers which playback just finished and which callback to raise
 * next.
 */
namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Windows.Foundation;
    using Windows.Graphics.Display;
    using Windows.Storage;
    using Windows.UI;
    using Windows.UI.Core;
    using Windows.UI.ViewManagement;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Media.Imaging;
    using Windows.UI.Xaml.Navigation;
    using Com.QUAVAREL.QUARONIA.Modal;
    using Windows.Media.Playback;
    using Windows.Media.SpeechRecognition;
    using Windows.UI.Xaml.Data;
    using Windows.Storage.Streams;
    using Windows.UI.Xaml.Shapes;
    using Common;
    using Windows.Media;
    using Windows.Media.FaceAnalysis;
    public sealed partial class QuestionSRClozeControl : UserControl
    {
        /// <summary>
        /// Registered under the name "QuestionSource", so bindings and SetValue calls skip the CLR
        /// setter below, and its tile and image building runs only when code assigns the property
        /// directly.
        /// </summary>
        public static readonly DependencyProperty DataContextProperty = DependencyProperty.Register("QuestionSource", typeof(Question), typeof(QuestionSRClozeControl), new PropertyMetadata(null));
        public Question QuestionSource
        {
            get { return (Question)GetValue(DataContextProperty); }
            set
            {
                SetValue(DataContextProperty, value);
                // Removes the previous question's tiles and starts a new list, so optionTextBlocks
                // matches only the current options.
                this.AnswerPanel.Children.Clear();
                this.optionTextBlocks = new List<TextBlock>();
                this.txtQuestion.Text = value.QuestionText;
                foreach (var item in value.Options)
                {
                    var border = new Border();
                    border.Background = new SolidColorBrush(Colors.LightGray);
                    border.Margin = new Thickness(10);
                    TextBlock option = new TextBlock();
                    option.Text = item.AnswerText;
                    // Each tile carries its option's Id in Tag.
                    option.Tag = item.Id;
                    option.FontSize = 25;
                    option.Margin = new Thickness(15);
                    option.CanDrag = false;
                    border.Child = option;
                    this.AnswerPanel.Children.Add(border);
                    optionTextBlocks.Add(option);
                }

                BitmapImage bitmapImage = new BitmapImage();
                // Skips the image cache, so a file re-downloaded under the same name is read again
                // instead of shown from memory.
                bitmapImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                bitmapImage.UriSource = new Uri("ms-appdata:///local/" + value.QuestionImage);
                this.QuestionImage.Source = bitmapImage;
            }
        }

        public Action OnStartAnswering { get; set; }

        public Action<Guid, Guid> OnAnswerSelected { get; set; }

        public Action<Guid, Guid> OnCorrect { get; set; }

        public Action<Guid, Guid> OnInCorrect { get; set; }

        public Action OnSrStart { get; set; }

        public Action OnSrStop { get; set; }

        private List<TextBlock> optionTextBlocks;

        private bool isAnswerCorrect;

        private CoreDispatcher dispatcher;

        private SRHelper sr;

        /// <summary>
        /// True while the recognizer is listening, and true again while the support file replays
        /// after a correct answer; QuestionPlayer_MediaEnded reads it to decide whether to raise
        /// OnCorrect.
        /// </summary>
        private bool isAnswering;

        /// <summary>
        /// Set when the recorded answer audio starts playing, so the next QuestionPlayer MediaEnded
        /// runs the correct or incorrect follow-up.
        /// </summary>
        private bool IsPlayRecord;

        /// <summary>
        /// Null until recognition completes; if no option matched, it becomes a placeholder with
        /// IsAnswer false and an empty Id.
        /// </summary>
        private Answer userAnswer;

        /// <summary>
        /// Local copy of the question's support file, set by StartAnswer and played by
        /// ShowCorrectAnswer and after a correct answer.
        /// </summary>
        private StorageFile _cacheFile;

        /// <summary>
        /// Once set, it is never cleared here, so every later completion and MediaEnded callback
        /// returns early.
        /// </summary>
        private bool isLeaving;

        private bool isShowCorrectAnswer;
        public QuestionSRClozeControl()
        {
            this.InitializeComponent();
            // Takes the dispatcher of the creating thread, so the control must be built on the UI
            // thread.
            this.dispatcher = Windows.UI.Core.CoreWindow.GetForCurrentThread().Dispatcher;
            this.optionTextBlocks = new List<TextBlock>();
        }

        /// <summary>
        /// Does nothing before an answer exists; afterwards it shows the right or wrong icon
        /// according to userAnswer.
        /// </summary>
        public void DisplayCorrect()
        {
            if (userAnswer != null)
            {
                if (userAnswer.IsAnswer)
                {
                    this.RightIcon.Visibility = Visibility.Visible;
                }
                else
                {
                    this.WrongIcon.Visibility = Visibility.Visible;
                }
            }
        }

        public void DisplayWrong()
        {
            this.WrongIcon.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Clears the score display and icons from any earlier attempt before getting the support
        /// file and starting recognition.
        /// </summary>
        public async void StartAnswer()
        {
            this.isAnswering = true;
            this.IsPlayRecord = false;
            this.ScoreControl.GetResultTextBlock().Text = string.Empty;
            this.ScoreControl.ResetControl();
            this.RightIcon.Visibility = Visibility.Collapsed;
            this.WrongIcon.Visibility = Visibility.Collapsed;
            var cacheFolder = Windows.Storage.ApplicationData.Current.LocalFolder;
            // Keeps the text after the last '/': "media/q1.mp4" gives "q1.mp4", and a path with no
            // '/' is kept whole. A path ending in '/' gives an empty name, and the method then
            // returns without starting recognition.
            var itemName = this.QuestionSource.QuestionSupportFile.Substring(this.QuestionSource.QuestionSupportFile.LastIndexOf('/') + 1, this.QuestionSource.QuestionSupportFile.Length - this.QuestionSource.QuestionSupportFile.LastIndexOf('/') - 1);
            if (!string.IsNullOrEmpty(itemName))
            {
                var result = await cacheFolder.TryGetItemAsync(itemName);
                DownloadManager dManager = new DownloadManager();
                if (result == null)
                {
                    this._cacheFile = await dManager.DownloadFromURLAsync(itemName, cacheFolder);
                }
                else
                {
                    this._cacheFile = result as StorageFile;
                    // A cached file that fails CheckSize is permanently deleted and downloaded
                    // again.
                    var isValidate = await DownloadManager.CheckSize(this._cacheFile);
                    if (!isValidate)
                    {
                        await this._cacheFile.DeleteAsync(StorageDeleteOption.PermanentDelete);
                        this._cacheFile = await dManager.DownloadFromURLAsync(itemName, cacheFolder);
                    }
                }
                dManager = null;
            }
            else
            {
                return;
            }

            // Each call creates a new recognizer, using the system speech language.
            this.sr = new SRHelper(this.dispatcher, SpeechRecognizer.SystemSpeechLanguage);
            this.sr.OnStart = () =>
            {
                OnSrStart?.Invoke();
                // Plays a beep through the background player when recognition starts.
                BackgroundMediaPlayer.Current.SetUriSource(new Uri("ms-appx:///Assets/censor-beep-01.mp3"));
                BackgroundMediaPlayer.Current.Play();
            };
            this.sr.OnHearingSomething = async () =>
            {
                ScoreControl.StartAnimeAsync("Listening...");
            };
            this.sr.OnHearingNothing = async () =>
            {
                ScoreControl.PauseAnimeAsync("Waiting...");
            };
            this.sr.OnCompleted = async (string strResult) =>
            {
                if (this.isLeaving)
                {
                    return;
                }
                // If a file with this name is in the local folder, it is played on QuestionPlayer.
                // Setting isAnswering false and IsPlayRecord true makes the end of that playback
                // run the correct or incorrect follow-up and not OnCorrect.
                const string soundFile = "audio.m4a";
                
                var item = await cacheFolder.TryGetItemAsync(soundFile);
                if (item != null)
                {
                    this.isAnswering = false;
                    this.IsPlayRecord = true;
                    var audio = item as StorageFile;
                    var track = await audio.OpenAsync(FileAccessMode.Read);
                    this.QuestionPlayer.SetSource(track, audio.FileType);
                    this.QuestionPlayer.Play();
                    audio = null;
                }

                this.OnSrStop?.Invoke();
                var result = this.ScoreControl.GetResultTextBlock();
                result.Text = "";
                var listOption = new List<Answer>();
                this.QuestionSource.Options.ToList().ForEach(o =>
                {
                    string blank = this.txtQuestion.Text.Substring(this.txtQuestion.Text.IndexOf('_'), this.txtQuestion.Text.LastIndexOf('_') - this.txtQuestion.Text.IndexOf('_') + 1);
                    var answer = new Answer()
                    {
                        Id = o.Id,
                        IsAnswer = o.IsAnswer,
                        AnswerText = this.txtQuestion.Text.Replace(blank, o.AnswerText)
                    };
                    listOption.Add(answer);
                });
                // Compares the spoken text with each candidate sentence. It may write into the
                // result text block, and it returns the matched answer (or null) with its score.
                var matchAnswer = Com.QUAVAREL.QUARONIA.WinAPP.Helpers.Similiraty.CompareString(listOption, ref result, strResult);
                this.userAnswer = matchAnswer.Key;
                if (this.userAnswer == null)
                {
                    this.userAnswer = new Answer() { IsAnswer = false };
                    this.ScoreControl.SetScoreTextBlock(matchAnswer.Value.ToString());
                    // Guid.Empty as the option id means no option matched.
                    OnAnswerSelected?.Invoke(this.QuestionSource.Id, Guid.Empty);
                }
                else
                {
                    if (this.userAnswer.IsAnswer)
                    {
                        // A correct match always shows at least 80: a score of 65 is shown as
                        // "80", and 92 stays "92".
                        if (matchAnswer.Value < 80)
                        {
                            this.ScoreControl.SetScoreTextBlock("80");
                        }
                        else
                        {
                            this.ScoreControl.SetScoreTextBlock(matchAnswer.Value.ToString());
                        }
                    }
                    else
                    {
                        this.ScoreControl.SetScoreTextBlock(matchAnswer.Value.ToString());
                    }
                    this.ScoreControl.StopAnimeAsync("Stopped.");
                    OnAnswerSelected?.Invoke(this.QuestionSource.Id, this.userAnswer.Id);
                }
            };
            this.sr.OnError = (ex) =>
            {

            };
            await this.sr.Init();
            await this.sr.StartAsync();

            // Raised again here after StartAsync, in addition to the sr.OnStart callback.
            this.OnSrStart?.Invoke();
            this.OnStartAnswering?.Invoke();
        }

        public async void StopAnswer()
        {
            if (this.sr != null)
                await this.sr.StopAsync();
        }

        /// <summary>
        /// Sets isLeaving before stopping anything, so completion and MediaEnded handlers that fire
        /// during shutdown do nothing.
        /// </summary>
        public async void LeaveQuestion()
        {
            this.isLeaving = true;
            if(this.sr!=null)
                await this.sr.StopAsync();

            if (this.QVideoPLayer.CurrentState == MediaElementState.Playing)
            {
                this.QVideoPLayer.Stop();
            }
            if (this.QuestionPlayer.CurrentState == MediaElementState.Playing)
            {
                this.QuestionPlayer.Stop();
            }
        }

        /// <summary>
        /// Needs _cacheFile from an earlier StartAnswer. Each call attaches the ended handler
        /// again, but the isShowCorrectAnswer flag lets OnFinishedPlayCorrectAnswer fire only once
        /// per playback.
        /// </summary>
        public async void ShowCorrectAnswer()
        {
            this.isAnswering = false;
            this.isShowCorrectAnswer = true;
            var fileStream = await this._cacheFile.OpenAsync(FileAccessMode.Read);
            this.QVideoPLayer.SetSource(fileStream, this._cacheFile.FileType);
            this.QVideoPLayer.MediaEnded += QVideoPlayer_PlayCorrectVideoEnded;
            this.QVideoPLayer.Play();
        }
        public Action OnFinishedPlayCorrectAnswer { get; set; }
        private void QVideoPlayer_PlayCorrectVideoEnded(object sender, RoutedEventArgs e)
        {
            if (this.isLeaving)
            {
                return;
            }
            if (this.isShowCorrectAnswer)
            {
                this.isShowCorrectAnswer = false;
                OnFinishedPlayCorrectAnswer?.Invoke();
            }
        }

        /// <summary>
        /// The recording ends with IsPlayRecord set. A correct answer then sets isAnswering and
        /// replays the support file, and the end of that replay raises OnCorrect; a wrong or
        /// missing answer raises OnInCorrect at once.
        /// </summary>
        private async void QuestionPlayer_MediaEnded(object sender, RoutedEventArgs e)
        {
            if (this.isLeaving)
            {
                return;
            }
            if (this.isAnswering)
            {
                OnCorrect?.Invoke(this.QuestionSource.Id, this.userAnswer.Id );
                this.isAnswering = false;
            }
            if (this.IsPlayRecord)
            {
                if (this.userAnswer != null && this.userAnswer.IsAnswer)
                {
                    // The replay is queued on the UI dispatcher because it calls SetSource and
                    // Play on the media element.
                    await dispatcher.RunAsync(CoreDispatcherPriority.Normal, async () =>
                    {
                        this.isAnswering = true;
                        var fileStream = await this._cacheFile.OpenAsync(FileAccessMode.Read);
                        this.QuestionPlayer.SetSource(fileStream, this._cacheFile.FileType);
                        this.QuestionPlayer.Play();
                    });
                }
                else
                {
                    OnInCorrect?.Invoke(this.QuestionSource.Id, this.userAnswer == null ? Guid.Empty : this.userAnswer.Id);
                }
                this.IsPlayRecord = false;
            }
        }
    }
}
