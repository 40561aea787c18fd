using System;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Settings
{
    /// <summary>
    /// Second setup step: checks that a microphone is plugged in and that the app may use it, and
    /// opens the Windows microphone privacy page when it may not.
    /// </summary>
    public sealed partial class Mic : Page
    {
        public Mic()
        {
            this.InitializeComponent();
        }

        private async void btnCheckMic_Click(object sender, RoutedEventArgs e)
        {
            // MainPage's check warns the learner itself when no audio input device is found.
            if (!await MainPage.OnAudioErrorDialogAsync())
            {
                txtMicResult.Text = "No microphone found.";
                return;
            }
            // Opening an audio capture makes Windows ask for (or refuse) the microphone.
            if (await AudioCapturePermissions.RequestMicrophonePermission())
                txtMicResult.Text = "The microphone is ready.";
            else
                txtMicResult.Text = "This app may not use the microphone. Allow it in the microphone privacy settings.";
        }

        private async void btnOpenSettings_Click(object sender, RoutedEventArgs e)
        {
            await Windows.System.Launcher.LaunchUriAsync(new Uri("ms-settings:privacy-microphone"));
        }
    }
}
