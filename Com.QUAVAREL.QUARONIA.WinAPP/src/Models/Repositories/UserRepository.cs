/*
 * Loads the current user from a JSON file in the app's local storage folder into the shared
 * App.User. InitUser creates that file from a default User the first time, then always reads it
 * back. The host strings and the folder are captured once in the constructor.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.ApplicationModel.Resources;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories
{
    public class UserRepository
    {
        #region Properties
        private string apiHost;
        private string fileHost;
        private string userFileName = "user.json";
        /// <summary>
        /// App-local folder, set in the constructor; InitUser needs it to be non-null.
        /// </summary>
        private StorageFolder storageFolder;
        #endregion
        #region Methods

        public UserRepository()
        {
            var resourceLoader = new ResourceLoader();
            // Copied once at construction, so later changes to App.APIHost are not seen by this
            // instance.
            apiHost = App.APIHost;
            fileHost = App.FileHost;
            storageFolder = ApplicationData.Current.LocalFolder;
        }

     
        public async Task InitUser()
        {
            var item = await storageFolder.TryGetItemAsync(userFileName);
            // The as cast gives null when no item exists or when the item is not a file. In both
            // cases the file is created below.
            StorageFile storageFile = item as StorageFile;
            if (storageFile == null)
            {
                storageFile = await storageFolder.CreateFileAsync(userFileName, CreationCollisionOption.ReplaceExisting);

                string value = JsonConvert.SerializeObject(new User());
                await FileIO.WriteTextAsync(storageFile, value);
            }
            // The file is read back even right after it is written, so App.User always comes from
            // the file's contents.
            string valueResult = await FileIO.ReadTextAsync(storageFile);
            // Sets global state: code that reads App.User must await InitUser first.
            App.User = JsonConvert.DeserializeObject<User>(valueResult);
            
        }

        public async Task<double> GetCompleteWeightAsync()
        {
            return 0;
        }

        public async Task<double> GetLearningFrequencyWeightAsync()
        {
            return 0;
        }

        public async Task<double> GetSpeakingFrequencyWeightAsync()
        {
            return 0;
        }

        public async Task<double> GetListeningWeightAsync()
        {
            return 0;
        }

        public async Task<double> GetSpeakingCorrectenceWeightAsync()
        {
            return 0;
        }

        public async Task<double> GetReadingCorrectenceWeightAsync()
        {
            return 0;
        }
        #endregion
    }
}
