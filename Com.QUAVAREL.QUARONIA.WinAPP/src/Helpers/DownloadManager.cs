/*
 * Downloads files from the server at App.FileHost into a local storage folder through the Windows
 * background transfer service, and reuses a local copy when its size matches the server's.
 * DownloadBackgroundUrlFileAsync tracks one transfer in downloadOperation: its progress callback
 * rewrites the public status strings, and PauseDownload, ResumeDownload and CancelDownload act on
 * it. DownloadFromURLAsync and the static CheckLocalAndDownloadAsync return the file only after
 * the transfer ends. CheckSize compares the local size with the server's Content-Length from a
 * HEAD request. SetMediaElementSourceAsync feeds a media element from the local copy, or from the
 * server address when no usable copy exists, and Calculatesize turns byte counts into readable
 * text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Windows.ApplicationModel.Resources;
using Windows.Networking.BackgroundTransfer;
using Windows.Networking.Connectivity;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.Storage.Search;
using Windows.Storage.Streams;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Helpers
{
    /// <summary>
    /// The public string fields are meant to be polled: progressChanged rewrites them as a transfer
    /// advances. A caller must read them from the same instance that started the download.
    /// </summary>
    public class DownloadManager
    {
        /// <summary>
        /// Set true when StartAsync returns or progress reaches 100 percent. Reset to false on
        /// every progress report and on cancellation.
        /// </summary>
        public bool IsDownloadCompleted;
        /// <summary>
        /// These hold kilobytes from integer division by 1024, plus a trailing space, so 1536000
        /// bytes becomes "1500 ". TotalPercent holds the whole percent in the same form.
        /// </summary>
        public string BytesReceived = "0";
        public string TotalBytesToReceive = "0";
        public string TotalPercent = "0";
        public string FileSize = "0";
        /// <summary>
        /// Replaced by the last path segment of the URL each time DownloadBackgroundUrlFileAsync
        /// runs.
        /// </summary>
        public string FileName = "DownloadFileNull.webfile";
        /// <summary>
        /// DownloadStatus holds the readable progress sentence and DownloadTransferStatus the
        /// transfer state label. Both become "Canceled" after a cancelled transfer.
        /// </summary>
        public string DownloadStatus = "Initializing...";
        public string DownloadTransferStatus = "Initializing...";

        /// <summary>
        /// The transfer that PauseDownload and ResumeDownload act on. It is set by
        /// DownloadBackgroundUrlFileAsync and cleared on cancellation or when progress reaches 100
        /// percent.
        /// </summary>
        private DownloadOperation downloadOperation = null;
        /// <summary>
        /// Replaced at each DownloadBackgroundUrlFileAsync call, so CancelDownload reaches only the
        /// most recent tracked transfer. HandleDownloadAsync also passes this token when
        /// reattaching.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Only HandleDownloadAsync adds to and removes from this list.
        /// </summary>
        List<DownloadOperation> activeDownloads;
        /// <summary>
        /// Shared by DownloadBackgroundUrlFileAsync. DownloadFromURLAsync builds its own local
        /// downloader.
        /// </summary>
        BackgroundDownloader backgroundDownloader = new BackgroundDownloader();
        ResourceLoader loader = new ResourceLoader();

        /// <summary>
        /// fileHost is the prefix of every download URI built by the instance methods. The static
        /// and media methods read App.FileHost directly instead.
        /// </summary>
        private string apiHost { get; set; }
        private string fileHost { get; set; }

        public DownloadManager()
        {
            // Both hosts are copied once, so a later reassignment of App's values does not reach
            // an existing instance.
            apiHost = App.APIHost;
            fileHost = App.FileHost;
            activeDownloads = new List<DownloadOperation>();
            cancellationTokenSource = new CancellationTokenSource();
        }
        /// <summary>
        /// Starts a tracked background download into saveFolder and waits for it to end, reporting
        /// through progressChanged. On cancellation the partial file is deleted and the status
        /// fields read "Canceled". Any other exception is caught here, and the method returns
        /// whatever file was created, which may be null.
        /// </summary>
        public async Task<StorageFile> DownloadBackgroundUrlFileAsync(string fileUrl, StorageFolder saveFolder)
        {
            //this source URL for download
            StorageFile file = null;
            // Looks up fileUrl exactly as passed. For a bare name such as "a.mp4", an existing
            // file means nothing is downloaded and null is returned.
            if (await saveFolder.TryGetItemAsync(fileUrl) is StorageFile)
            {
                return null;
            }

            try
            {
                if (saveFolder != null)
                {
                    // Keeps only the text after the last slash: "media/video/a.mp4" has its last
                    // slash at 11, so Substring(12, 5) gives "a.mp4".
                    if (fileUrl.Contains("/"))
                    {
                        var endindex = fileUrl.LastIndexOf("/");
                        fileUrl = fileUrl.Substring((endindex + 1), fileUrl.Length - (endindex + 1));
                    }

                    // The request uses fileHost plus the bare name, so any directory part of
                    // fileUrl is dropped from the URI too.
                    Uri source = new Uri(this.fileHost + fileUrl);
                    FileName = Path.GetFileName(fileUrl);
                    // ReplaceExisting truncates an earlier file of the same name before the
                    // transfer writes into it.
                    file = await saveFolder.CreateFileAsync(FileName, CreationCollisionOption.ReplaceExisting);
                    downloadOperation = backgroundDownloader.CreateDownload(source, file);
                    // Progress<T> posts each report to the synchronization context captured here,
                    // so a call from the UI thread updates the fields on that thread.
                    Progress<DownloadOperation> progressCallback = new Progress<DownloadOperation>(progressChanged);
                    // A fresh source per call means an earlier CancelDownload, which disposed the
                    // old source, cannot cancel this transfer.
                    cancellationTokenSource = new CancellationTokenSource();
                    // Set to 1 only by the cancellation catch. Other exceptions skip the cleanup
                    // below and land in the outer catch.
                    var checkCancel = 0;
                    try
                    {
                        DownloadStatus = "Initializing...";
                        // Awaited until the transfer ends; cancellation surfaces as a
                        // TaskCanceledException.
                        var result = await downloadOperation.StartAsync().AsTask(cancellationTokenSource.Token, progressCallback);
                        IsDownloadCompleted = true;
                    }
                    catch (TaskCanceledException ex)
                    {
                        checkCancel = 1;
                    }

                    if (checkCancel == 1)
                    {
                        // ResultFile is the file handed to CreateDownload, so this removes the
                        // partially written file.
                        await downloadOperation.ResultFile.DeleteAsync();
                        downloadOperation = null;
                        IsDownloadCompleted = false;
                        DownloadStatus = "Canceled";
                        DownloadTransferStatus = "Canceled";
                    }
                }

            }
            catch (Exception ex)
            {

            }
            return file;
        }
        /// <summary>
        /// Returns the cached file when CheckSize confirms its size. Otherwise it recreates the
        /// file, downloads at high priority and returns after the transfer ends. It uses no
        /// progress or cancellation and leaves the status fields untouched, and exceptions are
        /// caught here.
        /// </summary>
        public async Task<StorageFile> DownloadFromURLAsync(string fileUrl, StorageFolder saveFolder)
        {
            StorageFile file = null;
            string fileName = "";

            try
            {
                // Same last-segment rule: "a/b.png" gives "b.png", and a URL ending in "/" gives
                // an empty name.
                if (fileUrl.Contains("/"))
                {
                    var endindex = fileUrl.LastIndexOf("/");
                    fileName = fileUrl.Substring((endindex + 1), fileUrl.Length - (endindex + 1));
                }
                else
                {
                    fileName = fileUrl;
                }

                var cachedItem = await saveFolder.TryGetItemAsync(fileName);
                // A folder with that name is not a StorageFile and falls through to a fresh
                // download, as does a file whose size differs from the server's.
                if (cachedItem != null)
                {
                    if (cachedItem as StorageFile != null)
                    {
                        if (await CheckSize(cachedItem as StorageFile))
                        {
                            return cachedItem as StorageFile;
                        }
                    }
                }


                Uri source = new Uri(this.fileHost + fileName);
                file = await saveFolder.CreateFileAsync(
                                                    fileName, CreationCollisionOption.ReplaceExisting);



                //add for download background    //////
                BackgroundDownloader backgroundDownloader = new BackgroundDownloader();
                DownloadOperation download = backgroundDownloader.CreateDownload(source, file);

                // High priority asks the background transfer service to schedule this ahead of
                // normal-priority transfers.
                download.Priority = BackgroundTransferPriority.High;

                //Attach progress for checking download again if work
                var currentDownloads = await BackgroundDownloader.GetCurrentDownloadsAsync();

                // Every download already known to the background service is reattached without
                // waiting for it, so a paused or slow one does not hold up this download.
                foreach (DownloadOperation operation in currentDownloads)
                {
                    var cancelAttachGroup = new CancellationTokenSource();

                    _ = operation.AttachAsync();
                    cancelAttachGroup.Cancel();
                    cancelAttachGroup = null;
                }

                // Start the download.
                await download.StartAsync();
                // Once the download finishes, file holds the full content.
                cachedItem = null;
                source = null;
                download = null;
                return file;



            }
            catch (Exception ex)
            {
            }


            // Reached only after an exception; file may be null or a partial file.
            return file;
        }
        /// <summary>
        /// Returns null for a null or empty name. Otherwise it returns the local file when
        /// CheckSize accepts it, or the result of a fresh DownloadFromURLAsync on a new instance.
        /// </summary>
        public static async Task<StorageFile> CheckLocalAndDownloadAsync(string filename, StorageFolder storageFolder)
        {
            if (!string.IsNullOrEmpty(filename))
            {
                var file = await storageFolder.TryGetItemAsync(filename);
                DownloadManager downloadManagerObj = new DownloadManager();
                StorageFile storageFile;
                if ((file != null) == true)
                {
                    //check size //
                    storageFile = file as StorageFile;
                    // CheckSize also returns true when the server is unreachable, so an offline
                    // caller keeps the existing copy.
                    if (!await CheckSize(storageFile))
                    {
                        // DownloadFromURLAsync catches its own failures and returns its file,
                        // which may be null or partial.
                        try
                        {
                            storageFile = await downloadManagerObj.DownloadFromURLAsync(filename, storageFolder);
                        }
                        catch (Exception ex)
                        {
                            return null;
                        }
                    }
                }
                else
                {
                    storageFile = await downloadManagerObj.DownloadFromURLAsync(filename, storageFolder);
                }
                return storageFile;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Keeps the download in activeDownloads while it runs and removes it in finally, even on
        /// cancellation or error. When start is false it reattaches with progress reporting and the
        /// shared token. Afterwards it reads the HTTP status code as text, or an empty string when
        /// no response information exists.
        /// </summary>
        private async Task HandleDownloadAsync(DownloadOperation download, bool start)
        {
            try
            {
                activeDownloads.Add(download);

                Progress<DownloadOperation> progressCallback = new Progress<DownloadOperation>(progressChanged);
                // The start path passes no progress callback or token, so only reattached
                // downloads report to progressChanged.
                if (start)
                {
                    // Start the download.
                    await download.StartAsync();
                }
                else
                {
                    // The download was already running when the application started, re-attach the progress handler.
                    await download.AttachAsync().AsTask(cancellationTokenSource.Token, progressCallback);
                }

                ResponseInformation response = download.GetResponseInformation();
                string responseInfo = response == null ? string.Empty : response.StatusCode.ToString();
            }
            catch (TaskCanceledException)
            {

            }
            catch (Exception ex)
            {

            }
            finally
            {
                activeDownloads.Remove(download);
            }
        }

        /// <summary>
        /// Cancelling makes the awaited StartAsync task in DownloadBackgroundUrlFileAsync throw
        /// TaskCanceledException, which runs its delete cleanup. The source is then disposed, and
        /// calling Cancel on a disposed source throws ObjectDisposedException, so call this once
        /// per tracked download.
        /// </summary>
        public void CancelDownload()
        {
            this.cancellationTokenSource.Cancel();
            this.cancellationTokenSource.Dispose();
        }
        /// <summary>
        /// Returns "Pause" on success. Returns "Error pause" when no tracked transfer exists or
        /// Pause throws InvalidOperationException.
        /// </summary>
        public string PauseDownload()
        {
            string message = "Pause";
            try
            {
                // downloadOperation is null when no download has started or it has already
                // completed.
                if (this.downloadOperation == null)
                {
                    return "Error pause";
                }
                this.downloadOperation.Pause();
                message = "Pause";
            }
            catch (InvalidOperationException ex)
            {
                message = "Error pause";
            }

            return message;
        }
        /// <summary>
        /// Mirrors PauseDownload: "Resume" on success, "Error Resume" when nothing is tracked or
        /// Resume throws InvalidOperationException.
        /// </summary>
        public string ResumeDownload()
        {
            string message = "Resume";
            try
            {
                if (this.downloadOperation == null)
                {
                    return "Error Resume";
                }
                this.downloadOperation.Resume();
                message = "Resume";
            }
            catch (InvalidOperationException ex)
            {
                message = "Error Resume";
            }


            return message;
        }
        /// <summary>
        /// For 512000 of 2048000 bytes the percent is 25, giving "500 of 2000 kb. downloaded - %25
        /// complete.". Until the server reports a size, TotalBytesToReceive is 0 and the
        /// floating-point division is by zero, so the percent means nothing until then.
        /// </summary>
        private void progressChanged(DownloadOperation downloadOperation)
        {

            // Each report resets the flag, so it is true only after the 100 percent branch below
            // or after StartAsync returns.
            IsDownloadCompleted = false;
            int precentaged = (int)(100 * ((double)downloadOperation.Progress.BytesReceived / (double)downloadOperation.Progress.TotalBytesToReceive));

            //progress REPORT
            this.DownloadStatus =
                string.Format("{0} of {1} kb. downloaded - %{2} complete.",
                                                                    downloadOperation.Progress.BytesReceived / 1024,
                                                                    downloadOperation.Progress.TotalBytesToReceive / 1024,
                                                                    precentaged);

            this.BytesReceived = string.Format("{0} ", downloadOperation.Progress.BytesReceived / 1024);
            this.TotalBytesToReceive = string.Format("{0} ", downloadOperation.Progress.TotalBytesToReceive / 1024);
            this.TotalPercent = string.Format("{0} ", precentaged);


            // States not listed here, such as Completed or Canceled, leave DownloadTransferStatus
            // as it was.
            switch (downloadOperation.Progress.Status)
            {
                case BackgroundTransferStatus.Running:
                    this.DownloadTransferStatus = "Running...";
                    break;
                case BackgroundTransferStatus.PausedByApplication:
                    this.DownloadTransferStatus = "PausedByApplication.";
                    break;
                case BackgroundTransferStatus.PausedCostedNetwork:
                    this.DownloadTransferStatus = "PausedCostedNetwork.";
                    break;
                case BackgroundTransferStatus.PausedNoNetwork:
                    this.DownloadTransferStatus = "PausedNoNetwork.";
                    break;
                // The error text overwrites the progress sentence built above.
                case BackgroundTransferStatus.Error:
                    this.DownloadTransferStatus = "Error";
                    this.DownloadStatus = "An error occured while downloading.";
                    break;
            }

            // Reaching 100 percent marks completion here and clears downloadOperation, so later
            // Pause or Resume calls report an error.
            if (precentaged >= 100)
            {
                this.downloadOperation = null;
                this.DownloadTransferStatus = "Completed";
                IsDownloadCompleted = true;
            }

        }

        /// <summary>
        /// Asks for headers only and converts ContentLength to megabytes rounded to two places, so
        /// 3670016 bytes gives "3.5 MB".
        /// </summary>
        private async Task<string> GetFileSizeAsync(Uri uriPath)
        {
            // make a request
            var request = System.Net.WebRequest.Create(uriPath);
            request.Method = "HEAD";

            using (WebResponse response = await request.GetResponseAsync())
            {
                return (Math.Round(Convert.ToDouble(response.ContentLength) / 1024 / 1024, 2) + " MB");

            }

        }

        /// <summary>
        /// Reads the stored size in bytes and formats it with Calculatesize.
        /// </summary>
        public async Task<string> GetLocalFileSizeString(StorageFile file)
        {
            var basicProperties = await file.GetBasicPropertiesAsync();
            return Calculatesize(basicProperties.Size);
        }
        /// <summary>
        /// Returns the raw byte count from the file properties, widened to double.
        /// </summary>
        public async Task<double> GetLocalFileSize(StorageFile file)
        {
            var basicProperties = await file.GetBasicPropertiesAsync();
            var size = basicProperties.Size;
            return basicProperties.Size;
        }
        /// <summary>
        /// Chooses the largest unit the value reaches and divides by that power of 1024. Units from
        /// KB up print two decimals and plain bytes print one. For example, 1572864 bytes reaches
        /// the MB branch and divides to 1.5, printed as 1.50.
        /// </summary>
        public string Calculatesize(double sizeInBytes)
        {
            string result;
            // Zero, negative values and fractions up to 0.1 all give "0 bytes".
            if (sizeInBytes <= 0.1)
            {
                result = "0 bytes";
                return result;
            }
            double numSize = 0;
            string suffix;
            // The long cast keeps the product in 64 bits, since 1024 to the fourth power exceeds
            // the int maximum of 2147483647.
            if (sizeInBytes >= (1024 * 1024 * (long)1024 * 1024))
            {
                // The 1024f literal makes the division floating point, so fractions of a unit
                // survive.
                numSize = (sizeInBytes / (1024f * 1024 * 1024 * 1024));
                suffix = " TB";
            }
            else if (sizeInBytes >= 1024 * 1024 * (long)1024)
            {
                numSize = (sizeInBytes / (1024f * 1024 * 1024));
                suffix = " GB";
            }
            else if (sizeInBytes >= 1024 * 1024)
            {
                numSize = (sizeInBytes / (1024f * 1024));
                suffix = " MB";
            }
            else if (sizeInBytes >= 1024)
            {
                numSize = (sizeInBytes / (1024f));
                suffix = " KB";
            }
            else
            {
                numSize = sizeInBytes;
                suffix = " bytes";
            }
            if (suffix != " bytes")
            {
                result = numSize.ToString("0.00") + " " + suffix;
            }
            else
            {
                result = numSize.ToString("0.0") + " " + suffix;
            }
            return result;
        }


        /// <summary>
        /// For media Element use for SetSource
        /// </summary>
        /// <param name="mediaElement"></param>
        /// <param name="fileURL"></param>
        /// <returns></returns>
        public async Task<Windows.UI.Xaml.Controls.MediaElement> SetMediaElementSourceAsync(Windows.UI.Xaml.Controls.MediaElement mediaElement, string fileURL)
        {
            ///for media source
            StorageFolder folder = ApplicationData.Current.LocalFolder;
            // Takes the text after the last '/'. With no slash, LastIndexOf returns -1 and the
            // whole string is kept, while a trailing slash gives an empty name and the exception
            // below.
            string fileName = fileURL.Substring(fileURL.LastIndexOf('/') + 1, (fileURL.Length - (fileURL.LastIndexOf('/')) - 1));
            if (string.IsNullOrEmpty(fileName))
            {
                throw new FileNotFoundException("No Such File! " + fileName);

            }

            // Only the app's LocalFolder is searched.
            var item = await folder.TryGetItemAsync(fileName);

            if (item != null)
            {
                //check file isn't complete download
                StorageFile currentFile = item as StorageFile;
                var basicProperties = await currentFile.GetBasicPropertiesAsync();


                //not complete ll remove in cache
                if (basicProperties.Size != 0)
                {
                    IRandomAccessStream randomAccessStream
                    = await currentFile.OpenAsync(FileAccessMode.Read);
                    mediaElement.SetSource(randomAccessStream, currentFile.FileType);
                }
                else
                {
                    await currentFile.DeleteAsync();
                    // Until the local copy exists, the element streams the file from the server.
                    mediaElement.Source = new Uri(App.FileHost + fileName);
                    DownloadManager downloadManagerObj = new DownloadManager();
                    // The tracked state lives in this new instance, so the caller cannot pause or
                    // watch this transfer. The awaited call also delays returning the element
                    // until the transfer ends.
                    await downloadManagerObj.DownloadBackgroundUrlFileAsync(fileName, folder);

                }

            }
            else
            {
                //Download file form server to media
                mediaElement.Source = new Uri(App.FileHost + fileName);
            }
            return mediaElement;
        }

        /// <summary>
        ///  Check file is same size with remote
        /// </summary>
        /// <param name="cacheFile"></param>
        /// <returns></returns>
        public static async Task<bool> CheckSize(StorageFile cacheFile)
        {
            ulong cacheFileSize = 0;
            try
            {
                var basicProperties = await cacheFile.GetBasicPropertiesAsync();
                cacheFileSize = basicProperties.Size;
            }
            catch (Exception)
            {

            }


            // Create a HTTP web request.
            var webRequest = WebRequest.Create(App.FileHost + cacheFile.Name);

            // This means we'll send a HTTP HEAD command instead of GET.
            // With a HTTP HEAD command, the server only returns the size of the file, and not the contents itself
            webRequest.Method = "HEAD";

            try
            {
                using (var webResponse = await webRequest.GetResponseAsync())
                {
                    // Set our length variable as long as we can convert a string into a ulong
                    // If conversion fails, we'll exit out of this runthrough
                    if (ulong.TryParse
                    (webResponse.Headers["Content-Length"], out ulong length))
                    {
                        Console.WriteLine(length);
                        return cacheFileSize == length;
                    }

                    return false;
                }
            }
            catch (WebException)
            {
                // Offline or the server unreachable: the cached copy cannot be checked, so it is
                // kept and used.
                return true;
            }
        }
    }
}
