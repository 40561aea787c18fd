/*
 * Shows one vocabulary entry received through navigation, plays its word and sentence audio, and
 * lets the user save it as a note. OnNavigatedTo wraps the passed Vocabulary in a view model and
 * asks the note repository whether it is already noted. Each audio handler reads a file name from
 * that view model, downloads the file into local app storage and plays it through SoundPlayer. The
 * isNoteTaken and hasDisplayed fields decide whether a tap adds a note and whether the UI and
 * messages change, and the handlers expect OnNavigatedTo to have set ViewModel first.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views {
    public sealed partial class VocabularyView : Page {

        /// <summary>
        /// Stays null when navigation carries no Vocabulary, yet every audio and note handler
        /// dereferences it.
        /// </summary>
        public VocabularyViewModel ViewModel;

        NoteRepository noteRepo;
        /// <summary>
        /// Set only through ShowIsNoted; while true, NoteGrid_Tapped adds nothing.
        /// </summary>
        bool isNoteTaken;

        public VocabularyView() {
            this.InitializeComponent();
            noteRepo = new NoteRepository();
        }
        /// <summary>
        /// Turns true after the first success message, after which ShowIsNoted's noted branch
        /// changes no visuals.
        /// </summary>
        bool hasDisplayed;

        protected async override void OnNavigatedTo(NavigationEventArgs e) {
            base.OnNavigatedTo(e);
            MainPage.DeselectMenu();
            // A parameter that is not a Vocabulary gives null, so the page keeps any earlier
            // ViewModel and skips the note check.
            var param = e.Parameter as Vocabulary;
            if (param != null) {
                this.ViewModel = new VocabularyViewModel(param);
            }

            if (param == null) {
                return;
            }

            // Only a successful result with non-null Data marks the entry noted; any other result
            // leaves the default unnoted UI as it is.
            var result = await noteRepo.CheckVocabularyNote(param.Id);
            if (result.IsSuccess) {
                if (result.Data != null) {
                    this.ShowIsNoted(true);
                }
            }
        }

        private async void PlayButton_Click(object sender, RoutedEventArgs e) {
            var downloadManager = new DownloadManager();
            // SoundPlayer is a XAML element, so the work is queued on the UI dispatcher; the async
            // lambda returns at its first await, so awaiting RunAsync does not wait for playback
            // to start.
            await this.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, async () => {

                // The returned file's FileType tells SetSource which format to decode.
                var localFile = await downloadManager.DownloadFromURLAsync(this.ViewModel.DataContext.SupportFileName, ApplicationData.Current.LocalFolder);
                var audioPlayStream = await localFile.OpenAsync(FileAccessMode.Read);

                this.SoundPlayer.SetSource(audioPlayStream, localFile.FileType);
                this.SoundPlayer.Play();
            });
        }

        /// <summary>
        /// Same steps as PlayButton_Click, but with the sentence file name.
        /// </summary>
        private async void PlaySentenceButton_Click(object sender, RoutedEventArgs e) {

            var downloadManager = new DownloadManager();
            await this.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, async () => {

                var localFile = await downloadManager.DownloadFromURLAsync(this.ViewModel.DataContext.SnetenceFileName, ApplicationData.Current.LocalFolder);
                var audioPlayStream = await localFile.OpenAsync(FileAccessMode.Read);

                this.SoundPlayer.SetSource(audioPlayStream, localFile.FileType);
                this.SoundPlayer.Play();
            });
        }

        /// <summary>
        /// Tapping the sentence area plays the same audio as PlaySentenceButton_Click.
        /// </summary>
        private async void SentenceGrid_Tapped(object sender, TappedRoutedEventArgs e) {
            var downloadManager = new DownloadManager();
            await this.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, async () => {

                var localFile = await downloadManager.DownloadFromURLAsync(this.ViewModel.DataContext.SnetenceFileName, ApplicationData.Current.LocalFolder);
                var audioPlayStream = await localFile.OpenAsync(FileAccessMode.Read);

                this.SoundPlayer.SetSource(audioPlayStream, localFile.FileType);
                this.SoundPlayer.Play();
            });
        }

        /// <summary>
        /// Tapping this grid plays the SupportFileName audio, like PlayButton_Click.
        /// </summary>
        private async void Grid_Tapped(object sender, TappedRoutedEventArgs e) {
            var downloadManager = new DownloadManager();
            await this.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, async () => {

                var localFile = await downloadManager.DownloadFromURLAsync(this.ViewModel.DataContext.SupportFileName, ApplicationData.Current.LocalFolder);
                var audioPlayStream = await localFile.OpenAsync(FileAccessMode.Read);

                this.SoundPlayer.SetSource(audioPlayStream, localFile.FileType);
                this.SoundPlayer.Play();
            });
        }

        private async void NoteGrid_Tapped(object sender, TappedRoutedEventArgs e) {

            if (!this.isNoteTaken) {
                var result = await noteRepo.AddVocabularyNote(this.ViewModel.DataContext);

                // Data must be above zero, so a successful call that returns 0 still reaches the
                // warning.
                if (result.IsSuccess && result.Data > 0) {
                    this.ShowIsNoted(true);

                    // hasDisplayed is still false when ShowIsNoted runs above, so the icons switch
                    // before the one-time message.
                    if (!this.hasDisplayed) {
                        await PopMessage.ShowAsync("You Have Noted This Vocabulary!", "Success!");
                        this.hasDisplayed = true;
                    }
                } else {
                    await PopMessage.ShowAsync("Take Note Fail! Please Check your disk is full or not!", "Waring!");
                }
            }
        }

        /// <summary>
        /// The unnoted branch never sets IsTapEnabled back to true.
        /// </summary>
        private void ShowIsNoted(bool isNoted) {
            isNoteTaken = isNoted;
            if (isNoted) {
                if (!this.hasDisplayed) {
                    this.FavIcon.Visibility = Visibility.Visible;
                    this.UnFavIcon.Visibility = Visibility.Collapsed;
                    this.txtNote.Text = "This Vocabulary Is In Note.";
                    this.NoteGrid.IsTapEnabled = false;
                }
            } else {
                this.FavIcon.Visibility = Visibility.Collapsed;
                this.UnFavIcon.Visibility = Visibility.Visible;
                this.txtNote.Text = "Click To Note This Vocabulary.";
            }
        }
    }
}
