/*
 * Wraps one Video as a bindable segment and loads its related data. The Video constructor copies
 * the name and description, sets NeedWatchTimes to 2, creates the repositories, loads vocabulary
 * at once and may switch Mode to UnitTest. The async methods then fill in the rest: names from the
 * class, level and unit repositories, captions from a downloaded subtitle file, the quiz, the
 * remaining watch count and the mode. The parameterless constructor leaves those repositories
 * null, so every method that uses them needs the Video constructor first; LoadQuizAsync creates
 * its own repository.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Windows.Storage;
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Common;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    /// <summary>
    /// The segment's learning stage; default (Listening) reads as "no practice yet".
    /// </summary>
    public enum SegmentViewModes
    {
        Listening,
        Speaking,
        Open,
        UnitTest,
        // Second name of Listening, the unwatched stage, as the segment page calls it.
        Practice = Listening
    }
    /// <summary>
    /// Only NeedWatchTimes goes through SetProperty and raises change notification; the other
    /// members are plain auto-properties or fields.
    /// </summary>
    public class SegmentViewModel : BindableBase
    {
        private VideoRepository videoRepo;
        private VocabularyRepo vocabularyRepo;
        private LearningRepository learnRepo;
        private ExamRepository examRepo;
        private CurriculumRepository classRepo;
        private LevelRepository levelRepo;
        private UnitRepository unitRepo;
        private int needWatchTimes;
        /// <summary>
        /// Public fields, not properties; set only when GetLevelNameAsync or GetUnitNameAsync finds
        /// a name.
        /// </summary>
        public string LevelName;
        public string UnitName;

        /// <summary>
        /// Copied from the Video's Id in the constructor.
        /// </summary>
        [Key]
        public Guid ID { get; set; }

        public Video DataContext { get; set; }

        public Level CurrentLevel { get; set; }

        public ICollection<Script> Captions { get; set; }

        public IEnumerable<Vocabulary> Vocabularies { get; set; }

        public SegmentViewModes Mode { get; set; }

        public Exam Exam { get; set; }

        /// <summary>
        /// Kept out of mapping; created together with Exam in LoadQuizAsync.
        /// </summary>
        [NotMapped]
        public ExamViewModel ExamViewModel { get; set; }

        public bool IsLocked { get; set; }

        public string ClassName { get; set; }
        public string SegName { get; set; }
        public string SegDesc { get; set; }
        public bool IsNoteDeleting { get; set; }

        public int NeedWatchTimes
        {
            get => needWatchTimes;
            set => SetProperty(ref needWatchTimes, value);
        }

        /// <summary>
        /// Holds the local name of the downloaded support file; stays empty until prepareResource
        /// downloads one.
        /// </summary>
        string cacheName = "";
        public SegmentViewModel() { }

        public SegmentViewModel(Video data)
        {
            DataContext = data;
            ID = data.Id;
            SegName = data.Name;
            // A null or empty description becomes "", so bindings never get null.
            SegDesc = string.IsNullOrEmpty(data.Description) ? "" : data.Description;
            // Starts at 2, the same target that CheckNeedWatchTimesAsync subtracts watch records
            // from.
            NeedWatchTimes = 2;
            videoRepo = new VideoRepository();
            learnRepo = new LearningRepository();
            classRepo = new CurriculumRepository();
            levelRepo = new LevelRepository();
            unitRepo = new UnitRepository();

            vocabularyRepo = new VocabularyRepo();
            // A synchronous call inside the constructor; on failure Vocabularies stays null.
            var result = vocabularyRepo.GetVocabularyByVideo(DataContext.Id);
            if (result.IsSuccess)
            {
                Vocabularies = result.Data;
            }
           
            // CheckMode or AddLearningRecordAsync can later overwrite this mode.
            if(App.CurrentUnitViewModel!=null && App.CurrentUnitViewModel.CanUnitTest)
            {
                Mode = SegmentViewModes.UnitTest;

            }
        }

        private async Task prepareResource()
        {
            // Runs the download on a worker thread; with no SupportFileName, cacheName keeps its
            // old value.
            await Task.Run(async () =>
            {
                if (!string.IsNullOrEmpty(DataContext.SupportFileName))
                {
                    var file = await new DownloadManager().DownloadFromURLAsync(DataContext.SupportFileName, ApplicationData.Current.LocalFolder);
                    cacheName = file.Name;
                }
            });
        }
        public async Task<string> GetClassNameAsync()
        {
            // When no class is found, the method returns "Class 1" but leaves ClassName unchanged.
            var result = await classRepo.GetClassByVideoId(DataContext.Id);
            if (result.IsSuccess && result.Data != null)
            {
                ClassName = result.Data.Name;
                return result.Data.Name;
            }
            else
                return "Class 1";
        }

        public async Task<string> GetLevelNameAsync()
        {
            var result = await levelRepo.GetLevelByVideoIDAsync(DataContext.Id);
            if (result.IsSuccess && result.Data != null)
            {
                LevelName = result.Data.Name;
                return result.Data.Name;
            }
            // An empty string means the repository call failed or found no level, and LevelName is
            // left as it was.
            return "";
        }

        public async Task<string> GetUnitNameAsync()
        {
            var result = await unitRepo.GetUnitByVideoIDAsync(DataContext.Id);
            if (result.IsSuccess && result.Data != null)
            {
                UnitName = result.Data.Name;
                return result.Data.Name;
            }
            return "";
        }
      

        /// <summary>
        /// Captions are appended to any existing list, so a second call adds the same lines again.
        /// </summary>
        public async Task LoadScriptAsync()
        {
            var file = await new DownloadManager()
                .DownloadFromURLAsync(DataContext.ScriptFileName, ApplicationData.Current.LocalFolder);
            var stream = await file.OpenAsync(FileAccessMode.Read);
            var captions = new SubtitleParser()
                .Parse(stream.AsStreamForRead());
            if (Captions == null)
                Captions = new List<Script>();
            foreach (var item in captions)
            {
                var script = new Script
                {
                    StartTime = item.StartOffset,
                    EndTime = item.EndOffset,
                    CaptionText = item.Text,
                };
                Captions.Add(script);
            }

        }

        public async Task LoadQuizAsync()
        {
            examRepo = new ExamRepository();

            // On failure, Exam and ExamViewModel keep their previous values.
            var result = await examRepo.GetQuizAsync(DataContext.Id);
            if (result.IsSuccess)
            {
                Exam = result.Data;
                ExamViewModel = new ExamViewModel(Exam);
            }
        }

        public async Task CheckNeedWatchTimesAsync()
        {
            var result = await learnRepo.GetLearningRecordByVideoId(DataContext.Id);
            // Counts only Watch records: 1 watch gives 2 - 1 = 1 left, and 3 watches give -1.
            NeedWatchTimes = 2 - result.Data.Count(l => l.Type == LearningTypes.Watch);
            // Clamps negatives, so 3 watches end at 0 rather than -1.
            if (NeedWatchTimes < 0) NeedWatchTimes = 0;
        }
        public async Task CheckMode()
        {
            // Always asks for BaseLevel, whatever CurrentLevel holds; on failure the mode falls
            // back to Listening.
            var r = await videoRepo.GetVideoModeAsync(DataContext.Id, UserLevels.BaseLevel);
            if (r.IsSuccess)
                Mode = r.Data;
            else
                Mode = SegmentViewModes.Listening;

        }

        public async Task<SegmentViewModes> AddLearningRecordAsync(LearningTypes learningType, int videoLength = 0)
        {
            // With no level set, a placeholder with Sort 0 is used, and its Id is the default
            // value.
            if (CurrentLevel == null)
            {
                CurrentLevel = new Level { Sort = 0 };
            }

            // The level's Sort value is cast directly to UserLevels, so Sort 0 maps to the member
            // with value 0.
            UserLevels ul = (UserLevels)CurrentLevel.Sort;



            var r = await learnRepo.AddRecordAsync(DataContext.Id, learningType, ul, CurrentLevel.Id, videoLength);
            if (r.IsSuccess)
            {
                // The repository returns the mode that follows from the new record; a unit test
                // that is now possible overrides it below.
                Mode = r.Data;
                if (App.CurrentUnitViewModel != null)
                {
                    // Awaited, so CanUnitTest on the next line counts the new record.
                    await App.CurrentUnitViewModel.CheckUnitTestAsync();
                    if (App.CurrentUnitViewModel.CanUnitTest)
                    {
                        Mode = SegmentViewModes.UnitTest;

                    }
                }
                    
                // Both branches return Mode; after a failed insert it is the mode from before the
                // call.
                return Mode;
            }
            else
                return Mode;
        }
    }
}
