using System;
using System.Threading.Tasks;
using Windows.Media.Capture;
using Windows.Media.MediaProperties;
using Windows.Media.SpeechRecognition;
using Windows.Storage;
using Windows.UI.Core;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Helpers
{
    /// <summary>
    /// Listens once for speech in the given language while recording the microphone to a file in
    /// the app's local folder. Every callback runs on the dispatcher handed to the constructor, and
    /// OnCompleted runs only after the recording file is closed, so callers can open it there.
    /// </summary>
    public class SRHelper : IDisposable
    {
        private readonly CoreDispatcher dispatcher;
        private readonly Windows.Globalization.Language language;
        private SpeechRecognizer recognizer;
        private MediaCapture mediaCapture;
        private string recordFileName;
        private bool isListening = false;
        private bool isDisposed = false;

        public Action OnStart { get; set; }
        public Action OnHearingSomething { get; set; }
        public Action OnHearingNothing { get; set; }
        public Action<string> OnCompleted { get; set; }
        public Action<Exception> OnError { get; set; }

        public SRHelper(CoreDispatcher dispatcher, Windows.Globalization.Language language)
        {
            this.dispatcher = dispatcher;
            this.language = language;
        }

        /// <summary>
        /// Builds the dictation recognizer and the audio-only capture. Called on the UI thread, so
        /// the system can ask the learner for the microphone the first time.
        /// </summary>
        public async Task Init()
        {
            try
            {
                recognizer = new SpeechRecognizer(language);
                recognizer.Constraints.Add(new SpeechRecognitionTopicConstraint(SpeechRecognitionScenario.Dictation, "dictation"));
                await recognizer.CompileConstraintsAsync();
                recognizer.StateChanged += Recognizer_StateChanged;

                mediaCapture = new MediaCapture();
                await mediaCapture.InitializeAsync(new MediaCaptureInitializationSettings
                {
                    StreamingCaptureMode = StreamingCaptureMode.Audio
                });
            }
            catch (Exception ex)
            {
                await RunOnDispatcherAsync(() => OnError?.Invoke(ex));
            }
        }

        /// <summary>
        /// Records to recordFile (replacing an older one) and recognizes one utterance; the
        /// recognized text, empty when nothing was understood, goes to OnCompleted. The task ends
        /// once recording and recognition have started (after OnStart), or failed to.
        /// </summary>
        public Task StartAsync(string recordFile = "audio.m4a")
        {
            var started = new TaskCompletionSource<bool>();
            // Not awaited: the recognition goes on after the start is reported.
            ListenAsync(recordFile, started);
            return started.Task;
        }

        private async Task ListenAsync(string recordFile, TaskCompletionSource<bool> started)
        {
            if (isDisposed || isListening || recognizer == null || mediaCapture == null)
            {
                started.TrySetResult(false);
                return;
            }
            isListening = true;
            recordFileName = recordFile;
            bool isRecording = false;
            try
            {
                StorageFile file = await ApplicationData.Current.LocalFolder.CreateFileAsync(recordFile, CreationCollisionOption.ReplaceExisting);
                await mediaCapture.StartRecordToStorageFileAsync(MediaEncodingProfile.CreateM4a(AudioEncodingQuality.Auto), file);
                isRecording = true;
                await RunOnDispatcherAsync(() => OnStart?.Invoke());
                started.TrySetResult(true);

                SpeechRecognitionResult result = await recognizer.RecognizeAsync();

                await mediaCapture.StopRecordAsync();
                isRecording = false;
                isListening = false;
                string text = result.Status == SpeechRecognitionResultStatus.Success ? result.Text : string.Empty;
                await RunOnDispatcherAsync(() => OnCompleted?.Invoke(text));
            }
            catch (Exception ex)
            {
                if (isRecording && !isDisposed)
                {
                    try { await mediaCapture.StopRecordAsync(); } catch (Exception) { }
                }
                isListening = false;
                await RunOnDispatcherAsync(() => OnError?.Invoke(ex));
                started.TrySetResult(false);
            }
        }

        /// <summary>
        /// Ends a running recognition, which then completes with what was heard so far. Does
        /// nothing when idle or disposed.
        /// </summary>
        public async Task StopAsync()
        {
            if (isDisposed || !isListening || recognizer == null)
                return;
            try
            {
                if (recognizer.State != SpeechRecognizerState.Idle)
                    await recognizer.StopRecognitionAsync();
            }
            catch (Exception)
            {
                // The recognition ended on its own in the meantime.
            }
        }

        /// <summary>
        /// Deletes the file of the last recording, if there is one.
        /// </summary>
        public async Task DeleteRecodingAsync()
        {
            if (string.IsNullOrEmpty(recordFileName))
                return;
            if (await ApplicationData.Current.LocalFolder.TryGetItemAsync(recordFileName) is StorageFile file)
            {
                await file.DeleteAsync(StorageDeleteOption.PermanentDelete);
            }
        }

        public void Dispose()
        {
            if (isDisposed)
                return;
            isDisposed = true;
            if (recognizer != null)
            {
                recognizer.StateChanged -= Recognizer_StateChanged;
                recognizer.Dispose();
                recognizer = null;
            }
            if (mediaCapture != null)
            {
                mediaCapture.Dispose();
                mediaCapture = null;
            }
        }

        private async void Recognizer_StateChanged(SpeechRecognizer sender, SpeechRecognizerStateChangedEventArgs args)
        {
            switch (args.State)
            {
                case SpeechRecognizerState.SoundStarted:
                case SpeechRecognizerState.SpeechDetected:
                    await RunOnDispatcherAsync(() => OnHearingSomething?.Invoke());
                    break;
                case SpeechRecognizerState.SoundEnded:
                    await RunOnDispatcherAsync(() => OnHearingNothing?.Invoke());
                    break;
            }
        }

        private async Task RunOnDispatcherAsync(Action action)
        {
            await dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => action());
        }
    }
}
