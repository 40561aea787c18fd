using System;
using System.Linq;
using Com.QUAVAREL.QUARONIA.WinAPP.Core.DI;
using Com.QUAVAREL.QUARONIA.WinAPP.Core.Navigation;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers.Messages;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Com.QUAVAREL.QUARONIA.WinAPP.ViewModels;
using Microsoft.Toolkit.Uwp.UI.Controls;
using Windows.Storage;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Physical = Com.QUAVAREL.QUARONIA.Model.Physical;
using Windows.Media.Playback;
using Windows.UI.ViewManagement;
using Windows.System;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Linq;
using Windows.Foundation;
using System.Net.Http;

using Windows.Networking.Connectivity;
using Windows.Media.Capture;

using Windows.Media.MediaProperties;
using Syncfusion.UI.Xaml.Charts;
using Windows.Storage.Streams;
using Windows.Foundation.Collections;
using Windows.Media.Audio;
using Windows.Media.Render;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Windows.Media.Editing;
using Windows.UI.Popups;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class SegmentDetailView : Page
    {

        private SegmentDetailViewModel ViewModel => this.DataContext as SegmentDetailViewModel;
        double step = 0.1;
        private IRepository<Models.NoteModel> noteRepo;

        public SegmentDetailView()
        {
            this.InitializeComponent();

            this.noteRepo = SimpleIoc.Default.GetInstance<IRepository<NoteModel>>();


        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // A PhysicalVideo parameter means the video is opened from local storage.
            var parameter = e.Parameter as Models.Physical.PhysicalVideo;
            if (parameter != null)
            {
                ViewModel.IsFromLocal = true;
                ViewModel.VideoData = parameter;

            }

            // The tuple order is: video, index text, playlist path, breadcrumb value, breadcrumb
            // key, mode flag. Any other parameter type leaves these fields unchanged.
            var m = e.Parameter as Tuple<VideoModel, string, NavPath, string, string, bool>;
            if (m != null)
            {
                ViewModel.IndexStr = m.Item2;
                ViewModel.DataContext = m.Item1;
                ViewModel.PlayListNavPath = m.Item3;
                ViewModel.PlayListNavBrdVal = m.Item4;
                ViewModel.PlayListNavBrdKey = m.Item5;
                ViewModel.isXXXMode = m.Item6;
            }
        }

        bool enableCheat = false;
        public async void TriggerPlayer(object sender, RoutedEventArgs e)
        {
            // A DarkGray replay icon marks a replay already in progress, so further taps are
            // ignored until it is recoloured.
            if (((SolidColorBrush)ReplaySymbol.Foreground).Color == Colors.DarkGray)
            {
                return;
            }
            // Greys out the other controls so play, next, record and replay cannot start while the
            // recording plays back.
            this.PlaySymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
            this.NextSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
            this.ReplayRSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
            this.MicSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
            stopAllIndicator();
            // Only non-Student modes can hear their own recording, unless enableCheat is set.
            if (ViewModel.Mode != VideoMode.Student || enableCheat == true)
            {
                ReplaySymbol.Foreground = new SolidColorBrush(Colors.OrangeRed);
                // The recording is read from the fixed name "audio.m4a" in the local folder, so
                // each new recording replaces the one replayed here.
                var file = await ApplicationData.Current.LocalFolder.TryGetItemAsync("audio.m4a");
                if (file != null)
                {
                    try
                    {
                        var _file = file as StorageFile;
                        var stream = await _file.OpenAsync(FileAccessMode.Read);
                        Resultlayer.SetSource(stream, _file.FileType);
                        Resultlayer.Play();
                        _file = null;
                    }
                    catch (Exception)
                    {
                        await PopMessage.ShowAsync("Replay recorded audio fail, please try record and replay again!", "Warning!");
                    }
                }
                else
                {
                    // With no recording, every icon returns to Black, which also clears the busy
                    // mark checked above.
                    this.ReplaySymbol.Foreground = new SolidColorBrush(Colors.Black);
                    this.PlaySymbol.Foreground = new SolidColorBrush(Colors.Black);
                    this.NextSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    this.ReplayRSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    this.MicSymbol.Foreground = new SolidColorBrush(Colors.Black);
                }
            }

        }

        public async void MakeNote(object sender, RoutedEventArgs e)
        {
            if (!hasTakenNote)
            {
                if (ViewModel.Exam == null)
                {
                    await ViewModel.LoadQuizAsync();
                }
                // The shared App selections lose their parent links and child collections here, so
                // only the selected class, level and unit go into the note. They stay cleared
                // after this method returns.
                App.SelectedClass.Levels = null;
                videoViewModel.ClassData = App.SelectedClass;
                App.SelectedLevel.CurriculumClass = null;
                App.SelectedLevel.Units = null;
                videoViewModel.LevelData = App.SelectedLevel;
                App.SelectedUnit.Level = null;
                App.SelectedUnit.Videos = null;
                videoViewModel.UnitData = App.SelectedUnit;
                var res = await noteRepo.AddVideotNote(videoViewModel);
                // A call that reports success but returns an id of zero or less still counts as a
                // failure.
                if (!res.IsSuccess || res.Data <= 0)
                {
                    await PopMessage.ShowAsync("Add To Note Error!" + res.ErrorMessage, "Error");
                    return;
                }
                await PopMessage.ShowAsync("Note Taken!", "Important!");
                displayNoteTaken();
            }

        }



        public async void getCaches(object sender, RoutedEventArgs e)
        {
            var newFileName = "";
            var localFolder = ApplicationData.Current.LocalFolder;
            DownloadManager _downloader = new DownloadManager();
            // For a name with a path, only the last part is kept. For example, "docs/a/guide.pdf"
            // gives "guide.pdf". Nothing is deleted in this branch.
            if (ViewModel.DataContext.SupportFileName.Contains("/"))
            {
                var start = ViewModel.DataContext.SupportFileName.LastIndexOf("/");
                newFileName = ViewModel.DataContext.SupportFileName.Substring(start + 1, ViewModel.DataContext.SupportFileName.Length - (start + 1));
            }
            else
            {
                newFileName = ViewModel.DataContext.SupportFileName;
                // The stored name gets App.VideoHost put in front of it, so later reads of
                // SupportFileName see the full host path. The local cache is still looked up under
                // the bare name.
                var orignfileName = App.VideoHost + ViewModel.DataContext.SupportFileName;
                ViewModel.DataContext.SupportFileName = orignfileName;
                var file = await localFolder.TryGetItemAsync(newFileName);
                if (file != null)
                {
                    // PermanentDelete skips the recycle bin, so the file has to be downloaded
                    // again.
                    await file.DeleteAsync(StorageDeleteOption.PermanentDelete);
                    await PopMessage.ShowAsync("Cache deleted!", "Important!");
                    return;
                }
                else
                {
                    await PopMessage.ShowAsync("No cache File!", "Important!");
                }

            }

        }
        // Click to play this content
        private async void ItemGridView_ItemClick(object sender, ItemClickEventArgs e)
        {
            var clickedObject = (Com.QUAVAREL.QUARONIA.WinAPP.Models.Script)e.ClickedItem;
            // The player starts at the caption's StartTime and uses EndTime as the pause point
            // that PlayerPauseAction seeks to.
            Player.Position = clickedObject.StartTime;
            PlayerPausePosition = clickedObject.EndTime;
            Player.Play();
            if (isSlowed)
            {
                // The slow rate is set after Play, so slow mode stays at 0.7 for every caption
                // tap.
                Player.PlaybackRate = 0.7;
            }
            this.PlayerPauseAction += () =>
            {
                Player.Position = PlayerPausePosition;
                currentCaption = clickedObject;
            };
        }

   

        private void Tapped_TextBlock(object sender, TappedRoutedEventArgs e)
        {
            // The sender must be a Grid whose DataContext is a Script. Any other sender throws
            // here.
            var clickedObject = (Com.QUAVAREL.QUARONIA.WinAPP.Models.Script)(sender as Grid).DataContext;
            Player.Position = clickedObject.StartTime;
            PlayerPausePosition = clickedObject.EndTime;
            Player.Play();
            if (isSlowed)
            {
                Player.PlaybackRate = 0.7;
            }
            this.PlayerPauseAction += () =>
            {
                Player.Position = PlayerPausePosition;
                currentCaption = clickedObject;
            };
        }

        public async void AddSuggestion(object sender, RoutedEventArgs e)
        {

            var httpClient = new Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories.ReportRepository();
            // The video id goes after the developer marker so each report can be traced to this
            // segment.
            string body = this.txtMsg.Text + Environment.NewLine +
            "******Developer Note*******" + Environment.NewLine +
                         "VideoId: " + this.ViewModel.DataContext.Id.ToString();

            await httpClient.ReportIssueAsync(body, this.txtSubjet.Text, "");
            // The inputs are cleared only after the send completes, so the learner's text stays in
            // place while the report is being sent.
            this.txtMsg.Text = this.txtSubjet.Text = string.Empty;
            this.txtReportResult.Text = "您的意見已送出，謝謝!";
        }
    }
}
