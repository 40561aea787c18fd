/*
 * Keeps the API, video-stream and file host addresses in App's static fields and stores them as
 * JSON in host.json in the app's local folder. On first run, InitilalHost and InitilalHostAsync
 * seed the file from the string resources ApiHost, VideoSource and FileHost, then load the file's
 * values into App. SetHost writes values supplied by the caller, and ResetDefaultAsync writes the
 * resource defaults back. The file's keys come from the anonymous objects' member names, which the
 * init methods read back by name.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using Windows.Storage;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Windows.ApplicationModel.Resources;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories
{
    public class HostRepository
    {
        private string hostFileName { get; set; }
        /// <summary>
        /// LocalFolder persists between launches, so hosts set once are reused on later starts.
        /// </summary>
        StorageFolder storageFolder = ApplicationData.Current.LocalFolder;


        public HostRepository()
        {
            hostFileName = "host.json";
        }
        public async Task SetHost(string apiHost, string streamHost, string fileHost)
        {
           
            var file = await storageFolder.TryGetItemAsync(hostFileName) as StorageFile;
            if (file == null)
            {
                file = await storageFolder.CreateFileAsync(hostFileName, CreationCollisionOption.ReplaceExisting);
            }
            // Member names become the JSON keys apiHost, streamHost and fileHost, matching what
            // the init methods index.
            string body = JsonConvert.SerializeObject(new
            {
                apiHost,
                streamHost,
                fileHost
            });
            await FileIO.WriteTextAsync(file, body);
            // App is updated only after the write completes, so a failed write leaves the
            // in-memory hosts unchanged.
            App.APIHost = apiHost;
            App.VideoHost = streamHost;
            App.FileHost = fileHost;
        }

        /// <summary>
        /// Being async void, this returns to its caller at the first await, before App's hosts are
        /// set, and it cannot be awaited.
        /// </summary>
        public async void InitilalHost()
        {
            var file = await storageFolder.TryGetItemAsync(hostFileName) as StorageFile;
            if (file == null)
            {
                file = await storageFolder.CreateFileAsync(hostFileName, CreationCollisionOption.ReplaceExisting);
                var resourceLoader = new ResourceLoader();
                // Resource strings supply the defaults written on first run.
                App.APIHost = resourceLoader.GetString("ApiHost");
                App.VideoHost =resourceLoader.GetString("VideoSource");
                App.FileHost = resourceLoader.GetString("FileHost");
                string body = JsonConvert.SerializeObject(new
                {
                    apiHost = App.APIHost,
                    streamHost = App.VideoHost,
                    fileHost = App.FileHost
                });
                await FileIO.WriteTextAsync(file, body);
            }
            // The file is read back even when it was just created, so App always ends up with the
            // file's values.
            string text = await FileIO.ReadTextAsync(file);
            JObject data = JObject.Parse(text);
            // If the file lacks a key, the indexer yields null and ToString throws.
            App.APIHost = data["apiHost"].ToString();
            App.VideoHost = data["streamHost"].ToString();
            App.FileHost = data["fileHost"].ToString();
        }
         
        /// <summary>
        /// Same steps as InitilalHost, but the returned Task lets startup wait until App's hosts
        /// are loaded.
        /// </summary>
        public async Task InitilalHostAsync()
        {
            var file = await storageFolder.TryGetItemAsync(hostFileName) as StorageFile;
            if (file == null)
            {
                file = await storageFolder.CreateFileAsync(hostFileName, CreationCollisionOption.ReplaceExisting);
                var resourceLoader = new ResourceLoader();
                App.APIHost = resourceLoader.GetString("ApiHost");
                App.VideoHost = resourceLoader.GetString("VideoSource");
                App.FileHost = resourceLoader.GetString("FileHost");
                string body = JsonConvert.SerializeObject(new
                {
                    apiHost = App.APIHost,
                    streamHost = App.VideoHost,
                    fileHost = App.FileHost
                });
                await FileIO.WriteTextAsync(file, body);
            }
            string text = await FileIO.ReadTextAsync(file);
            JObject data = JObject.Parse(text);
            App.APIHost = data["apiHost"].ToString();
            App.VideoHost = data["streamHost"].ToString();
            App.FileHost = data["fileHost"].ToString();
        }

        /// <summary>
        /// Resource values reach App before the file is touched, so they apply for this session
        /// even if the write fails.
        /// </summary>
        public async void ResetDefaultAsync()
        {
            var resourceLoader = new ResourceLoader();
            App.APIHost = resourceLoader.GetString("ApiHost");
            App.VideoHost = resourceLoader.GetString("VideoSource");
            App.FileHost = resourceLoader.GetString("FileHost");
            var file = await storageFolder.TryGetItemAsync(hostFileName) as StorageFile;
            if (file == null)
            {
                 file = await storageFolder.CreateFileAsync(hostFileName, CreationCollisionOption.ReplaceExisting);
            }
            string body = JsonConvert.SerializeObject(new
            {
                apiHost = App.APIHost,
                streamHost = App.VideoHost,
                fileHost = App.FileHost
            });
            // The write replaces the whole file, so any earlier custom hosts are lost.
            await FileIO.WriteTextAsync(file, body);
        }
    }
}
