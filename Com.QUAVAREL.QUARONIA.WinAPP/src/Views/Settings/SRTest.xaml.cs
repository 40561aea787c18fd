/*
 * Lets the user try speech recognition before logging in. Tapping the hyperlink builds an
 * SRHelper, sets its start and completion callbacks, then initialises it and starts recording to
 * "setting.m4a". On completion the page shows the recognised text and enables the Start button. It
 * also marks every setup check as passed in the saved settings file. The Start button deletes the
 * recording and opens LoginView.
 */
using System;
using Windows.Media.SpeechRecognition;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using static Com.QUAVAREL.QUARONIA.WinAPP.Models.DataFiles;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Settings
{
    public sealed partial class SRTest : Page
    {
        private CoreDispatcher dispatcher = null;
        private Helpers.SRHelper sr = null;
        public SRTest()
        {
            InitializeComponent();
            // The dispatcher is taken from the thread that builds the page and is handed to each
            // SRHelper.
            dispatcher = Windows.UI.Core.CoreWindow.GetForCurrentThread().Dispatcher;
        }



        private async void HyperlinkButton_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            // Each tap builds a new helper, replacing any earlier one.
            sr = new Helpers.SRHelper(dispatcher, SpeechRecognizer.SystemSpeechLanguage);
            sr.OnStart = () =>
            {
                txtSR.Text = "App Is Listening......";
                hlSR.IsEnabled = false;
                pbSR.Visibility = Visibility.Visible;
            };
            sr.OnCompleted = async (strResult) =>
            {
                pbSR.Visibility = Visibility.Collapsed;
                hlSR.IsEnabled = true;
                txtSR.Text = "Click To Start Testing";
                txtSrResult.Text = strResult;
                btnStart.IsEnabled = true;
                // Null means no settings have been saved yet, so defaults are created.
                var setting = await GetLocalDataAsync<Models.DataModels.Settings>(SettingFile);
                if (setting == null)
                {
                    setting = new Models.DataModels.Settings();
                }
                // All four flags are set whatever the recognised text is, even when it is empty.
                setting.IsPassLanguageSetting = true;
                setting.IsPassMicSetting = true;
                setting.IsPassSRSetting = true;
                setting.IsPassTest = true;
                await SaveLocalDataAsync<Models.DataModels.Settings>(SettingFile, setting);
            };
            await sr.Init();
            await sr.StartAsync("setting.m4a");
        }

        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            // This relies on sr having been created by a hyperlink tap. The delete is not awaited,
            // so navigation does not wait for it.
            sr.DeleteRecodingAsync();
            ((Frame)Window.Current.Content).Navigate(typeof(LoginView));
        }
    }
}
