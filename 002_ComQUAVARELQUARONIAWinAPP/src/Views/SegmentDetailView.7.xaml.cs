using Com.QUAVAREL.QUARONIA.Model.Portable;
using Com.QUAVAREL.QUARONIA.Model.Portable.Model160;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Com.QUAVAREL.QUARONIA.WinAPP.ViewModels;

using System;
using System.Linq;
using System.Threading.Tasks;
using Windows.ApplicationModel.Resources;
using Windows.Foundation.Metadata;
using Windows.Media.Effects;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.System.Display;
using Windows.UI;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class SegmentDetailView : Page
    {

        #region 播放

        private async Task LoadDevPlayerSourceAsync()
        {
            var RL = new ResourceLoader();
            string DevHost = RL.GetString("FileDevHost");
            string DevSource = RL.GetString("VideoDevSource");
            StorageFolder storageFolder = ApplicationData.Current.LocalFolder;
            string bashPath = "";
            string originalFileName = "";
            StorageFile _cacheFile;
            // A value containing "/" is taken as a full URL and left as is, and only its last
            // segment names the local copy: "a/b/c.mp4" caches as "c.mp4". A bare name is prefixed
            // with the dev source and written back, so a second call takes this branch.
            if (ViewModel.DataContext.SupportFileName.Contains("/"))
            {
                int lastIndexOf = ViewModel.DataContext.SupportFileName.LastIndexOf("/");
                originalFileName =
                    ViewModel.DataContext.SupportFileName.Substring(
                        lastIndexOf + 1,
                        ViewModel.DataContext.SupportFileName.Length - (lastIndexOf + 1));
            }
            else
            {
                originalFileName = ViewModel.DataContext.SupportFileName;
                bashPath = DevSource + ViewModel.DataContext.SupportFileName;
                ViewModel.DataContext.SupportFileName = bashPath;
            }

            // TryGetItemAsync returns null for a missing item instead of throwing, and null
            // selects the download path.
            var file = await storageFolder.TryGetItemAsync(originalFileName);
            var _downloader = new Com.QUAVAREL.QUARONIA.WinAPP.Helpers.DownloadManager();
            if (file == null)
            {
                // The download is started without awaiting so the player can begin streaming from
                // the server at once. The local copy only serves later visits.
                Task.Run(async () =>
                {
                    StorageFile storageFile =
                        await _downloader.DownloadFromURLAsync(ViewModel.DataContext.SupportFileName, storageFolder);
                    _cacheFile = storageFile;

                });
                // While no valid local copy exists, the player always streams from the remote URL.
                Player.Source = new Uri(ViewModel.DataContext.SupportFileName);
            }
            else
            {
                _cacheFile = file as StorageFile;
                // When CheckSize returns false, the cached copy counts as incomplete and is not
                // played.
                var boolSizeTo48 = await Com.QUAVAREL.QUARONIA.WinAPP.Helpers.DownloadManager.CheckSize(_cacheFile);
                if (!boolSizeTo48)
                {
                    // The incomplete file is removed before the new download starts, so the
                    // download writes a fresh file in its place.
                    await _cacheFile.DeleteAsync(StorageDeleteOption.PermanentDelete);
                    Task.Run(async () =>
                    {
                        StorageFile storageFile =
                            await _downloader.DownloadFromURLAsync(ViewModel.DataContext.SupportFileName, storageFolder);
                        _cacheFile = storageFile;

                    });
                    Player.Source = new Uri(ViewModel.DataContext.SupportFileName);
                }
                else
                {
                    _cacheFile = file as StorageFile;
                    Player.Source = new Uri("ms-appdata:///local/" + originalFileName);
                }
            }
        }

        private async void Player_Loaded(object sender, RoutedEventArgs e)
        {
            StorageFolder storageFolder = ApplicationData.Current.LocalFolder;
            string bashPath = "";
            string originalFileName = "";
            StorageFile _cacheFile;
            if (ViewModel.DataContext.SupportFileName.Contains("/"))
            {
                int lastIndexOf = ViewModel.DataContext.SupportFileName.LastIndexOf("/");
                originalFileName =
                    ViewModel.DataContext.SupportFileName.Substring(
                        lastIndexOf + 1,
                        ViewModel.DataContext.SupportFileName.Length - (lastIndexOf + 1));
            }
            else
            {
                // The bare name becomes the local file name, and SupportFileName is rewritten to
                // App.FileHost plus that name. Later calls then see a "/" and keep the rewritten
                // URL.
                originalFileName = ViewModel.DataContext.SupportFileName;
                bashPath = App.FileHost + ViewModel.DataContext.SupportFileName;
                ViewModel.DataContext.SupportFileName = bashPath;
            }

            var file = await storageFolder.TryGetItemAsync(originalFileName);
            var _downloader = new Com.QUAVAREL.QUARONIA.WinAPP.Helpers.DownloadManager();
            if (file == null)
            {
                Task.Run(async () =>
                {
                    StorageFile storageFile =
                        await _downloader.DownloadFromURLAsync(ViewModel.DataContext.SupportFileName, storageFolder);
                    _cacheFile = storageFile;

                });
                Player.Source = new Uri(ViewModel.DataContext.SupportFileName);
            }
            else
            {
                _cacheFile = file as StorageFile;
                // Same size check as in LoadDevPlayerSourceAsync. In this path the existing file
                // is not deleted before the download is started.
                var boolSizeTo48 = await Com.QUAVAREL.QUARONIA.WinAPP.Helpers.DownloadManager.CheckSize(_cacheFile);
                if (!boolSizeTo48)
                {
                    Task.Run(async () =>
                    {
                        StorageFile storageFile =
                            await _downloader.DownloadFromURLAsync(ViewModel.DataContext.SupportFileName, storageFolder);
                        _cacheFile = storageFile;

                    });
                    Player.Source = new Uri(ViewModel.DataContext.SupportFileName);
                }
                else
                {
                    _cacheFile = file as StorageFile;
                    // The cached copy passed the size check, so it is played from the device and
                    // the server is not contacted.
                    Player.Source = new Uri("ms-appdata:///local/" + originalFileName);
                }
            }



        }
        #endregion


        /// <summary>
        /// Passes false to displayCanUnitTestAsync on every refresh.
        /// </summary>
        private async Task RefreshUnitTestDisplayAsync()
        {
            await displayCanUnitTestAsync(false);
        }

    }
}
