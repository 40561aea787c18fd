using System;
using System.IO;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using Windows.Storage;
using Windows.Media.Speech;
using Windows.ApplicationModel.Email;
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers.API;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers.Common;
using Windows.Media.Capture;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class SegmentDetailView : Page
    {
        /// <summary>
        /// Sets the mode label, panel visibility, and each control's colour and tap state for the
        /// given mode. Black means the control is usable and DarkGray means it is disabled. Call
        /// this again after every mode change.
        /// </summary>
        private void enableButtonByMode(SegmentViewModes mode)
        {
            switch (mode)
            {
                case SegmentViewModes.Listening:
                    txtMode.Text = "Watch Mode";
                    gvSentence.Visibility = Visibility.Collapsed;
                    pivItemQuiz.Visibility = Visibility.Collapsed;

                    txtSubtitleHint.Visibility = Visibility.Visible;
                    txtQuizHint.Visibility = Visibility.Visible;

                    PlaySymbol.Foreground = new SolidColorBrush(Colors.Black);
                    PlayGrid.IsTapEnabled = true;

                    SlowSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    SlowGrid.IsTapEnabled = true;

                    NextSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
                    NextGrid.IsTapEnabled = false;

                    ReplayRSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
                    ReplaydGrid.IsTapEnabled = false;

                    MicSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
                    RecordGrid.IsTapEnabled = false;

                    ReplaySymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
                    ReplaydGrid.IsTapEnabled = false;

                    CCSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
                    CCGrid.IsTapEnabled = false;
                    break;
                case SegmentViewModes.Speaking:
                    txtMode.Text = "Speaking Mode";
                    gvSentence.Visibility = Visibility.Collapsed;
                    pivItemQuiz.Visibility = Visibility.Collapsed;

                    txtSubtitleHint.Visibility = Visibility.Visible;
                    txtQuizHint.Visibility = Visibility.Visible;

                    PlaySymbol.Foreground = new SolidColorBrush(Colors.Black);
                    PlayGrid.IsTapEnabled = true;

                    SlowSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    SlowGrid.IsTapEnabled = true;

                    NextSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    NextGrid.IsTapEnabled = true;

                    ReplayRSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    ReplaydGrid.IsTapEnabled = true;

                    MicSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
                    RecordGrid.IsTapEnabled = false;

                    ReplaySymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
                    ReplayGrid.IsTapEnabled = false;
                    // Recording and playing back a recording are offered in Speaking mode only
                    // while repeating or practising. Otherwise they stay grey and untappable.
                    if (IsRepeat||isPracticing)
                    {
                        MicSymbol.Foreground = new SolidColorBrush(Colors.Black);
                        RecordGrid.IsTapEnabled = true;

                        ReplaySymbol.Foreground = new SolidColorBrush(Colors.Black);
                        ReplayGrid.IsTapEnabled = true;
                    }                    

                    CCSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
                    break;
                case SegmentViewModes.Open:
                    txtMode.Text = "Open Mode";

                    // Captions load lazily on the first switch into this mode. The call is not
                    // awaited, so the buttons below update before the script arrives.
                    if (ViewModel.Captions == null)
                    {
                        loadScriptAsync();
                    }
                    
                    txtQuizHint.Visibility = Visibility.Collapsed;
                    pivItemQuiz.Visibility = Visibility.Visible;

                    PlaySymbol.Foreground = new SolidColorBrush(Colors.Black);
                    SlowSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    NextSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    NextGrid.Visibility = Visibility.Collapsed;
                    ReplayRSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    MicSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    ReplaySymbol.Foreground = new SolidColorBrush(Colors.Black);
                    CCSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    piScript.Visibility = Visibility.Visible;
                    gvSentence.Visibility = Visibility.Visible;
                    piQuiz.Visibility = Visibility.Visible;
                    txtSubtitleHint.Visibility = Visibility.Collapsed;

                    break;
                case SegmentViewModes.UnitTest:
                     txtMode.Text = "Open Mode";

                    if (ViewModel.Captions == null)
                    {
                        loadScriptAsync();
                    }

                    PlaySymbol.Foreground = new SolidColorBrush(Colors.Black);
                    SlowSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    NextSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    NextGrid.Visibility = Visibility.Collapsed;
                    ReplayRSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    MicSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    ReplaySymbol.Foreground = new SolidColorBrush(Colors.Black);
                    CCSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    piScript.Visibility = Visibility.Visible;
                    gvSentence.Visibility = Visibility.Visible;
                    piQuiz.Visibility = Visibility.Visible;
                    txtSubtitleHint.Visibility = Visibility.Collapsed;
                    txtQuizHint.Visibility = Visibility.Collapsed;
                    pivItemQuiz.Visibility = Visibility.Visible;
                    break;
            }

            // The info pane is shown on the first mode change only. Later calls leave its
            // visibility alone, even if the user has hidden it.
            if (!hasShown)
            {
                InfoPaneGrid.Visibility = Visibility.Visible;
                hasShown = true;
            }
        }
        
        /// <summary>
        /// Marks the note icon as taken. NoteGrid_Tapped reads hasTakenNote to open the existing
        /// note instead of a new one.
        /// </summary>
        private void displayNoteTaken()
        {
            NoteSymbol.Foreground = new SolidColorBrush(Colors.OrangeRed);
            txtNoteIcon.Text = "Note Taken";
            hasTakenNote = true;
        }

        private void gvVocabulary_ItemClick(object sender, ItemClickEventArgs e)
        {
            var item = (Vocabulary)e.ClickedItem;
            MainPage.ContentFrame.Navigate(typeof(VocabularyView), item);
        }
        private async void gvSentence_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Caption taps only seek in Listening and Speaking modes. Open and UnitTest ignore
            // them here.
            if (ViewModel.Mode != SegmentViewModes.Listening && ViewModel.Mode != SegmentViewModes.Speaking)
                return;

            pauseSpeaking();

            var item = e.ClickedItem as Caption;

            try
            {
                // Clearing the pending pause action keeps an earlier scheduled action from acting
                // on the newly chosen caption.
                PlayerPauseAction = null;
                // TimeSpan(long) counts 100 ns ticks, so these offsets are tiny: a StartTime of
                // 50,000,000 (5 s) gives a pause position of 49,999,000 ticks, 0.1 ms earlier.
                PlayerPausePosition = new TimeSpan(item.StartTime - 1000);
                PlayerStartPosition = new TimeSpan(item.EndTimeAdjusted);

                // The seek lands 200 ticks (20 µs) before the caption start. The pause and start
                // positions are set first, so they are already in place when playback resumes
                // after the await.
                await VedioPlayer.SeekAsync(new TimeSpan(item.StartTime - 200));
            }
            catch (Exception)
            {
            }
        }

        private async void NoteGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            stopAllIndicator();

            // Once a note exists, the stored note is fetched and opened. Otherwise the notepad
            // gets the view model so it can start a new note.
            if (hasTakenNote)
            {
                LoadingIndicator.Visibility = Visibility.Visible;

                var sql = AzureSQLOperator.CreateDefaultConnection();

                var note = await sql.QueryV1(ViewModel.CurrentNote);

                MainPage.ContentFrame.Navigate(typeof(NotePadView), note);
            }
            else
            {
                MainPage.ContentFrame.Navigate(typeof(NotePadView), ViewModel);
            }

            return;
        }

        private void TutorGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // The tutor panel and pvSupport are shown one at a time; each tap swaps them.
            if (TutorPanel.Visibility == Visibility.Collapsed)
            {
                TutorSymbol.Foreground = new SolidColorBrush(Colors.OrangeRed);
                TutorPanel.Visibility = Visibility.Visible;
                pvSupport.Visibility = Visibility.Collapsed;
            }
            else
            {
                TutorSymbol.Foreground = new SolidColorBrush(Colors.Black);
                TutorPanel.Visibility = Visibility.Collapsed;
                pvSupport.Visibility = Visibility.Visible;
            }
        }

        private void CheatGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Switches straight to Open mode and shows the script and quiz, whatever mode was
            // active.
            enableCheat = true;
            ViewModel.Mode = SegmentViewModes.Open;
            enableButtonByMode(ViewModel.Mode);
            WatchGrid.Visibility = Visibility.Collapsed;
            SpeakGrid.Visibility = Visibility.Collapsed;
            OpenGrid.Visibility = Visibility.Visible;
            NextGrid.Visibility = Visibility.Collapsed;
            piScript.Visibility = Visibility.Visible;
            piQuiz.Visibility = Visibility.Visible;
        }
        
        /// <summary>
        /// Stops every button indicator. Callers do this before starting another one or leaving the
        /// player.
        /// </summary>
        private void stopAllIndicator()
        {
            playPauseIndicator.Stop();
            slowIndicator.Stop();
            nextIndicator.Stop();
            repeatIndicator.Stop();
            MicIndicator.Stop();
            PlayRecordIndicator.Stop();
            CCIndicator.Stop();
        }

        private void beginPlayindicator()
        {   
            playPauseIndicator.Begin();
        }

        private void beginSlowIndicator()
        {
            slowIndicator.Begin();
        }

        private void beginNextIndicator()
        {
            nextIndicator.Begin();
        }

        private void beginRepeatIndicator()
        {
            repeatIndicator.Begin();
        }

        private void beginRecordIndicator()
        {
            MicIndicator.Begin();
        }

        private void beginPlayRecordIndicator()
        {
            PlayRecordIndicator.Begin();
        }

        private void beginCCIndicator()
        {
            CCIndicator.Begin();
        }

        private async void ClearGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {

            var item = gvSentence.SelectedItem as Caption;
            // Does nothing when no sentence is selected.
            if ((gvSentence.SelectedItem as Caption) == null)
                return;
            // Running indicators are stopped before the dialog opens, so none keep animating
            // behind it.
            stopAllIndicator();


            // The dialog receives the selected caption's SC and EN text.
            var p = new WordPraticeDialog(item.SC,item.EN);
            await p.ShowAsync();
        }
        
        private void ReportGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            txtReportResult.Text = string.Empty;
            FlyoutBase.ShowAttachedFlyout((FrameworkElement)sender);
        }

        private async void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            txtReportResult.Text = "Reporting..";

            // A report needs a current caption, which exists only after something has been played.
            if (ViewModel.CurrentCaption == null)
            {
                txtReportResult.Text = "Please play audio before you file a report";
                return;
            }
            // A checked caption option files the report as ReportType.SC. Anything else, including
            // an unchecked option, files it as Video.
            var subject = RdoProblemTypeCaption.IsChecked.Value ? ReportType.SC : ReportType.Video;
            var caption = txtProblemReason.Text;
            // Reports under 15 characters are rejected before anything is sent.
            if (caption.Length < 15)
            {
                txtReportResult.Text = "Your report is too short. Please try to make it more informative…";
                return;
            }

            // The context fields are joined with " # ". The final caption joins segment, user text
            // and sender note without separators.
            string segment = $"{ViewModel.CurrentCohort.Name} # {ViewModel.CurrentMission.Name} # {ViewModel.CurrentWords} # {ViewModel.CurrentCaption.SC}";
            string addition = $"From Current User  ({APIHelper.CurrentUser.Name})";

            var report = new Report { ReportType = ReportType.Testing, Subject = subject, Caption = $"{segment}{caption}{addition}" };

            await APIHelper.CreateReport(report);

            txtReportResult.Text = "Done. Hide panel in 3 secs.";
            // The flyout closes 3000 ms after a successful send. Any edits made during that wait
            // are discarded.
            await Task.Delay(3000);
            FlyoutBase.GetAttachedFlyout(ReportGrid).Hide();
        }

        private async Task prepareVideoAsync()
        {
            // Hidden while the video is being located; preparePlayerAsync shows it again.
            VedioPlayer.Visibility = Visibility.Collapsed;

            var vediosUrl = APIHelper.CurrentCohort.getSegmentVideoURL(this.ViewModel.SegmentID);
            bool result = false;

            if (result)
            {
                string folder = APIHelper.CurrentCohort.Name;
                string path = $"MoodleVedios\\{folder}";
                var storageFolder = await ApplicationData.Current.LocalCacheFolder.CreateFolderAsync(path, CreationCollisionOption.OpenIfExists);
                var storageFile = await storageFolder.GetFileAsync($"index.{vediosUrl}");

                ViewModel.VedioUrl = storageFile.Path;
            }
            else
            {
                try
                {
                    ViewModel.VedioUrl = await VideoManager.FetchVideoStream("digitalimpact_" + vediosUrl);
                    // If the segment stream is not found, the "sample" stream is fetched instead.
                    // A null from both, or any exception, leaves VedioUrl null, and
                    // preparePlayerAsync treats that as missing media.
                    ViewModel.VedioUrl = ViewModel.VedioUrl ?? await VideoManager.FetchVideoStream("sample");
                }
                catch (Exception)
                {

                    ViewModel.VedioUrl = null;
                }
            }

          
        }

        private async void preparePlayerAsync()
        {
            // The player stays hidden until a source is set and the first seek succeeds.
            VedioPlayer.Visibility = Visibility.Collapsed;
            ViewModel.CorrectRate = $"{ViewModel.CurrentSegment.ScriptCorrectRate}% Script Correct Rate";

            if (string.IsNullOrWhiteSpace(ViewModel.VedioUrl))
            {
                await prepareVideoAsync();
            }

            // This is checked again after fetching, because prepareVideoAsync can leave the URL
            // empty. The user is told and sent back to SegmentView instead of getting a blank
            // player.
            if (string.IsNullOrWhiteSpace(ViewModel.VedioUrl))
            {
                await new MessageDialog("We have encountered into issues upon locating the required media content. Please report this issue to SynoTix.", "Media Not Found").ShowAsync();
                MainPage.ContentFrame.Navigate(typeof(SegmentView));
                return;
            }

            // The position is reset before the source changes, so a new video starts from zero
            // rather than where the previous one stopped.
            ViewModel.Position = TimeSpan.Zero;
            VedioPlayer.SetSource(new Uri($@"{ViewModel.VedioUrl}"));

            try
            {
                await VedioPlayer.SeekAsync(ViewModel.Position);
            }
            catch (Exception)
            {
                // If the first seek fails, the player stays collapsed and no error is shown.
                return;
            }
            
            VedioPlayer.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Clears the scheduled pause and both positions, so the next play is not limited to an
        /// earlier caption's range.
        /// </summary>
        private void resetPlayer()
        {
            PlayerPauseAction = null;
            PlayerStartPosition = new TimeSpan(0);
            PlayerPausePosition = new TimeSpan(0);
        }
    }
}
