/*
 * Keeps the user's saved vocabulary words and video segments in two local data files through
 * DataFiles, and returns them grouped for display. Words are kept in NoteVocFile; segments in
 * NoteSegFile, which GetVideoNote, GetQuizNote and GetNoteVideoAsync all read. Add and remove
 * calls load the whole list, change it in memory and save the whole list back. Most methods catch
 * any exception and copy its message into ErrorMessage, without setting IsSuccess true.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Resources;
using Windows.Storage;
using Windows.Storage.Streams;
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Newtonsoft.Json;
using Com.QUAVAREL.QUARONIA.WinAPP.Views;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories
{
    /// <summary>
    /// Has no fields and caches nothing, so every call rereads its file and sees whatever the
    /// previous call saved.
    /// </summary>
    public class NoteRepository
    {

        /// <summary>
        /// Reads the word list and builds a GroupedVocabularyList per letter, with groups in key
        /// order and each word wrapped in a VocabularyListItemViewModel. For the saved words "bee",
        /// "apple", "Art", this gives group "A" holding apple then Art, followed by group "B"
        /// holding bee. Words inside a group keep their file order.
        /// </summary>
        public async Task<Response<ObservableCollection<GroupedVocabularyList>>> GetVocabularyNote()
        {

            var response = new Response<ObservableCollection<GroupedVocabularyList>>();

            try
            {
                var items = await DataFiles.GetLocalDataAsync<List<Vocabulary>>(DataFiles.NoteVocFile);

                ObservableCollection<GroupedVocabularyList> ListOfGroup = new ObservableCollection<GroupedVocabularyList>();
                // No saved word file yet counts as success with an empty list, as for segments.
                if (items == null)
                {
                    response.IsSuccess = true;
                    response.Data = ListOfGroup;
                    return response;
                }
                // Words are grouped by their first character in upper case, so "apple" and "Art"
                // share group "A". An empty Value throws here and ends in the catch.
                var query = from item in items
                            group item by item.Value[0].ToString().ToUpper() into g
                            orderby g.Key
                            select new { GroupName = g.Key, Items = g };

                // The query is deferred and only runs when this loop enumerates it, so a grouping
                // failure is raised here and handled by the catch.
                foreach (var g in query)
                {
                    GroupedVocabularyList info = new GroupedVocabularyList();
                    info.Key = g.GroupName;
                    foreach (Vocabulary item in g.Items)
                    {
                        info.Add(new VocabularyListItemViewModel(item));
                    }
                    ListOfGroup.Add(info);
                }
                response.Data = ListOfGroup;
                response.IsSuccess = true;
            }
            catch (Exception ex)
            {
                // Data stays unset on failure, so callers should check IsSuccess before using it.
                response.ErrorMessage = ex.Message;
            }
            return response;
        }

        /// <summary>
        /// Adds a word only if no saved word has the same Id. Adding a duplicate saves nothing and
        /// leaves IsSuccess unset with no ErrorMessage, which is how callers can tell it apart from
        /// a failure.
        /// </summary>
        public async Task<Response<int>> AddVocabularyNote(Vocabulary data)
        {
            var response = new Response<int>();
            try
            {
                var vocabularies = await DataFiles.GetLocalDataAsync<List<Vocabulary>>(DataFiles.NoteVocFile);
                // With no file yet, an empty list is started, so the first add also creates the
                // file's contents.
                if (vocabularies == null)
                {
                    vocabularies = new List<Vocabulary>();
                }
                // Matching uses Id alone, so a word already present is not updated even if its
                // other fields differ.
                if (vocabularies.Find(v => v.Id == data.Id) == null)
                {
                    vocabularies.Add(data);
                    // Writes the whole list back, replacing the earlier file contents.
                    await DataFiles.SaveLocalDataAsync<List<Vocabulary>>(DataFiles.NoteVocFile, vocabularies);
                    response.IsSuccess = true;
                    response.Data = 1;
                }

            }
            catch (Exception ex)
            {
                response.ErrorMessage = ex.Message;
            }
            return response;
        }

        /// <summary>
        /// First throws when no saved word has this Id, and a missing file gives a null list.
        /// Either way the catch reports it and nothing is saved.
        /// </summary>
        public async Task<Response<int>> RemoveVocabularyNote(Guid vocabularyID)
        {
            var response = new Response<int>();
            try
            {
                var list = await DataFiles.GetLocalDataAsync<List<Vocabulary>>(DataFiles.NoteVocFile);
                // Remove is handed the same object that First took from the list.
                response.Data = list.Remove(list.First(v => v.Id == vocabularyID)) ? 1 : 0;
                await DataFiles.SaveLocalDataAsync<List<Vocabulary>>(DataFiles.NoteVocFile, list);
                response.IsSuccess = true;
            }
            catch (Exception ex)
            {
                response.ErrorMessage = ex.Message;
            }
            return response;
        }

        /// <summary>
        /// Works like RemoveVocabularyNote, but on the segment list in NoteSegFile.
        /// </summary>
        public async Task<Response<int>> RemoveVideoNote(Guid videoID)
        {
            var response = new Response<int>();
            try
            {
                var list = await DataFiles.GetLocalDataAsync<List<VideoViewModel>>(DataFiles.NoteSegFile);
                response.Data = list.Remove(list.First(v => v.Id == videoID)) ? 1 : 0;
                await DataFiles.SaveLocalDataAsync<List<VideoViewModel>>(DataFiles.NoteSegFile, list);
                response.IsSuccess = true;
            }
            catch (Exception ex)
            {
                response.ErrorMessage = ex.Message;
            }
            return response;
        }

        /// <summary>
        /// Reports whether a word is saved: Data is the matching word, or null with IsSuccess still
        /// true when it is not in the list. A missing file gives a null list, which throws and goes
        /// to the catch.
        /// </summary>
        public async Task<Response<Vocabulary>> CheckVocabularyNote(Guid vocabularyID)
        {
            var response = new Response<Vocabulary>();
            try
            {
                var vocabularies = await DataFiles.GetLocalDataAsync<List<Vocabulary>>(DataFiles.NoteVocFile);
                response.Data = vocabularies.FirstOrDefault(v => v.Id == vocabularyID);
                response.IsSuccess = true;
            }
            catch (Exception ex)
            {
                // The chained assignment puts the same message into both ErrorMessage and
                // ErrorMsg.
                response.ErrorMessage = response.ErrorMsg = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// This API is unattainable now
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public async Task<Response<int>> AddQuizNote(Video data)
        {
            // Returns a newly built response without reading data or touching any file.
            var response = new Response<int>();

            return response;
        }

        public async Task<Response<int>> RemoveQuizNote(Guid ExamID)
        {
            var response = new Response<int>();

            try
            {
                // Only creates and disposes a LocalContext. ExamID is not used, and IsSuccess is
                // not set on any path.
                using (var _context = new LocalContext())
                { }
            }
            catch (Exception ex)
            {
                response.ErrorMessage = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Add video segment
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public async Task<Response<int>> AddVideotNote(VideoViewModel data)
        {
            // Works like AddVocabularyNote for segments: an Id already saved means nothing is
            // written and IsSuccess stays unset.
            var response = new Response<int>();
            try
            {
                var videos = await DataFiles.GetLocalDataAsync<List<VideoViewModel>>(DataFiles.NoteSegFile);
                if (videos == null)
                {
                    videos = new List<VideoViewModel>();
                }
                if (videos.Find(v => v.Id == data.Id) == null)
                {
                    videos.Add(data);
                    await DataFiles.SaveLocalDataAsync<List<VideoViewModel>>(DataFiles.NoteSegFile, videos);
                    response.IsSuccess = true;
                    response.Data = 1;
                }

            }
            catch (Exception ex)
            {
                response.ErrorMessage = ex.Message;
            }
            return response;
        }

        /// <summary>
        /// Get video notes grouped by class
        /// </summary>
        /// <returns></returns>
        public async Task<Response<ObservableCollection<GroupedVideoList>>> GetVideoNote()
        {
            // Groups saved segments by ClassName and wraps each one in a VideoListViewModel.
            var response = new Response<ObservableCollection<GroupedVideoList>>();
            try
            {
                var items = await DataFiles.GetLocalDataAsync<List<VideoViewModel>>(DataFiles.NoteSegFile);

                ObservableCollection<GroupedVideoList> ListOfGroup = new ObservableCollection<GroupedVideoList>();
                // No saved segment file yet counts as success with an empty list.
                if (items == null)
                {
                    response.IsSuccess = true;
                    response.Data = ListOfGroup;
                    return response;
                }
                // A null ClassName throws when the query runs, and the whole call then fails
                // through the catch.
                var query = from item in items
                            group item by item.ClassName.ToString() into g
                            orderby g.Key
                            select new { GroupName = g.Key, Items = g };

                foreach (var g in query)
                {
                    GroupedVideoList info = new GroupedVideoList();
                    info.Key = g.GroupName;
                    // Inside a class, segments are ordered by level and then by unit. For example,
                    // A/level1/unit2 and A/level1/unit1 are listed as unit1 then unit2 under group
                    // "A".
                    foreach (VideoViewModel item in g.Items.OrderBy(i => i.LevelName).ThenBy(i => i.UnitName))
                    {
                        info.Add(new VideoListViewModel(item));
                    }
                    ListOfGroup.Add(info);
                }
                response.Data = ListOfGroup;
                response.IsSuccess = true;
            }
            catch (Exception ex)
            {
                response.ErrorMessage = ex.Message;
            }
            return response;
        }

        /// <summary>
        /// Groups the same segment file by Name and adds the VideoViewModel items as they are,
        /// without wrapping them.
        /// </summary>
        public async Task<Response<ObservableCollection<GroupSegmentList>>> GetQuizNote()
        {
            var response = new Response<ObservableCollection<GroupSegmentList>>();

            try
            {
                var items = await DataFiles.GetLocalDataAsync<List<VideoViewModel>>(DataFiles.NoteSegFile);

                ObservableCollection<GroupSegmentList> ListOfGroup = new ObservableCollection<GroupSegmentList>();
                // This method has no null guard, so a missing file makes the query source null.
                // That throws and is reported through the catch, not returned as an empty list.
                var query = from item in items
                            group item by item.Name.ToString() into g
                            orderby g.Key
                            select new { GroupName = g.Key, Items = g };

                foreach (var g in query)
                {
                    GroupSegmentList info = new GroupSegmentList();
                    info.Key = g.GroupName;
                    foreach (VideoViewModel item in g.Items)
                    {
                        info.Add(item);
                    }
                    ListOfGroup.Add(info);
                }
                response.Data = ListOfGroup;
                response.IsSuccess = true;
            }
            catch (Exception ex)
            {
                response.ErrorMessage = ex.Message;
            }
            return response;
        }

        public async Task<Response<Video>> GetNoteVideoAsync(Guid videoId)
        {
            var response = new Response<Video>();

            // Has no try block, so a failure while reading the file reaches the caller as an
            // exception instead of an ErrorMessage.
            var items = await DataFiles.GetLocalDataAsync<List<VideoViewModel>>(DataFiles.NoteSegFile);
            if(items != null)
            {
                // Find returns null when no segment has this Id, so Data can be null while
                // IsSuccess is true.
                response.Data = items.Find(v => v.Id == videoId);
            }
            response.IsSuccess = true;
            return response;
        }
    }
}
