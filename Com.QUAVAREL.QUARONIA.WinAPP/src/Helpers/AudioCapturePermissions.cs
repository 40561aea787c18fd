using System;
using System.Threading.Tasks;
using Windows.Media.Capture;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Helpers
{
    /// <summary>
    /// Asks for the microphone (the manifest's microphone capability); Windows shows its consent
    /// prompt the first time.
    /// </summary>
    public static class AudioCapturePermissions
    {
        public static async Task<bool> RequestMicrophonePermission()
        {
            try
            {
                var capture = new MediaCapture();
                await capture.InitializeAsync(new MediaCaptureInitializationSettings
                {
                    StreamingCaptureMode = StreamingCaptureMode.Audio,
                    MediaCategory = MediaCategory.Speech
                });
                capture.Dispose();
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                // The user declined, or turned the microphone off in Settings > Privacy.
                return false;
            }
            catch (Exception)
            {
                // No audio capture device.
                return false;
            }
        }
    }
}
