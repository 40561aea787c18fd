/*
 * Plays one video segment and runs a listen-then-speak practice flow over its captions.
 * OnNavigatedTo builds a SegmentViewModel from the Video passed in navigation, and updateUIbyMode
 * enables panels and buttons for the current mode. Each full playback is counted in
 * Player_MediaEnded until the mode moves to Speaking. After that, speak, previous and next seek to
 * one caption at a time, and dispatcherTimer_Tick pauses at that caption's end. Record starts
 * continuous speech recognition and a Library voice recording together, and the recognizer's state
 * events stop the recording after silence and play it back. Shared flags (isPracticing, isPlaying,
 * isRecording, isCompleted) coordinate the handlers, and recognizer callbacks reach the controls
 * through the dispatcher captured on navigation.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Views.Partials;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Globalization;
using Windows.Media;
using Windows.Media.Audio;
using Windows.Media.MediaProperties;
using Windows.Media.SpeechRecognition;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class SegmentView : Page
    {
        /// <summary>
        /// HResult = 2147767561 (unmanaged) = access denied exception (managed) = Access denied  . From StartRecognizingAsync
        /// </summary>
        static uint HResultPrivacyStatementDeclined = 0x80045509;

        /// <summary>
        /// Rebuilt on every navigation from the Video parameter. Most handlers read captions, mode
        /// and watch counts from it, so they assume OnNavigatedTo has already run.
        /// </summary>
        public SegmentViewModel ViewModel { get; set; }
        /// <summary>
        /// Created on the first record click and reused afterwards. Every caller of
        /// uiCompleteSpeechRecognize runs only after that click.
        /// </summary>
        private SpeechRecognizer speechRecognizer;
        /// <summary>
        /// Collects confident recognition results, each followed by a space. It is cleared at the
        /// start of every recording and shown in txtRecordingStatus when recognition stops.
        /// </summary>
        private StringBuilder dictatedTextBuilder;
        /// <summary>
        /// Captured on navigation, because recognizer events and delayed callbacks arrive off the
        /// UI thread and must go through it to touch controls.
        /// </summary>
        private CoreDispatcher dispatcher;

        /// <summary>
        /// True while a single caption is being replayed. Only then does the timer tick pause the
        /// player at endPraticeTime; play/pause clears it so a full playback runs to the end.
        /// </summary>
        private bool isPracticing;
        /// <summary>
        /// End of the caption being practised, set by setPlayerPosition together with the seek.
        /// </summary>
        private TimeSpan endPraticeTime;

        /// <summary>
        /// Index into ViewModel.Captions. Previous and next move it, and setPlayerPosition clamps
        /// values below 0 to 0 and wraps values past the end back to 0.
        /// </summary>
        int currentPracticeIndex = 0;

        /// <summary>
        /// Public reference to the Player element, assigned in OnNavigatedTo.
        /// </summary>
        public MediaElement MyPlayer;

        /// <summary>
        /// Public reference to the frame that hosts VSPTab.
        /// </summary>
        public Frame SegSupportFrame;
        /// <summary>
        /// Initializes a new instance of the <see cref="SegmentView"/> class.
        /// </summary>
        public SegmentView()
        {
            this.InitializeComponent();
            Player.RealTimePlayback = true;

            this.dictatedTextBuilder = new StringBuilder();
            // Assigned before any navigation, so the reference exists even though VSPTab is only
            // loaded into the frame in OnNavigatedTo.
            this.SegSupportFrame = SupportFrame;
            this.noteRepo = new NoteRepository();
        }

        /// <summary>
        /// Drives progress, caption and practice-stop updates. It is started when the player enters
        /// Playing and stopped on Paused.
        /// </summary>
        DispatcherTimer timer;
        private bool isRecording = false;
        private bool displayCC;
        private bool isPlaying = false;
        private bool isCompleted = false;
        private NoteRepository noteRepo;
        /// <summary>
        /// Set to a new timestamp each time sound ends and cleared when sound starts. The delayed
        /// stop callback compares against it, so only the latest silence stops the recording.
        /// </summary>
        private DateTime? stopTime;
        /// <summary>
        /// Records and replays the user's voice. A new instance replaces it on every recording, and
        /// it stays null until the first one.
        /// </summary>
        private Library _library;
        protected async override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            Frame f = MainPage.ContentFrame;
            this.dispatcher = Windows.UI.Core.CoreWindow.GetForCurrentThread().Dispatcher;
            var message = "";
            foreach (PageStackEntry entry in f.BackStack)
            {
                message+=entry.SourcePageType.ToString() + "\n";
            }
            // A refusal only changes the status text; the page still loads and playback still
            // works.
            if (!await AudioCapturePermissions.RequestMicrophonePermission())
            {
                // AudioCapturePermissions.RequestMicrophonePermission() will request access to the microphone.
                txtRecordingStatus.Text = "Permission to access capture resources was not given by the user, reset the application setting in Settings->Privacy->Microphone.";
            }

            // The back button's visibility follows the content frame's back stack.
            if (f.CanGoBack)
                MainPage.NavBackButton.Visibility = Visibility.Visible;
            else
                MainPage.NavBackButton.Visibility = Visibility.Collapsed;
            // The parameter is cast with as, so anything other than a Video reaches the view model
            // as null.
            Video video = e.Parameter as Video;
            this.ViewModel = new SegmentViewModel(video);
            // Awaited before the cover image URL and segment labels are read from the view model.
            await this.ViewModel.GetClassNameAsync();
            // The URI is parsed as absolute, so a relative cover URL throws here.
            Player.PosterSource = new Windows.UI.Xaml.Media.Imaging.BitmapImage(new Uri(this.ViewModel.DataContext.CoverImageURL, UriKind.Absolute));

            // VSPTab receives the same view model instance, so both pages see the same captions
            // and mode.
            this.SupportFrame.Navigate(typeof(VSPTab), this.ViewModel);
            this.MyPlayer = Player;
            txtWatchTimes.Text = ViewModel.NeedWatchTimes.ToString();
            txtSegmentTitle.Text = ViewModel.SegName;
            txtSegDescription.Text = ViewModel.SegDesc;

            // 放在最後
            updateUIbyMode(this.ViewModel.Mode);

            // 動畫
            playPauseIndicator.Begin();
            slowIndicator.Begin();
        }

        /// <summary>
        /// Listening allows only play/pause. Speaking adds slow and speak. Open enables captions,
        /// recording, replay and the speak toggle, and reloads the support frame. Any other mode
        /// leaves the controls as they are.
        /// </summary>
        private void updateUIbyMode(SegmentViewModes mode)
        {

            this.ViewModel.LoadQuizAsync();
            switch (mode)
            {
                case SegmentViewModes.Listening:
                    ListenIncPanel.Visibility = Visibility.Visible;
                    SpeakIncPanel.Visibility = Visibility.Collapsed;
                    OpenIncPanel.Visibility = Visibility.Collapsed;

                    playPauseButton.IsEnabled = true;

                    slowButton.IsEnabled = false;
                    ccButton.IsEnabled = false;

                    speakButton.IsEnabled = false;
                    recordButton.IsEnabled = false;
                    listenRecordButton.IsEnabled = false;
                    // Only Listening mode touches the caption tab; the other modes leave it as it
                    // was.
                    VSPTab.CaptionTab.IsEnabled = false;
                    break;
                case SegmentViewModes.Speaking:
                    ListenIncPanel.Visibility = Visibility.Collapsed;
                    SpeakIncPanel.Visibility = Visibility.Visible;
                    OpenIncPanel.Visibility = Visibility.Collapsed;

                    playPauseButton.IsEnabled = true;
                    slowButton.IsEnabled = true;
                    ccButton.IsEnabled = false;

                    recordButton.IsEnabled = false;
                    listenRecordButton.IsEnabled = false;

                    speakButton.IsEnabled = true ;
                    recordButton.IsEnabled = false;
                    listenRecordButton.IsEnabled = false;

                    break;
                case SegmentViewModes.Open:
                    ListenIncPanel.Visibility = Visibility.Collapsed;
                    SpeakIncPanel.Visibility = Visibility.Collapsed;
                    OpenIncPanel.Visibility = Visibility.Visible;
                    // Navigating again rebuilds VSPTab with the current view model when the page
                    // enters Open mode.
                    this.SupportFrame.Navigate(typeof(VSPTab), this.ViewModel);


                    playPauseButton.IsEnabled = true;
                    slowButton.IsEnabled = true;
                    ccButton.IsEnabled = true;

                    toggelSpeakButton.IsEnabled = true;

                    recordButton.IsEnabled = true;
                    listenRecordButton.IsEnabled = true;
                    speakButton.IsEnabled = true;
                    break;
            }
        }

        /// <summary>
        /// Initialize Speech Recognizer and compile constraints.
        /// </summary>
        /// <param name="recognizerLanguage">Language to use for the speech recognizer</param>
        /// <returns>Awaitable task.</returns>
        private async Task InitializeRecognizer(Language recognizerLanguage)
        {
            // The recognizer is built and wired once, on the first recording.
            if (speechRecognizer == null)
            {
                // The events are wired only here, inside the null check, so later recordings do
                // not attach the handlers twice.
                speechRecognizer = new SpeechRecognizer(recognizerLanguage);
                speechRecognizer.StateChanged += SpeechRecognizer_StateChanged;
                speechRecognizer.HypothesisGenerated += SpeechRecognizer_HypothesisGenerated;
                speechRecognizer.ContinuousRecognitionSession.ResultGenerated += ContinuousRecognitionSession_ResultGenerated;
                speechRecognizer.ContinuousRecognitionSession.Completed += ContinuousRecognitionSession_Completed;
            }
            // Compile the constraint.
            var result = await speechRecognizer.CompileConstraintsAsync();
            // Check to make sure the constraints were in a proper format and the recognizer was able to compile it.
            if (result.Status != SpeechRecognitionResultStatus.Success)
            {
                // A failed compile only shows a dialog. The caller still goes on and tries to
                // start the session.
                await new MessageDialog("Grammar Compilation Failed: " + result.Status.ToString(), "Exception").ShowAsync();
            }
          
        }

        /// <summary>
        /// The state is matched by its lower-cased enum name. Example: sound ends at t, so stopTime
        /// becomes t+3s and a callback is due at t+5s. If sound starts again at t+2s, stopTime
        /// becomes null and that callback does nothing. A later silence sets a new stamp that only
        /// its own callback matches.
        /// </summary>
        async void SpeechRecognizer_StateChanged(SpeechRecognizer sender, SpeechRecognizerStateChangedEventArgs args)
        {
            if (args.State.ToString().ToLower() == "soundended")
            {
                //只要收到聲音結束訊號，延遲五秒將聽寫檔交出來
                var soundEndedTime = this.stopTime = DateTime.Now.AddSeconds(3);
                // The continuation runs off the UI thread, which is why the UI work below goes
                // through the dispatcher.
                await Task.Delay(5000).ContinueWith(async (task) =>
                {
                    // Only when no sound has started or ended again since this one ended.
                    if (this.stopTime == soundEndedTime)
                    {
                        // The voice recording is stopped before the UI is updated and the take is
                        // played back.
                        await this._library.Stop();
                        await dispatcher.RunAsync(CoreDispatcherPriority.Normal, async () => {
                            await this.uiCompleteSpeechRecognize();
                            // Until every caption has been practised, the animations prompt the
                            // user to replay the take and move to the next caption.
                            if (!this.isCompleted)
                            {
                                this.PlayRecordIndicator.Begin();
                                this.NextIndicator.Begin();
                            }
                            try
                            {
                                // Plays back the take that was just recorded. A failure only
                                // appends a note to the status text.
                                await this._library.Play(dispatcher);
                            }
                            catch (Exception)
                            {
                                this.txtRecordingStatus.Text += " 播放失敗！請檢查撥放裝置或聯絡開發人員";
                            }
                        });
                    }
                });
            }
            else if (args.State.ToString().ToLower() == "soundstarted")
            {
                this.stopTime = null;
            }
        }

        /// <summary>
        /// Clears isRecording and then stops the session. The finally block restores the status
        /// text and button label and enables next and replay even when StopAsync throws.
        /// </summary>
        private async Task uiCompleteSpeechRecognize()
        {
            this.isRecording = false;
            try
            {
                await this.speechRecognizer.ContinuousRecognitionSession.StopAsync();
            }
            catch (Exception exception)
            {
                var messageDialog = new MessageDialog(exception.Message, "Exception");
            }
            finally
            {
                // Reset textbox and buttons back to default
                this.txtRecordingStatus.Text = this.dictatedTextBuilder.ToString();
                txtBnSpeak.Text = "Start Speaking";
                nextButton.IsEnabled = true;
                listenRecordButton.IsEnabled = true;
            }
        }
        /// <summary>
        /// Only non-success completions are handled. A timeout and any other failure both show the
        /// dictated text so far and clear isRecording.
        /// </summary>
        private async void ContinuousRecognitionSession_Completed(SpeechContinuousRecognitionSession sender, SpeechContinuousRecognitionCompletedEventArgs args)
        {
            if (args.Status != SpeechRecognitionResultStatus.Success)
            {
                if (args.Status == SpeechRecognitionResultStatus.TimeoutExceeded)
                {
                    // Recognition timed out, so display the text of what was dictated before it timed out
                    await dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal,
                        () =>
                        {
                            this.txtRecordingStatus.Text = this.dictatedTextBuilder.ToString();
                            this.isRecording = false;
                        });
                }
                else
                {
                    // Recognition failed, so display the text of what was dictated before it stopped
                    await dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal,
                        () =>
                        {
                            this.txtRecordingStatus.Text = this.dictatedTextBuilder.ToString();
                            this.isRecording = false;
                        });
                }
            }
        }
        /// <summary>
        /// Medium and High results are appended, so "hello" (High) then "world" (Medium) give
        /// "hello world ". Low or rejected results are dropped, and the status text shows only the
        /// confirmed text.
        /// </summary>
        private async void ContinuousRecognitionSession_ResultGenerated(SpeechContinuousRecognitionSession sender, SpeechContinuousRecognitionResultGeneratedEventArgs args)
        {
            // Check the confidence of the submitted text.
            if (args.Result.Confidence == SpeechRecognitionConfidence.Medium ||
                args.Result.Confidence == SpeechRecognitionConfidence.High)
            {
                // For confident submissions, add the text to the dictated text.
                this.dictatedTextBuilder.Append(args.Result.Text + " ");
                await dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                {
                });
            }
            else
            {
                await dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                {
                    this.txtRecordingStatus.Text = this.dictatedTextBuilder.ToString();

                    string screenStr = args.Result.Text;

                    // 對話太長，截斷
                    if (!String.IsNullOrEmpty(screenStr))
                    {
                        if (screenStr.Length > 25)
                        {
                            screenStr = screenStr.Substring(0, 25) + "...";
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Shows confirmed text followed by the live guess. Example: with "hello " confirmed and a
        /// hypothesis of "wor", the box reads "hello  wor ..." with two spaces, because the builder
        /// already ends with one.
        /// </summary>
        private async void SpeechRecognizer_HypothesisGenerated(SpeechRecognizer sender, SpeechRecognitionHypothesisGeneratedEventArgs args)
        {
            var hypothesis = args.Hypothesis.Text;

            // Update the textbox with the currently confirmed text, and the hypothesis combined.
            string textboxContent = this.dictatedTextBuilder.ToString() + " " + hypothesis + " ...";
            await dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                this.txtRecordingStatus.Text = textboxContent;
            });
        }

        /// <summary>
        /// Playback starts as soon as the media opens. The progress range is in milliseconds to
        /// match the tick, so a 90-second clip gets a maximum of 90000.
        /// </summary>
        private void player_MediaOpened(object sender, RoutedEventArgs e)
        {
            Player.Play();
            playProgressBar.Minimum = 0;
            playProgressBar.Maximum = Player.NaturalDuration.TimeSpan.TotalMilliseconds;
        }

        private async void player_MediaFailed(object sender, ExceptionRoutedEventArgs e)
        {
            await new MessageDialog(e.ErrorMessage).ShowAsync();
        }
        /// <summary>
        /// On each tick the caption is rebuilt from the first caption whose window contains the
        /// position, with both ends inclusive. At a time shared by two captions, the one listed
        /// earlier wins; with no match the caption is left empty.
        /// </summary>
        private void dispatcherTimer_Tick(object sender, object e)
        {
            playProgressBar.Value = Player.Position.TotalMilliseconds;

            txtCaption.Text = "";
            if (this.ViewModel.Captions != null)
            {
                var caption = this.ViewModel.Captions.FirstOrDefault(c => c.StartTime <= Player.Position && c.EndTime >= Player.Position);
                if (caption != null)
                {
                    txtCaption.Text += caption.CaptionText;
                }
            }

            if (this.isPracticing)
            {
                // Stopping at the caption end produces a Paused state, which Player_StatusChanged
                // uses to prompt recording.
                if (Player.Position >= this.endPraticeTime)
                {
                    Player.Pause();
                }
            }
        }

        /// <summary>
        /// Playing switches the icon to pause and starts a new tick timer. Paused stops the timer
        /// and restores the play icon.
        /// </summary>
        private async void Player_StatusChanged(object sender, object args)
        {
            switch (Player.CurrentState)
            {
                case MediaElementState.Playing:
                    PlayPauseIcon.Symbol = Symbol.Pause;
                    timer = new DispatcherTimer();
                    timer.Tick += dispatcherTimer_Tick;
                    timer.Interval = new TimeSpan(0, 0, 0, 0, 1);
                    timer.Start();
                    break;
                case MediaElementState.Paused:
                    Symbol newSymbol = Symbol.Play;

                    if (timer != null)
                        timer.Stop();

                    // Both flags are true only after speak or next, so a pause at a caption's end
                    // prompts recording. A manual pause through play/pause has cleared
                    // isPracticing and does not.
                    if (this.isPracticing && this.isPlaying)
                    {
                        resetButtonForeground();
                        RecordIndicator.Begin();
                    }
                    // The icon update is queued on the page's dispatcher.
                    await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => {
                        this.PlayPauseIcon.Symbol = newSymbol;
                    });
                    break;
            }
        }


        /// <summary>
        /// Every full playback adds a SegmentWatch record, and the mode that call returns is used
        /// unless it is overridden below. Example: NeedWatchTimes 3 drops to 2, then to 1. On the
        /// next end it stays 1 and the mode switches to Speaking.
        /// </summary>
        private async void Player_MediaEnded(object sender, RoutedEventArgs e)
        {
            this.isPlaying = false;

            var mode = await this.ViewModel.AddLearningRecordAsync(LearningTypes.SegmentWatch);

            // 確認看過幾次
            this.hasWatched++;
            // Negative counts are clamped to 0, so both 0 and 1 count as watched enough.
            this.ViewModel.NeedWatchTimes = (this.ViewModel.NeedWatchTimes <= 0 ? 0 : this.ViewModel.NeedWatchTimes);

            if (this.ViewModel.NeedWatchTimes <= 1)
            {
                if (!this.isRecording)
                {
                    mode = SegmentViewModes.Speaking;
                    await this.ViewModel.LoadScriptAsync();
                    SpeakStep1.Visibility = Visibility.Visible;
                    this.resetButtonForeground();
                    watchIndicator.Begin();
                }
                else
                { 
                    // While a recording is running, the end of the video only prompts replaying
                    // and moving on, and the mode from the learning record is kept.
                    this.PlayRecordIndicator.Begin();
                    this.NextIndicator.Begin();
                }
            }
            else
                this.ViewModel.NeedWatchTimes--;
            this.updateUIbyMode(mode);
            txtWatchTimes.Text = this.ViewModel.NeedWatchTimes.ToString();
        }

        /// <summary>
        /// Clamps a negative index to 0 and disables previous. Loads the script if there are no
        /// captions yet. An index past the end wraps to 0 and disables both navigation buttons, so
        /// with 4 captions index 4 becomes 0. With no captions at all it returns without seeking.
        /// </summary>
        private async void setPlayerPosition()
        {
            if (this.currentPracticeIndex < 0)
            {
                this.currentPracticeIndex = 0;
                previousButton.IsEnabled = false;
            }

            if (this.ViewModel.Captions == null || this.ViewModel.Captions.Count() == 0)
            {
                await this.ViewModel.LoadScriptAsync();
            }

            var script = this.ViewModel.Captions.Skip(currentPracticeIndex).FirstOrDefault();
            if (script == null)
            {
                this.currentPracticeIndex = 0;
                script = this.ViewModel.Captions.Skip(currentPracticeIndex).FirstOrDefault();
                previousButton.IsEnabled = false;
                nextButton.IsEnabled = false;
                if (script == null)
                    return;
            }
            // The seek and the stop point always come from the same caption.
            Player.Position = script.StartTime;
            this.endPraticeTime = script.EndTime;
        }

        /// <summary>
        /// Stores the graph from the create result in audioGraph, which the node helpers below
        /// depend on.
        /// </summary>
        private async Task initAudioGraph()
        {
            var result = await AudioGraph.CreateAsync(
                new AudioGraphSettings(Windows.Media.Render.AudioRenderCategory.Media));

            this.audioGraph = result.Graph;
        }

        /// <summary>
        /// Requires audioGraph to be set first. If creation fails, deviceInputNode keeps its
        /// previous value.
        /// </summary>
        async Task createDeviceInputNode()
        {
            // Create an AudioDeviceInputNode to record from the default audio capture device.
            var result = await this.audioGraph.CreateDeviceInputNodeAsync(Windows.Media.Capture.MediaCategory.Media);
            if (result.Status != AudioDeviceNodeCreationStatus.Success)
            {
                // Cannot create device input node
                return;
            }

            this.deviceInputNode = result.DeviceInputNode;

        }

        /// <summary>
        /// Asks the user for a target file and returns if the picker is cancelled. The chosen
        /// extension selects a High-quality WMA, MP3 or WAV profile, and the output node is built
        /// on audioGraph.
        /// </summary>
        private async Task createFileOutputNode(String fileName, StorageFolder saveFolder)
        {
            FileSavePicker picker = new FileSavePicker();
            picker.FileTypeChoices.Add("Pulse Code Modulation", new List<string>() { ".wav" });
            picker.FileTypeChoices.Add("Windows Media Audio", new List<string>() { ".wma" });
            picker.FileTypeChoices.Add("MPEG Audio Layer-3", new List<string>() { ".mp3" });
            picker.SuggestedFileName = "New Audio Track";
            var file = await picker.PickSaveFileAsync();
            if (file == null) return;



            MediaEncodingProfile fileProfile;
            // Lower-casing lets an extension such as ".WAV" match its case.
            var encodingFileExtension = file.FileType.ToString().ToLowerInvariant();
            switch (encodingFileExtension)
            {
                case ".wma":
                    fileProfile = MediaEncodingProfile.CreateWma(Windows.Media.MediaProperties.AudioEncodingQuality.High);
                    break;
                case ".mp3":
                    fileProfile = MediaEncodingProfile.CreateMp3(Windows.Media.MediaProperties.AudioEncodingQuality.High);
                    break;
                case ".wav":
                    fileProfile = MediaEncodingProfile.CreateWav(Windows.Media.MediaProperties.AudioEncodingQuality.High);
                    break;
                default:
                    // Any extension other than the three offered throws.
                    throw new ArgumentException();
            }

            var result = await this.audioGraph.CreateFileOutputNodeAsync(file, fileProfile);
            if (result.Status != AudioFileNodeCreationStatus.Success)
            {
                // FileOutputNode creation failed
                return;
            }

            this.fileOutputNode = result.FileOutputNode;
        }

        /// <summary>
        /// Sets all seven practice-related buttons back to a black foreground before a new prompt
        /// animation runs.
        /// </summary>
        private void resetButtonForeground()
        {
                playPauseButton.Foreground = new SolidColorBrush(Colors.Black);
                slowButton.Foreground = new SolidColorBrush(Colors.Black);
                speakButton.Foreground = new SolidColorBrush(Colors.Black);
                recordButton.Foreground = new SolidColorBrush(Colors.Black);
                listenRecordButton.Foreground = new SolidColorBrush(Colors.Black);
                nextButton.Foreground = new SolidColorBrush(Colors.Black);
                ccButton.Foreground = new SolidColorBrush(Colors.Black);
        }
        /// <summary>
        /// Toggles recording. The first click prepares the recognizer, clears the old text, stops
        /// any voice recording still running and starts a new session with a new Library. A second
        /// click stops through uiCompleteSpeechRecognize.
        /// </summary>
        private async void recordButton_Click(object sender, RoutedEventArgs e)
        {
            if (!this.isRecording)
            {
                await this.InitializeRecognizer(SpeechRecognizer.SystemSpeechLanguage);
                this.txtBnSpeak.Text = "Recording...";
                this.txtRecordingStatus.Text = string.Empty;
                this.dictatedTextBuilder.Clear();

                // The static Recording flag is checked together with the old instance, so a take
                // still running is stopped before the instance is replaced.
                if (Library.Recording && this._library != null)
                {
                    await this._library.Stop();
                }
                this._library = new Library();

                // The session and the voice recording start together, and only when the recognizer
                // is idle.
                if (this.speechRecognizer.State == SpeechRecognizerState.Idle)
                {
                    try
                    {
                        await this.speechRecognizer.ContinuousRecognitionSession.StartAsync();
                        this._library.Record();
                    }
                    catch (Exception ex)
                    {
                        // The uint constant is cast to int so it can be compared with the signed
                        // HResult. A declined privacy statement shows the settings link instead of
                        // a dialog.
                        if (ex.HResult == (int)HResultPrivacyStatementDeclined)
                        {
                            hlOpenPrivacySettings.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            var messageDialog = new MessageDialog(ex.Message, "Exception");

                            await messageDialog.ShowAsync();
                        }
                    }
                }
                this.isRecording = true;

            }
            else
            {
                await uiCompleteSpeechRecognize();
            }
        }

        // Open the Settings panel the Speech privacy policy.
        async void openPrivacySettings_Click(Hyperlink sender, HyperlinkClickEventArgs args)
        {
            // Opens the speech privacy page of Windows Settings through the ms-settings scheme.
            await Windows.System.Launcher.LaunchUriAsync(new Uri("ms-settings:privacy-speechtyping"));
        }

        /// <summary>
        /// Leaves practice mode so the tick no longer stops at a caption end. On the first play the
        /// source is built from the FileDevHost resource plus the segment's file name, and later
        /// clicks reuse it. Slow is enabled only while playing.
        /// </summary>
        private async void playPauseButton_Click(object sender, RoutedEventArgs e)
        {
            this.txtFinishPractice.Text = string.Empty;
            this.isPracticing = false;
            if (!isPlaying)
            {
                if (Player.Source == null)
                {
                    var resourceLoader = new Windows.ApplicationModel.Resources.ResourceLoader();
                    var uriDev = resourceLoader.GetString("FileDevHost");
                    Player.Source = new System.Uri(uriDev + this.ViewModel.DataContext.SupportFileName);
                }
                await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => {
                    Player.Play();
                }); 

                slowButton.IsEnabled = true;
            }
            else
            {
                Player.Pause();
                slowButton.IsEnabled = false;
            }

            // The flag flips on every click, whatever state the player reports.
            isPlaying = !isPlaying;
        }

        /// <summary>
        /// Replays the current caption in practice mode and enables recording for it.
        /// </summary>
        private void speakButton_Click(object sender, RoutedEventArgs e)
        {

            isPracticing = true;
            isPlaying = true;
            recordButton.IsEnabled = true;
            this.txtFinishPractice.Text = string.Empty;
            setPlayerPosition();
            Player.Play();
        }

        /// <summary>
        /// displayCC starts false, so the first click always shows the caption and the next one
        /// hides it.
        /// </summary>
        private void ccButton_Click(object sender, RoutedEventArgs e)
        {
            if (displayCC == true)
            {
                txtCaption.Visibility = Visibility.Collapsed;
            }
            else
            {
                txtCaption.Visibility = Visibility.Visible;
            }

            displayCC = !displayCC;
        }
        /// <summary>
        /// Counts full playbacks in this page instance; it is incremented in Player_MediaEnded.
        /// </summary>
        int hasWatched = 0;

        /// <summary>
        /// Replays the latest take. Before the first recording there is nothing to play and the
        /// click does nothing.
        /// </summary>
        private async void listenRecordButton_Click(object sender, RoutedEventArgs e)
        {
            if (this._library != null)
                await this._library.Play(this.dispatcher);
        }

        /// <summary>
        /// Recording and replay stay disabled until speak or next practises the caption again.
        /// </summary>
        private void previousButton_Click(object sender, RoutedEventArgs e)
        {
            currentPracticeIndex--;
            setPlayerPosition();
            recordButton.IsEnabled = false;
            listenRecordButton.IsEnabled = false;
        }

        /// <summary>
        /// Moving past the last caption marks the segment completed, loads the quiz and switches to
        /// Open mode. setPlayerPosition then wraps the index, so with 5 captions index 5 restarts
        /// practice at caption 0. isCompleted also stops the recognizer callback from showing
        /// prompts.
        /// </summary>
        async private void nextButton_Click(object sender, RoutedEventArgs e)
        {
            currentPracticeIndex++;

            if (currentPracticeIndex >= ViewModel.Captions.Count())
            {
                this.isCompleted = true;
                await this.ViewModel.LoadQuizAsync();
                this.updateUIbyMode(SegmentViewModes.Open);
            }

            isPracticing = true;
            isPlaying = true;
            recordButton.IsEnabled = true;
            this.txtFinishPractice.Text = string.Empty;
            setPlayerPosition();
            Player.Play();
        }

        /// <summary>
        /// The graph and its nodes are assigned by the audio graph helpers above.
        /// </summary>
        private Windows.Media.Audio.AudioGraph audioGraph;
        private Windows.Media.Audio.AudioDeviceInputNode deviceInputNode;
        private Windows.Media.Audio.AudioFileOutputNode fileOutputNode;

        /// <summary>
        /// Switches between half speed and normal speed.
        /// </summary>
        private void slowButton_Click(object sender, RoutedEventArgs e)
        {
            if (!this.isSlow)
                Player.PlaybackRate = .5;
            else
                Player.PlaybackRate = 1;
            this.isSlow = !this.isSlow;
        }

        double originMediaWidth, originMediaHeight;
        /// <summary>
        /// Tracks whether half speed is on; it starts false, matching a normal playback rate.
        /// </summary>
        bool isSlow;

        /// <summary>
        /// Switches the app view into or out of full-screen mode.
        /// </summary>
        private void fullscreenButton_Click(object sender, RoutedEventArgs e)
        {
            var view = ApplicationView.GetForCurrentView();
            if (view.IsFullScreenMode)
            {
                view.ExitFullScreenMode();
            }
            else {
                view.TryEnterFullScreenMode();
            }
        }

        /// <summary>
        /// Shows the speak, record, replay, next and previous buttons and enables speak. In Open
        /// mode this exposes caption practice again.
        /// </summary>
        private void toggelSpeakButton_Click(object sender, RoutedEventArgs e)
        {
            
            speakButton.IsEnabled = true;
            speakButton.Visibility = Visibility.Visible;

            recordButton.Visibility = Visibility.Visible;
            listenRecordButton.Visibility = Visibility.Visible;
            nextButton.Visibility = Visibility.Visible;
            previousButton.Visibility = Visibility.Visible;
        }

        private async void NoteButton_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
