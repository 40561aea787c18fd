/*
 * Records a member's learning activity on a video segment, works out the segment's mode from those
 * records, and gathers per-level scores from the web API. AddRecordAsync posts each new record to
 * the API and also appends it to the local backup file, whatever the POST outcome. It then reads
 * the file back through GetLearningRecordByVideoId and maps the records to a mode with
 * GetModeFromRecords. Level statistics start from GetUnitTestRecordByLevelAsync, which joins
 * units, exam definitions and the member's exam records into listen, speak and read scores per
 * unit. GetLearningPerformanceByLevelAsync and GetPerformanceDataByLevelAsync add the completion
 * value from GetLevelCompletenceAsync. Each network call builds and disposes its own HttpClient
 * against App.APIHost.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.DataModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Views;
using Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories
{
    /// <summary>
    /// 處理會員學習的Repository
    /// </summary>
    public class LearningRepository
    {
        /// <summary>
        /// Copied from App once, in the constructor. The requests below read App.APIHost directly
        /// at call time, so a later change to App.APIHost reaches the requests but not these
        /// fields.
        /// </summary>
        string apiHost;
        string fileHost;
        /// <summary>
        /// Replaced with a new MemberRepository at the start of every level method that checks for
        /// a local member, so it holds whichever instance the latest such call created.
        /// </summary>
        MemberRepository memRepo;
        public LearningRepository()
        {
            apiHost = App.APIHost;
            fileHost = App.FileHost;
        }

        /// <summary>
        /// 會員的某個Segment開始學習時新增學習紀錄
        /// </summary>
        /// <param name="videoId"></param>
        /// <param name="learningType"></param>
        /// <param name="level"></param>
        /// <param name="levelId"></param>
        /// <param name="videoLength"></param>
        /// <returns></returns>
        public async Task<Response<SegmentViewModes>> AddRecordAsync(Guid videoId, LearningTypes learningType, UserLevels level, Guid levelId, int videoLength = 0)
        {
            // IsSuccess is set true in both branches before the mode is read back, so a failure
            // during that read-back still ends in the outer catch, which turns it back to false.
            var rtn = new Response<SegmentViewModes>();
            try
            {
                //是否已經有影片紀錄,有紀錄只須區分觀看型別(LearningTypes)
                // A missing backup file (no record written yet) reads back as null: no records.
                var localRecords = await DataFiles.GetLocalDataAsync<List<LearningRecord>>(DataFiles.LearningFile) ?? new List<LearningRecord>();
                //是否聽講紀錄
                var watchVideoRecord = localRecords.Where(l => l.VideoID == videoId && l.Type == LearningTypes.Watch); //影片學習紀錄
                //是否口語
                var speakExerciseRecord = localRecords.Where(l => l.VideoID == videoId && l.Type == LearningTypes.Speak); //口說練習紀錄
                //是否閱讀
                var readExeciseRecord = localRecords.Where(l => l.VideoID == videoId && l.Type == LearningTypes.Read); //閱讀練習紀錄

                // Where never returns null, so this test passes only when the backup file holds no
                // Watch, Speak or Read record for this video. Records of any other type do not
                // count.
                if ((watchVideoRecord != null && watchVideoRecord.Count() <= 0 || watchVideoRecord == null) &&
                    (speakExerciseRecord != null && speakExerciseRecord.Count() <= 0 || speakExerciseRecord == null) && //沒有紀錄
                    (readExeciseRecord != null && readExeciseRecord.Count() <= 0 || readExeciseRecord == null))
                {
                    // The wrapper carries the member's contact fields, but only
                    // item.LearningRecord is serialized into the request and appended to the
                    // backup file, so these fields go no further than this method.
                    LRecord item = new LRecord
                    {
                        MemberId = App.Member.Id,
                        FirstName = App.Member.FirstName,
                        LastName = App.Member.LastName,
                        Email = App.Member.Email,
                        Tel = App.Member.TEL,
                    };
                    // ClassId falls back to Guid.Empty when no class is selected, so a record made
                    // outside a class is still built and saved; the timestamp is local time.
                    item.LearningRecord = new LearningRecord
                    {
                        LevelID = levelId,
                        VideoID = videoId,
                        VideoLength = videoLength,
                        Type = learningType,
                        UserID = App.Member.Id,
                        FinishPracticeDateTime = DateTime.Now,
                        MemberId = App.Member.Id,
                        ClassId = App.SelectedClass?.Id ?? Guid.Empty
                    };

                    // The relative path "Member/AddLearnRecord" below resolves against this base
                    // address, and the client is disposed when the block ends.
                    using (HttpClient client = new HttpClient())
                    {
                        client.BaseAddress = new Uri(App.APIHost);
                        client.DefaultRequestHeaders.Clear();
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                        StringContent content = new StringContent(JsonConvert.SerializeObject(item.LearningRecord), Encoding.UTF8, "application/json");
                        // The backup write appears in both the try and the catch, so the record
                        // reaches the local file whether the POST succeeds, returns an error
                        // status (which throws nothing and falls through to the write), or throws,
                        // for instance when offline. An exception from the write inside the catch
                        // goes to the outer handler.
                        try
                        {
                            var httpResponse = await client.PostAsync("Member/AddLearnRecord", content);
                            if (httpResponse.IsSuccessStatusCode)
                            {
                                var httpContent = await httpResponse.Content.ReadAsStringAsync();

                                JsonConvert.DeserializeObject<Response<Guid>>(httpContent).IsSuccess = true;
                            }
                            //儲存在本機端備份
                            var records = await DataFiles.GetLocalDataAsync<List<LearningRecord>>(DataFiles.LearningFile);
                            // A null read means no backup file exists yet, so the first record
                            // starts a new list.
                            if (records == null)
                            {
                                records = new List<LearningRecord>();
                            }
                            records.Add(item.LearningRecord);
                            await DataFiles.SaveLocalDataAsync<List<LearningRecord>>(DataFiles.LearningFile, records);
                        }
                        catch (Exception ex)
                        {
                            //儲存在本機端備份
                            var records = await DataFiles.GetLocalDataAsync<List<LearningRecord>>(DataFiles.LearningFile);
                            if (records == null)
                            {
                                records = new List<LearningRecord>();
                            }
                            records.Add(item.LearningRecord);
                            await DataFiles.SaveLocalDataAsync<List<LearningRecord>>(DataFiles.LearningFile, records);
                        }
                    }
                    // Success here means the record was kept locally; it does not depend on the
                    // server accepting it.
                    rtn.IsSuccess = true;
                    // The mode is chosen from the local file after the new record has been
                    // appended, so the record just added is counted.
                    var recordRes = await GetLearningRecordByVideoId(videoId);
                    // Example: the first Watch call for a new video leaves one Watch record in the
                    // file, so the mode is Listening; a second Watch call takes the else branch
                    // and returns Speaking.
                    rtn.Data = GetModeFromRecords(recordRes.Data);
                }
                else
                {
                    // Reached when a Watch, Speak or Read record for this video already exists.
                    // The new record is posted and backed up in the same way, but the wrapper
                    // carries no member contact fields.
                    rtn.IsSuccess = true;

                    var recordItem = new LRecord();
                    recordItem.FinishPracticeDateTime = DateTime.Now;
                    recordItem.LearningRecord = new LearningRecord
                    {
                        LevelID = levelId,
                        VideoID = videoId,
                        VideoLength = videoLength,
                        Type = learningType,
                        UserID = App.Member.Id,
                        FinishPracticeDateTime = DateTime.Now,
                        MemberId = App.Member.Id,
                        ClassId = App.SelectedClass?.Id ?? Guid.Empty
                    };

                    //可以線上更動時則連線API與伺服器資料庫做同步
                    using (HttpClient client = new HttpClient())
                    {
                        client.BaseAddress = new Uri(App.APIHost);
                        client.DefaultRequestHeaders.Clear();
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                        StringContent content = new StringContent(JsonConvert.SerializeObject(recordItem.LearningRecord), Encoding.UTF8, "application/json");
                        try
                        {
                            var httpResponse = await client.PostAsync("Member/AddLearnRecord", content);
                            if (httpResponse.IsSuccessStatusCode)
                            {
                                var httpContent = await httpResponse.Content.ReadAsStringAsync();
                            }
                            //離線也本機端也做更新
                            var records = await DataFiles.GetLocalDataAsync<List<LearningRecord>>(DataFiles.LearningFile);
                            // Unlike the first branch, this has no null fallback. The branch is
                            // reached only after the file yielded a matching record, so the reread
                            // is expected to return a list.
                            records.Add(recordItem.LearningRecord);
                            await DataFiles.SaveLocalDataAsync<List<LearningRecord>>(DataFiles.LearningFile, records);
                        }
                        catch (Exception ex)
                        {
                            //離線也本機端也做更新
                            var records = await DataFiles.GetLocalDataAsync<List<LearningRecord>>(DataFiles.LearningFile);
                            records.Add(recordItem.LearningRecord);
                            await DataFiles.SaveLocalDataAsync<List<LearningRecord>>(DataFiles.LearningFile, records);
                        }
                        //重新取出資料
                        var recordRes = await GetLearningRecordByVideoId(videoId);
                        rtn.Data = GetModeFromRecords(recordRes.Data);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a null App.Member, ends here with
                // Data left at its default.
                rtn.IsSuccess = false;
            }
            return rtn;
        }

        /// <summary>
        /// The segment's mode from its learning records: a Cover record (every sentence practised)
        /// opens it; two viewings (Watch) or two recordings (MicQC) move it on to Speaking; anything
        /// else is Listening. The unit test is decided by the callers.
        /// </summary>
        public static SegmentViewModes GetModeFromRecords(IEnumerable<LearningRecord> records)
        {
            // Cover is checked first, so a segment with a Cover record stays Open whatever its
            // other counts. Example: Watch, Watch, MicQC gives Speaking; Watch plus MicQC gives
            // Listening, since each count is only 1. A null sequence throws ArgumentNullException.
            if (records.Any(l => l.Type == LearningTypes.Cover))
                return SegmentViewModes.Open;
            if (records.Count(l => l.Type == LearningTypes.Watch) >= 2 || records.Count(l => l.Type == LearningTypes.MicQC) >= 2)
                return SegmentViewModes.Speaking;
            return SegmentViewModes.Listening;
        }

        /// <summary>
        /// Static, so a single client is shared by every LearningRepository instance for the life
        /// of the process.
        /// </summary>
        private static HttpClient stClient = new HttpClient();

        /// <summary>
        /// 取得會員的學習記錄,透過影片編號
        /// </summary>
        /// <param name="videoId"></param>
        /// <returns></returns>
        public async Task<Response<IEnumerable<LearningRecord>>> GetLearningRecordByVideoId(Guid videoId)
        {
            var rtn = new Response<IEnumerable<LearningRecord>>();

            //取得本機端學習記錄
            var localRecordRes = await DataFiles.GetLocalDataAsync<List<LearningRecord>>(DataFiles.LearningFile);
            try
            {
                rtn.Data = new List<LearningRecord>();
                if (localRecordRes != null)
                {
                    // Where is deferred: the filtering runs each time the caller enumerates Data,
                    // so an exception during filtering happens outside this try.
                    rtn.Data = localRecordRes.Where(l => l.VideoID == videoId);
                }
                rtn.IsSuccess = true;
            }
            catch (Exception ex)
            {
                rtn.IsSuccess = false;
                rtn.ErrorMessage = ex.Message;
            }

            return rtn;
        }

        /// <summary>
        /// 取得會員透過影片編號的學習記錄(本機端)
        /// </summary>
        /// <param name="videoId"></param>
        /// <returns></returns>
        public Response<IEnumerable<LRecord>> GetLearningRecordByVideoIdSync(Guid videoId)
        {
            var rtn = new Response<IEnumerable<LRecord>>();

            //取得本機端學習記錄
            // The backup file holds LearningRecord items; each match is returned in an LRecord.
            var localRecordRes = DataFiles.GetLocalDataAsync<List<LearningRecord>>(DataFiles.LearningFile).Result;
            try
            {
                rtn.Data = new List<LRecord>();
                if (localRecordRes != null)
                {
                    // Deferred as well. Each enumeration of Data creates fresh LRecord wrappers,
                    // so two passes yield different objects around the same LearningRecord items.
                    rtn.Data = localRecordRes.Where(l => l.VideoID == videoId).Select(l => new LRecord { LearningRecord = l });
                }
                rtn.IsSuccess = true;
            }
            catch (Exception ex)
            {
                rtn.IsSuccess = false;
                rtn.ErrorMessage = ex.Message;
            }

            return rtn;
        }

        /// <summary>
        /// 取得會員某課程的學習進度
        /// </summary>
        /// <param name="levelID"></param>
        /// <returns></returns>
        public async Task<double> GetLevelCompletenceAsync(Guid levelID)
        {
            // Data starts at 0, so a non-success HTTP status returns 0, the same value as having
            // no local member. Network exceptions are not caught and reach the caller.
            Response<double> rtn = new Response<double>();
            memRepo = new MemberRepository();
            Response<Member> memRes = await memRepo.CheckHasMemberAsync(MemberCheckOptions.Local);
            if (memRes.IsSuccess && memRes.Data != null)
            {
                var item = memRes.Data;
                using (HttpClient client = new HttpClient() { BaseAddress = new Uri(App.APIHost) })
                {
                    client.DefaultRequestHeaders.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    // The Guids go into the query string unencoded; their default string form has
                    // only hex digits and hyphens, so it needs no escaping.
                    var res = await client.GetAsync("Member/GetLevelCompleteScoreByMember?memberId=" + item.Id + "&levelId=" + levelID);
                    if (res.IsSuccessStatusCode)
                    {
                        var httpContent = await res.Content.ReadAsStringAsync();

                        // The server's Data is returned whatever its IsSuccess flag says.
                        rtn = JsonConvert.DeserializeObject<Response<double>>(httpContent);
                    }
                }
            }
            else
            {
                return 0;
            }
            return rtn.Data;
        }

        /// <summary>
        /// 取得會員某課程的完成度資料
        /// </summary>
        /// <returns></returns>
        public async Task<List<PerformanceData>> GetPerformanceDataByLevelAsync(Guid levelId)
        {
            // Three outcomes: null when no local member exists; an empty list when the request
            // fails, the server reports failure, or the member has no exam records in the level;
            // otherwise a single Complete entry.
            var rtn = new List<PerformanceData>();
            memRepo = new MemberRepository();
            var memRes = await memRepo.CheckHasMemberAsync(MemberCheckOptions.Local);
            if (memRes.IsSuccess && memRes.Data != null)
            {
                var item = memRes.Data;
                using (HttpClient client = new HttpClient() { BaseAddress = new Uri(App.APIHost) })
                {
                    client.DefaultRequestHeaders.Clear();

                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    var res = await client.GetAsync("Member/GetExamRecordInLevelByMember?memberId=" + item.Id + "&levelId=" + levelId);
                    if (res.IsSuccessStatusCode)
                    {
                        var httpContent = await res.Content.ReadAsStringAsync();
                        var result = JsonConvert.DeserializeObject<Response<IEnumerable<ExamRecord>>>(httpContent);

                        if (result.IsSuccess)
                        {
                            if (result.Data != null && result.Data.Count() > 0) //判斷是否有回傳資料
                            {
                                // This sends its own exam-record request and one detail lookup per
                                // unit before the completion request below. Of its result, only
                                // PieDataSource is changed here, reset to an empty list.
                                var levelRes = await GetUnitTestRecordByLevelAsync(levelId);
                                levelRes.CompletionViewModel.PieDataSource = new List<PieData>();

                                var perComplete = await GetLevelCompletenceAsync(levelId);

                                // The value is GetLevelCompletenceAsync's figure unchanged; that
                                // method repeats the member check and sends its own request.
                                var data = new PerformanceData<double>()
                                {
                                    Title = "Complete",
                                    Type = PerformanceTypes.Complete,
                                    Value = perComplete
                                };
                                rtn.Add(data);
                            }
                        }
                    }
                }
            }
            else
            {
                return null;
            }
            return rtn;
        }

        /// <summary>
        /// 取得學習資料統計檢視模式
        /// </summary>
        /// <param name="levelId"></param>
        /// <returns></returns>
        public async Task<LearningPerformanceViewModel> GetLearningPerformanceByLevelAsync(Guid levelId)
        {
            // PerformanceData must already hold entries with the IDs of Listen, Speech, Reading
            // and Complete, because each First below throws InvalidOperationException when none
            // matches. The model is returned as built when there is no member, the request fails,
            // or no exam records exist.
            var rtn = new LearningPerformanceViewModel();
            memRepo = new MemberRepository();
            var memRes = await memRepo.CheckHasMemberAsync(MemberCheckOptions.Local);
            if (memRes.IsSuccess && memRes.Data != null)
            {
                var item = memRes.Data;
                using (HttpClient client = new HttpClient() { BaseAddress = new Uri(App.APIHost) })
                {
                    client.DefaultRequestHeaders.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    var res = await client.GetAsync("Member/GetExamRecordInLevelByMember?memberId=" + item.Id + "&levelId=" + levelId);
                    if (res.IsSuccessStatusCode)
                    {
                        var httpContent = await res.Content.ReadAsStringAsync();
                        var result = JsonConvert.DeserializeObject<Response<IEnumerable<ExamRecord>>>(httpContent);

                        if (result.IsSuccess)
                        {
                            if (result.Data != null && result.Data.Count() > 0) //判斷是否有回傳資料
                            {
                                var LearnData = await GetUnitTestRecordByLevelAsync(levelId);
                                ChartViewModel listenData = LearnData.ListenViewModel;
                                ChartViewModel speakData = LearnData.SpeakViewModel;
                                ChartViewModel readData = LearnData.ReadViewModel;

                                #region 聽講-------------------------------------------------------------------------------------------------------
                                // A percentage over the whole level: the sum of each unit's latest
                                // score divided by the sum of its question counts. Example: units
                                // scoring 3 of 5 and 4 of 5 give 7 / 10 * 100 = 70. With no
                                // listening questions the divisor is 0, giving NaN (0/0) or
                                // Infinity.
                                rtn.PerformanceData.First(p => p.ID == (int)LearningPerformanceTypes.Listen).PerformanceValue =
                                    listenData.UnitsData.Sum(u => u.CurrentScore) / listenData.UnitsData.Sum(u => u.PerfectScore) * 100;
                                #endregion

                                #region 狀態-------------------------------------------------------------------------------------------------------
                                rtn.PerformanceData.First(p => p.ID == (int)LearningPerformanceTypes.Speech).PerformanceValue =
                                    speakData.UnitsData.Sum(u => u.CurrentScore) / speakData.UnitsData.Sum(u => u.PerfectScore) * 100;
                                #endregion

                                #region 閱讀-------------------------------------------------------------------------------------------------------
                                rtn.PerformanceData.First(p => p.ID == (int)LearningPerformanceTypes.Reading).PerformanceValue =
                                    readData.UnitsData.Sum(u => u.CurrentScore) / readData.UnitsData.Sum(u => u.PerfectScore) * 100;
                                #endregion

                                #region 課程進度
                                // Stored as the server returns it, without the * 100 applied to
                                // the three scores above.
                                var perComplete = await GetLevelCompletenceAsync(levelId);
                                rtn.PerformanceData.First(p => p.ID == (int)LearningPerformanceTypes.Complete).PerformanceValue = perComplete;
                                #endregion

                                result = null;
                            }
                        }
                    }
                }
            }

            return rtn;
        }

        /// <summary>
        /// 分析成績字串(得分/總分)
        /// </summary>
        /// <param name="score">成績字串</param>
        /// <returns></returns>
        private double analyseScore(string score)
        {
            // Example: "3/4" gives 0.75 and "7/0" gives Infinity. A string without '/' throws
            // IndexOutOfRangeException at scores[1]; non-numeric parts throw FormatException.
            // Parsing follows the current culture.
            var scores = score.Split('/');
            double current = double.Parse(scores[0]);
            double perfect = double.Parse(scores[1]);
            return current / perfect;
        }

        /// <summary>
        /// 取得會員某個課程的學習記錄
        /// </summary>
        /// <param name="levelId"></param>
        /// <returns></returns>
        public async Task<LearnRecordDetailViewModel> GetUnitTestRecordByLevelAsync(Guid levelId)
        {
            LearnRecordDetailViewModel rtn = new LearnRecordDetailViewModel();

            // Without a local member, the view model comes back as constructed, with no units
            // added.
            memRepo = new MemberRepository();
            var memRes = await memRepo.CheckHasMemberAsync(MemberCheckOptions.Local);
            if (memRes.IsSuccess && memRes.Data != null)
            {
                var item = memRes.Data;
                UnitRepository unitRepo = new UnitRepository();
                var getUnit = await unitRepo.GetUnitsFromLevelAsync(levelId);
                var units = getUnit.Data;

                //取得會員在該課程所有的練習記錄
                using (HttpClient client = new HttpClient() { BaseAddress = new Uri(App.APIHost) })
                {
                    client.DefaultRequestHeaders.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    // One request fetches all the member's exam records in the level; each unit
                    // below picks its own records from this set.
                    var res = await client.GetAsync("Member/GetExamRecordInLevelByMember?memberId=" + item.Id + "&levelId=" + levelId);
                    if (res.IsSuccessStatusCode)
                    {
                        var httpContent = await res.Content.ReadAsStringAsync();
                        var result = JsonConvert.DeserializeObject<Response<IEnumerable<ExamRecord>>>(httpContent);

                        if (result.IsSuccess)
                        {
                            //整理成Unit的數據(依照Unit名稱排序)
                            foreach (var unit in units.OrderBy(p => p.Name))
                            {
                                var listenPer = new UnitsPerformance();
                                var speakPer = new UnitsPerformance();
                                var readPer = new UnitsPerformance();

                                // Two lookups per unit: the detail gives the name and the UnitTest
                                // reference, then ExamRepository.GetExamById (synchronous) returns
                                // the full exam with questions, which replaces unit.UnitTest.
                                var unitRes = await unitRepo.GetUnitDetailAsync(unit.Id);
                                listenPer.UnitName = speakPer.UnitName = readPer.UnitName = unitRes.Data.Name;

                                unit.UnitTest = unitRes.Data.UnitTest;
                                ExamRepository exRepo = new ExamRepository();
                                var examRes = exRepo.GetExamById(unit.UnitTest.Id);
                                unit.UnitTest = examRes.Data;

                                // PerfectScore counts questions by type: PictureChoices for
                                // listening; Cloze, Choices, PictureCloze and Reform for reading;
                                // the five speech-recognition types for speaking. Other types
                                // count toward none. Example: 4 PictureChoices, 3 Cloze and 2
                                // Choices give listen 4, read 5, speak 0.
                                listenPer.PerfectScore = unit.UnitTest.Questions.Where(q => q.Type == QuestionTypes.PictureChoices).Count();
                                readPer.PerfectScore = unit.UnitTest.Questions.Where(q => (q.Type == QuestionTypes.Cloze)
                                    || (q.Type == QuestionTypes.Choices) || (q.Type == QuestionTypes.PictureCloze) || (q.Type == QuestionTypes.Reform)).Count();
                                speakPer.PerfectScore = unit.UnitTest.Questions.Where(q => (q.Type == QuestionTypes.SpeechRecognitionCloze) || (q.Type == QuestionTypes.SpeechRecognitionAnswering)
                                    || (q.Type == QuestionTypes.SpeechRecognitionChoices) || (q.Type == QuestionTypes.SpeechRecognitionInteractiveAnswer) || (q.Type == QuestionTypes.SpeechRecognitionReadingSentence)).Count();

                                if (result.Data != null && result.Data.Count() > 0) //判斷是否有回傳資料
                                {
                                    //如測驗有多次儲存則取得最後一次測驗成績
                                    var examSet = result.Data.OrderByDescending(r => r.CreateDateTime).GroupBy(r => r.ExamId)
                                        .Where(r => r.All(l => l.ExamId == unit.UnitTest.Id)).FirstOrDefault(); //取得該回答包含的Exam

                                    if (examSet != null)
                                    {
                                        //Listen
                                        var listen = examSet.Where(r => r.ExamSubType == ExamSubTypes.Listening);
                                        if (listen != null && listen.Count() > 0)
                                        {
                                            // Only the numerator is kept: "7/10" sets CurrentScore
                                            // to 7, and the string's denominator is ignored in
                                            // favour of the question count. An empty string leaves
                                            // the default; a non-numeric numerator throws
                                            // FormatException, which is not caught here.
                                            var listenScoreStr = listen.First().ExamResult;
                                            if (!string.IsNullOrEmpty(listenScoreStr))
                                                listenPer.CurrentScore = Double.Parse(listenScoreStr.Split('/')[0]);
                                        }
                                        //Read
                                        var read = examSet.Where(r => r.ExamSubType == ExamSubTypes.Reading);
                                        if (read != null && read.Count() > 0)
                                        {
                                            var readScoreStr = read.First().ExamResult;
                                            if (!string.IsNullOrEmpty(readScoreStr))
                                                readPer.CurrentScore = Double.Parse(readScoreStr.Split('/')[0]);
                                        }
                                        //Speak
                                        var speak = examSet.Where(r => r.ExamSubType == ExamSubTypes.Speaking);
                                        if (speak != null && speak.Count() > 0)
                                        {
                                            var speakScoreStr = speak.First().ExamResult;
                                            if (!string.IsNullOrEmpty(speakScoreStr))
                                                speakPer.CurrentScore = Double.Parse(speakScoreStr.Split('/')[0]);
                                        }
                                    }
                                }
                                rtn.ListenViewModel.UnitsData.Add(listenPer);
                                rtn.SpeakViewModel.UnitsData.Add(speakPer);
                                rtn.ReadViewModel.UnitsData.Add(readPer);
                            }
                        }
                    }
                }
            }
            return rtn;
        }

        /// <summary> 檢查影片播放次數
        /// 
        /// </summary>
        /// <returns> response int. </returns>
        public async Task<int> GetListeningCountAsync()
        {
            // Stays 0 when the status is not success or the server reports failure. App.Member
            // must be set, or building the URL throws NullReferenceException; network exceptions
            // reach the caller.
            var rtn = 0;
            using (HttpClient client = new HttpClient() { BaseAddress = new Uri(App.APIHost) })
            {
                client.DefaultRequestHeaders.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var res = await client.GetAsync($"Member/GetWatchFrequencyByMemberId?MemberId={App.Member.Id.ToString()}");
                if (res.IsSuccessStatusCode)
                {
                    var httpContent = await res.Content.ReadAsStringAsync();
                    var responseObj = JsonConvert.DeserializeObject<Response<double>>(httpContent);
                    if (responseObj.IsSuccess == false)
                        return rtn;

                    // The server's double is scaled by 100 and truncated toward zero: 0.456 gives
                    // 45 and 1.5 gives 150.
                    rtn = (int)(responseObj.Data * 100);
                }
            }
            return rtn;
        }

        /// <summary> 檢查口說練習次數
        /// 
        /// </summary>
        /// <returns> response int. </returns>
        public async Task<int> GetSpeakingCountAsync()
        {
            // Works like GetListeningCountAsync but asks the speaking endpoint. It returns 0 on
            // failure, and App.Member must be set.
            var rtn = 0;
            using (HttpClient client = new HttpClient() { BaseAddress = new Uri(App.APIHost) })
            {
                client.DefaultRequestHeaders.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var res = await client.GetAsync($"Member/GetSpeakFrequencyByMemberId?MemberId={App.Member.Id.ToString()}");
                if (res.IsSuccessStatusCode)
                {
                    var httpContent = await res.Content.ReadAsStringAsync();
                    var responseObj = JsonConvert.DeserializeObject<Response<double>>(httpContent);
                    if (responseObj.IsSuccess == false)
                        return rtn;

                    // Same scaling and truncation as the listening count: 0.999 gives 99.
                    rtn = (int)(responseObj.Data * 100);
                }
            }
            return rtn;
        }


    }
}
