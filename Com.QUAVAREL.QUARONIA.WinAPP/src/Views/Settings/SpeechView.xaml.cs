using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Settings
{
    /// <summary>
    /// Third setup step: opens the Windows speech privacy page, where the learner turns on the
    /// online speech recognition that dictation needs.
    /// </summary>
    public sealed partial class SpeechView : Page
    {
        public SpeechView()
        {
            this.InitializeComponent();
        }

        private async void btnOpenSettings_Click(object sender, RoutedEventArgs e)
        {
            await Windows.System.Launcher.LaunchUriAsync(new Uri("ms-settings:privacy-speech"));
        }
    }
}
