using System;
using System.Threading.Tasks;
using Windows.Media.Capture;
using Windows.Media.Core;
using Windows.Media.MediaProperties;
using Windows.Media.Playback;
using Windows.Storage;
using Windows.UI.Core;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Helpers
{
    /// <summary>
    /// Records the microphone to audio.m4a in the local folder (one take at a time, each take
    /// replaces the last) and plays that file back.
    /// </summary>
    public class Library
    {
        public const string AudioFileName = "audio.m4a";

        /// <summary>
        /// True while any Library instance is recording.
        /// </summary>
        public static bool Recording;

        private MediaCapture capture;
        private MediaPlayer player;

        public async Task Record()
        {
            capture = new MediaCapture();
            try
            {
                var file = await ApplicationData.Current.LocalFolder.CreateFileAsync(AudioFileName, CreationCollisionOption.ReplaceExisting);
                await capture.InitializeAsync(new MediaCaptureInitializationSettings { StreamingCaptureMode = StreamingCaptureMode.Audio });
                await capture.StartRecordToStorageFileAsync(MediaEncodingProfile.CreateM4a(AudioEncodingQuality.Auto), file);
                Recording = true;
            }
            catch (Exception)
            {
                // No microphone, no permission, or the last take still open: nothing is recorded
                // and Stop does nothing.
                capture.Dispose();
                capture = null;
            }
        }

        public async Task Stop()
        {
            if (capture == null)
                return;
            await capture.StopRecordAsync();
            capture.Dispose();
            capture = null;
            Recording = false;
        }

        public async Task Play(CoreDispatcher dispatcher)
        {
            var file = await ApplicationData.Current.LocalFolder.GetFileAsync(AudioFileName);
            await dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                if (player == null)
                    player = new MediaPlayer();
                player.Source = MediaSource.CreateFromStorageFile(file);
                player.Play();
            });
        }
    }
}
