/*
 * Stores the app's data as JSON text files in the app's local folder, using fixed file names.
 * Reads deserialize with Newtonsoft.Json and return the type's default when the file is absent.
 * Writes replace any existing file whole. Removals delete permanently and skip missing files. Two
 * bulk methods clear the six data files, and one of them also clears the settings file.
 */
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using Windows.Storage;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models
{
   public class DataFiles
    {
        public static readonly string LearningFile = "learning.json";
        public static readonly string UserFile = "user.json";
        public static readonly string MemberFile = "member.json";
        public static readonly string ExamFile = "Exam.json";
        public static readonly string NoteVocFile = "NoteVoc.json";

        public static readonly string NoteSegFile = "NoteSeg.json";

        public static readonly string SettingFile = "Setting.json";

        public static async Task<T> GetLocalDataAsync<T>(string fileName)
        {
            // TryGetItemAsync yields null for a missing name, and the pattern match also rejects a
            // folder with that name, so both cases fall through to default: null for reference
            // types, zero for numbers.
            if (await ApplicationData.Current.LocalFolder.TryGetItemAsync(fileName) is StorageFile file)
            {
                string json = await FileIO.ReadTextAsync(file);
                return JsonConvert.DeserializeObject<T>(json); 
            }
            return default;
        }

        public static async Task SaveLocalDataAsync<T>(string fileName, T data)
        {
            // ReplaceExisting overwrites the whole file, so each save must pass the complete
            // object, not just the changed part.
            StorageFile file = await ApplicationData.Current.LocalFolder.CreateFileAsync(fileName, CreationCollisionOption.ReplaceExisting);
            string json = JsonConvert.SerializeObject(data);
            await FileIO.WriteTextAsync(file, json);
        }

        public static async Task RemoveLocalDataAsync(string fileName)
        {
            // A missing file is skipped without error, so removing the same name twice is
            // harmless.
            if (await ApplicationData.Current.LocalFolder.TryGetItemAsync(fileName) is StorageFile file)
            {
                await file.DeleteAsync(StorageDeleteOption.PermanentDelete);
            }
        }

        /// <summary>
        /// Runs the same deletions as RemoveAllLocalDataAsync but leaves SettingFile in place, so
        /// settings survive this reset.
        /// </summary>
        public static async Task RemoveAllLocalDataExceptSettingAsync()
        {
            await DataFiles.RemoveLocalDataAsync(DataFiles.MemberFile);
            await DataFiles.RemoveLocalDataAsync(DataFiles.UserFile);
            await DataFiles.RemoveLocalDataAsync(DataFiles.ExamFile);
            await DataFiles.RemoveLocalDataAsync(DataFiles.LearningFile);
            await DataFiles.RemoveLocalDataAsync(DataFiles.NoteVocFile);
            await DataFiles.RemoveLocalDataAsync(DataFiles.NoteSegFile);
        }

        public static async Task RemoveAllLocalDataAsync()
        {
            await DataFiles.RemoveLocalDataAsync(DataFiles.MemberFile);
            await DataFiles.RemoveLocalDataAsync(DataFiles.UserFile);
            await DataFiles.RemoveLocalDataAsync(DataFiles.ExamFile);
            await DataFiles.RemoveLocalDataAsync(DataFiles.LearningFile);
            await DataFiles.RemoveLocalDataAsync(DataFiles.NoteVocFile);
            await DataFiles.RemoveLocalDataAsync(DataFiles.NoteSegFile);
            await DataFiles.RemoveLocalDataAsync(DataFiles.SettingFile);
        }
    }
}
