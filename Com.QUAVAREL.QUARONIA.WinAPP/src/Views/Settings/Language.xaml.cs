using System;
using Windows.Media.SpeechRecognition;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Settings
{
    /// <summary>
    /// First setup step: shows the system speech language, which SRTest and the speaking questions
    /// listen in, and opens the Windows page where the learner changes it.
    /// </summary>
    public sealed partial class Language : Page
    {
        public Language()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            txtSpeechLanguage.Text = "Current speech language: " + SpeechRecognizer.SystemSpeechLanguage.DisplayName;
        }

        private async void btnOpenSettings_Click(object sender, RoutedEventArgs e)
        {
            await Windows.System.Launcher.LaunchUriAsync(new Uri("ms-settings:speech"));
        }
    }
}
