using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Common;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Entities;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Services;
using Microsoft.HockeyApp;
using Newtonsoft.Json;
using Syncfusion.SfChart.UWP;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Core;
using Windows.UI.Text;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    using System;
    using Windows.System;
    using Windows.UI.Core;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Markup;

    public sealed partial class SegmentDetailView : Page
    {
        /// <summary>
        /// Advances to the next practice step. Recording and replay stay disabled until playback of
        /// the next line re-enables them.
        /// </summary>
        private async void NextGrid_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            if (((SolidColorBrush)NextSymbol.Foreground).Color == Windows.UI.Colors.DarkGray ||
                           ((SolidColorBrush)NextSymbol.Foreground).Color == Windows.UI.Colors.OrangeRed)
                return;
            resetPlayer();
            hasRecord = false;
            hasNext = true;
            stopAllIndicator();
            MicSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.DarkGray);
            ReplaySymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.DarkGray);
            ReplayRSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.DarkGray);
            ReplaydGrid.IsTapEnabled = false;
            RecordGrid.IsTapEnabled = false;
            if (Player.Source == null)
                await prepareVideoAsync();

            // Practice only starts when a mode other than the default is set; otherwise only the
            // player is prepared.
            if (ViewModel.Mode != default(SegmentViewModes)) {
                hasTappedNextGrid = true;
                NextSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.OrangeRed);
                isPracticing = true;
                // Seeking before the media has opened would have no target, so it waits for
                // playerMediaOpened.
                if (playerMediaOpened)
                    await setPlayerPositionAsync();
            }


        }

        /// <summary>
        /// Replays the current caption line so the learner can repeat it; logs a Repeat record
        /// before any playback starts.
        /// </summary>
        private async void Rrecord_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            // The symbol colour doubles as button state: dark gray means disabled and orange-red
            // means this action is already running, so either one ignores the tap.
            if (((SolidColorBrush)ReplayRSymbol.Foreground).Color == Windows.UI.Colors.DarkGray ||
               ((SolidColorBrush)ReplayRSymbol.Foreground).Color == Windows.UI.Colors.OrangeRed)
                return;
            await ViewModel.AddLearningRecordAsync( LearningTypes.Repeat);
            IsRepeatTapped = true;
            stopAllIndicator();
            ReplayRSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.OrangeRed);
            ReplaySymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.DarkGray);
            MicSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.DarkGray);
            PlaySymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.DarkGray);

            if (Player.Source == null)
                await prepareVideoAsync();
            // When no caption is selected yet, the first caption is used, and the script is loaded
            // first if the list is empty. First() throws if loading still yields no captions.
            if (currentCaption == null) {
                if (ViewModel.Captions == null || ViewModel.Captions.Count() == 0)
                    await loadScriptAsync();
                currentCaption = ViewModel.Captions.First();
            }

            if (currentCaption != null)
            {
                PlayerStartPosition = currentCaption.StartTime;
                PlayerPausePosition = currentCaption.EndTime;
                // Runs when playback reaches the caption's end. It steps back 200 ms from the end
                // time so the player stays inside the line, then re-enables the other controls.
                PlayerPauseAction = () =>
                {
                    Player.Position = PlayerPausePosition.Subtract(TimeSpan.FromMilliseconds(200));
                    ReplayRSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                    MicSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                    PlaySymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                    ReplaySymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.Black);
                    // Only Speaking mode prompts the learner to record right after the line
                    // finishes.
                    if (ViewModel.Mode == SegmentViewModes.Speaking)
                        beginRecordIndicator();
                    return;
                };
            }
            Player.Play();
            // With slow playback on, the rate is 0.7, so a 3-second line takes about 4.3 seconds.
            if(isSlowed)
                Player.PlaybackRate= 0.7;
            // The position is set after Play() so playback starts from the caption start time.
            Player.Position = PlayerStartPosition;
        }

        /// <summary>
        /// Toggles recording. The first tap starts the recorder and the second stops it, logs the
        /// attempt and plays the recording back.
        /// </summary>
        private async void Record_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            if (((SolidColorBrush)MicSymbol.Foreground).Color == Windows.UI.Colors.DarkGray)
                return;

            stopAllIndicator();
            // enableCheat allows recording even in the default mode.
            if (ViewModel.Mode != default(SegmentViewModes) || enableCheat)
            {

                if (isRecording)
                {
                    MicSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.DarkGray);
                    await recorder.Stop();
                    await ViewModel.AddLearningRecordAsync(LearningTypes.PracticeVideo, 0);
                    isRecording = false;
                    hasRecord = true;
                    hasNext = false;
                    await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    MicSymbol.Glyph = "\uE7C8");


                    // The recorder output is read back from the fixed file name audio.m4a in local
                    // app data; if the file is absent, playback is skipped.
                    var result = await ApplicationData.Current.LocalFolder.TryGetItemAsync("audio.m4a");
                    if (result != null)
                    {

                        StorageFile file = result as StorageFile;
                        var stream = await file.OpenAsync(Windows.Storage.FileAccessMode.Read);
                        Resultlayer.SetSource(stream, file.FileType);
                        Resultlayer.Play();
                        file = null;
                    }

                    // Once the practice index has passed every caption, the quiz loads and a
                    // PracticeQuestion record is logged. That call returns the possibly advanced
                    // mode, which then unlocks buttons or the unit test.
                    if (currentPracticeIndex >= ViewModel.Captions.Count())
                    {
                        await ViewModel.LoadQuizAsync();
                        tempMode = ViewModel.Mode;
                        var newMode = await ViewModel.AddLearningRecordAsync(LearningTypes.PracticeQuestion);
                        if (newMode != tempMode)
                        {
                            // The info pane is shown only if it is collapsed, so that an open pane
                            // is not toggled shut.
                            if (InfoPaneGrid.Visibility == Visibility.Collapsed)
                            {
                                toggleInfoGrid();
                                enableButtonByMode(newMode);
                            }
                            if (newMode == SegmentViewModes.UnitTest)
                                await displayCanUnitTestAsync(true);
                        }
                    }
                }
                else
                {
                    disableAllButtonsExceptRecord();
                    if (Player.CurrentState == MediaElementState.Playing)
                        Player.Pause();
                    gvSentence.IsEnabled = false;
                    MicSymbol.Foreground = new SolidColorBrush(Windows.UI.Colors.OrangeRed);

                    // A new recorder is created for every take, and Stop() is called on this same
                    // instance on the next tap.
                    recorder = new Library();
                    disableAllButtonsExceptRecord();
                    txtSpeed.Text = "Cheking microphone, please wait...";

                    await recorder.Record();

                    isRecording = true;
                    // The UI update goes through the dispatcher because it follows the awaited
                    // recorder start.
                    await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        MicSymbol.Glyph = "\uE009";
                        restoreButtons();
                        txtSpeed.Text = string.Empty;
                        MicSymbol.Visibility = Visibility.Visible;

                    });
                }
            }


        }
    }
}
