/*
 * Tests how the exam enum names map to stored numbers, and that the built-in tutorial exam carries
 * what each question control reads. It also checks that ExamRepository and MemberRepository return
 * failed results when server data is missing or reported as failed. The repository tests go
 * through FakeApi: a test registers JSON replies by path and query before it calls a repository.
 * The first registration starts a loopback HttpListener and points App.APIHost at it. The listener
 * and its reply table are static and shared by every test in the process, so each test builds its
 * keys from fresh Guids to keep them apart.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.Model.Portable;
using Com.QUAVAREL.QUARONIA.WinAPP;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Xunit;

namespace Com.QUAVAREL.QUARONIA.Tests
{
    public class ExamTests
    {
        // Each stored number with its real name first and then every other name the code uses
        // for it (the exam pages).
        [Theory]
        [InlineData(typeof(QuestionTypes), 0, "Cloze")]
        [InlineData(typeof(QuestionTypes), 1, "PictureCloze")]
        [InlineData(typeof(QuestionTypes), 2, "SpeechRecognitionCloze")]
        [InlineData(typeof(QuestionTypes), 3, "Reform")]
        [InlineData(typeof(QuestionTypes), 4, "SpeechRecognitionAnswering")]
        [InlineData(typeof(QuestionTypes), 5, "SpeechRecognitionInteractiveAnswer")]
        [InlineData(typeof(QuestionTypes), 6, "Choices")]
        [InlineData(typeof(QuestionTypes), 7, "SpeechRecognitionChoices")]
        [InlineData(typeof(QuestionTypes), 8, "SpeechRecognitionReadingSentence")]
        [InlineData(typeof(QuestionTypes), 9, "PictureChoices")]
        [InlineData(typeof(ExamTypes), 0, "PlacementTest Placement")]
        [InlineData(typeof(ExamTypes), 1, "MasteryExam Mastery")]
        [InlineData(typeof(ExamTypes), 2, "UnitTest Unit")]
        [InlineData(typeof(ExamTypes), 4, "Other Tutotial")]
        [InlineData(typeof(TestRecordTypes), 0, "SpeakingCorrective")]
        [InlineData(typeof(TestRecordTypes), 1, "ListeningCorrective")]
        [InlineData(typeof(TestRecordTypes), 2, "ReadingCorrective")]
        public void EveryNameLandsOnTheStoredValueItMeans(Type enumType, int stored, string names)
        {
            // Enum.Parse must accept every space-separated alias, so "PlacementTest Placement"
            // passes only if both names parse to 0.
            Assert.All(names.Split(' '), name => Assert.Equal(stored, Convert.ToInt32(Enum.Parse(enumType, name))));
        }

        [Fact]
        public void TutorialExamHasOneQuestionOfEachTypeWithWhatItsControlReads()
        {
            // GetTutorialTest is called without registering any reply, so the test expects the
            // tutorial exam to load with no server involved.
            var result = new ExamRepository().GetTutorialTest();

            Assert.True(result.IsSuccess);
            var questions = result.Data.Questions.ToList();
            // Ten distinct types means one of each of the values 0 to 9 listed in the theory
            // above.
            Assert.Equal(10, questions.Select(q => q.Type).Distinct().Count());
            foreach (var q in questions)
            {
                // Every control but the text-only ones plays the question's file.
                if (q.Type != QuestionTypes.Cloze && q.Type != QuestionTypes.PictureCloze
                    && q.Type != QuestionTypes.Reform && q.Type != QuestionTypes.Choices)
                    Assert.False(string.IsNullOrEmpty(q.QuestionSupportFile), q.QuestionNo);
                // The ordering controls place every option by its AnswerOrder.
                if (q.Type == QuestionTypes.Cloze || q.Type == QuestionTypes.PictureCloze || q.Type == QuestionTypes.Reform)
                    Assert.All(q.Options, o => Assert.NotNull(o.AnswerOrder));
                // The spoken-choice controls replay the right option's audio.
                if (q.Type == QuestionTypes.SpeechRecognitionAnswering || q.Type == QuestionTypes.SpeechRecognitionChoices)
                    Assert.NotNull(q.Options.Single(o => o.IsAnswer).AnswerAudio);
                if (q.Type == QuestionTypes.SpeechRecognitionInteractiveAnswer)
                    Assert.True(q.SR_IA_StartTime.HasValue && q.SR_IA_PauseTime.HasValue && q.SR_IA_EndTime.HasValue);
            }
        }

        // An exam whose own request fails while its questions load, or a video without a quiz,
        // comes back as a failed result.
        [Fact]
        public async Task ExamLoaders_ReturnAFailedResult_WhenTheExamOrTheQuizIsMissing()
        {
            // The three videos cover a reply with no Quiz, a quiz whose exam has no questions,
            // and, in the loop below, a fresh id with no reply at all, which gets a 404.
            Guid examId = Guid.NewGuid(), noQuizVideo = Guid.NewGuid(), quizVideo = Guid.NewGuid();
            // Only the question list is registered for this exam, so any other request for it gets
            // the fake's 404.
            FakeApi.Reply("Question/GetQuestionByExamId?Id=" + examId, "{\"IsSuccess\":true,\"Data\":[]}");
            // A fixed exam id gets the same empty question list.
            FakeApi.Reply("Question/GetQuestionByExamId?Id=0884b08e-565a-402b-5c1d-08d4c323f960", "{\"IsSuccess\":true,\"Data\":[]}");
            FakeApi.Reply("Video/GetById?id=" + noQuizVideo, "{\"IsSuccess\":true,\"Data\":{}}");
            FakeApi.Reply("Video/GetById?id=" + quizVideo, "{\"IsSuccess\":true,\"Data\":{\"Quiz\":{\"Id\":\"" + examId + "\"}}}");
            var repo = new ExamRepository();

            Assert.False(repo.GetExamById(examId).IsSuccess);
            Assert.False(repo.GetPlacementTest().IsSuccess);
            foreach (var videoId in new[] { noQuizVideo, quizVideo, Guid.NewGuid() })
            {
                Assert.False(repo.GetQuiz(videoId).IsSuccess);
                // The synchronous and asynchronous quiz loaders are held to the same rule for
                // every video.
                Assert.False((await repo.GetQuizAsync(videoId)).IsSuccess);
            }
        }

        // A failure the server reports with a success status stays a failure, so sign-in does not
        // cache it over the member's records.
        [Fact]
        public async Task MemberRecordFetches_KeepTheFailureTheServerReports()
        {
            var id = Guid.NewGuid();
            // FakeApi answers with the default 200 status, so IsSuccess false in the body is the
            // only sign of failure.
            FakeApi.Reply("Member/GetExamRecordByMemberId?Id=" + id, "{\"IsSuccess\":false,\"Data\":null}");
            FakeApi.Reply("Member/GetLearningRecordByMemberId?Id=" + id, "{\"IsSuccess\":false,\"Data\":null}");
            var repo = new MemberRepository();

            Assert.False((await repo.GetMemberExamRecords(id)).IsSuccess);
            Assert.False((await repo.GetMemberLearningRecords(id)).IsSuccess);
        }
    }

    /// <summary>
    /// The school's API for the repository tests: one listener on loopback that answers each path
    /// and query with the JSON a test set for it, and 404 for any other. App.APIHost points at it.
    /// </summary>
    internal static class FakeApi
    {
        /// <summary>
        /// Keys carry a leading slash and the full query, and must match Request.Url.PathAndQuery
        /// exactly.
        /// </summary>
        static readonly ConcurrentDictionary<string, string> replies = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// Lazy runs Start once, on the first Reply, and every later call reuses the same listener
        /// and prefix.
        /// </summary>
        static readonly Lazy<string> host = new Lazy<string>(Start);

        /// <summary>
        /// Setting the host before storing the reply makes sure the listener is running before any
        /// repository call uses it.
        /// </summary>
        public static void Reply(string pathAndQuery, string json)
        {
            App.APIHost = host.Value;
            // A second reply for the same path and query replaces the first.
            replies["/" + pathAndQuery] = json;
        }

        static string Start()
        {
            // Binding to port 0 makes the OS pick a free port, which is read back and then
            // released for the HttpListener.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var prefix = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            // The loop is never awaited and serves one request at a time for the life of the test
            // process.
            Task.Run(async () =>
            {
                while (true)
                {
                    var context = await listener.GetContextAsync();
                    if (replies.TryGetValue(context.Request.Url.PathAndQuery, out var json))
                    {
                        var body = Encoding.UTF8.GetBytes(json);
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                    }
                    else
                        context.Response.StatusCode = 404;
                    // Closing sends the response; a matched path keeps the default 200 status.
                    context.Response.Close();
                }
            });
            return prefix;
        }
    }
}
