/*
 * Loads exams from a JSON web API, or builds one fixed exam in memory, and returns each wrapped in
 * a Response whose IsSuccess flag this code sets itself. Each remote load takes two steps. The
 * exam is fetched by id, then its questions are fetched by the same id and attached to the exam's
 * Questions list, with a new HttpClient based at App.APIHost for every request. GetExamById sends
 * two fixed ids to GetTutorialTest and GetPlacementTest, while GetQuiz and GetQuizAsync first
 * fetch a video and use the id of its quiz. The only shared state lives on App: the requests read
 * App.APIHost, and GetExamById, GetTutorialTest and GetPlacementTest set App.SelectedTutorial,
 * which is true only for the in-memory exam.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories
{
    /// <summary>
    /// Repository for exams, quizzes and unit-test eligibility; every method except the constructor
    /// returns a Response wrapper rather than throwing on an unsuccessful HTTP status.
    /// </summary>
    public class ExamRepository
    {
        /// <summary>
        /// Created once in the constructor and kept for the life of this repository instance.
        /// </summary>
        LocalContext dbContext;

        /// <summary>
        /// Returns the exam with the given id and its questions, blocking the calling thread on
        /// every request and read.
        /// </summary>
        public Response<Exam> GetExamById(Guid id)
        {
            // Guids compare by value, so any Guid equal to either fixed id is answered by the
            // matching method instead of the generic two-request load below.
            if (id == new Guid("e9562a4c-c2b2-4d8a-5c1e-08d4c323f960"))
            {
                return GetTutorialTest();
            }
            else if (id == new Guid("0884b08e-565a-402b-5c1d-08d4c323f960"))
            {
                return GetPlacementTest();
            }
            else
            {
                // Set on this branch because the other two branches set the flag inside the
                // methods they call, so each call leaves App.SelectedTutorial matching the exam it
                // returned.
                App.SelectedTutorial = false;

                Response<Exam> result = new Response<Exam>();
                #region Exam
                // A separate client per request, each pointed at App.APIHost, so relative paths
                // like "Exam/GetById" resolve against that host.
                HttpClient examClient = new HttpClient
                {
                    BaseAddress = new Uri(App.APIHost)
                };
                // Clearing first leaves JSON as the only Accept header on this client.
                examClient.DefaultRequestHeaders.Clear();
                examClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Guid.ToString() uses the hyphenated lowercase form, e.g.
                // "Exam/GetById?id=xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx"; .Result waits
                // synchronously for the response.
                var response = examClient.GetAsync("Exam/GetById?id=" + id.ToString()).Result;

                if (response.IsSuccessStatusCode)
                {
                    // The whole wrapper is replaced by the server's JSON, so Data and any other
                    // fields come from the API body.
                    result = JsonConvert.DeserializeObject<Response<Exam>>(response.Content.ReadAsStringAsync().Result);
                    // Forced to true after deserializing, so it reflects only that the HTTP status
                    // was successful, whatever the body carried.
                    result.IsSuccess = true;
                }
                #endregion
                #region Question
                HttpClient questionClient = new HttpClient
                {
                    BaseAddress = new Uri(App.APIHost)
                };
                questionClient.DefaultRequestHeaders.Clear();
                questionClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // This request is sent even when the exam request failed; its outcome is then
                // ignored by the check below.
                response = questionClient.GetAsync("Question/GetQuestionByExamId?Id=" + id.ToString()).Result;

                // The questions are added only to an exam that loaded; if the exam request failed,
                // result stays the failed response.
                if (response.IsSuccessStatusCode && result.Data != null)
                {
                    string content = response.Content.ReadAsStringAsync().Result;
                    // The server wraps the question list in its own Response, and only its Data is
                    // kept; that wrapper's IsSuccess is discarded.
                    result.Data.Questions = JsonConvert.DeserializeObject<Response<List<Question>>>(content).Data;
                    // IsSuccess is already true from the exam request, so true does not mean the
                    // questions were loaded too.
                    result.IsSuccess = true;
                }
                #endregion

                // Three outcomes: the new empty Response if the exam request failed, the exam
                // without server questions if only the question request failed, or the exam with
                // questions.
                return result;
            }
        }

        /// <summary>
        /// Builds a ten-question sample exam in memory without any network call; every question and
        /// option gets a fresh Guid.NewGuid, so ids differ on each call and cannot be matched
        /// across calls.
        /// </summary>
        public Response<Exam> GetTutorialTest()
        {
            // Marks the current exam as this in-memory one; the loaders that reset this flag set
            // it back to false.
            App.SelectedTutorial = true;

            string AudioHost = "https://videoapi.example/UploadFiles/";
            AudioHost = "";

            Response<Exam> result = new Response<Exam>();
            result.IsSuccess = true;
            // Data is created here so the Questions list can be assigned at the end of the method.
            result.Data = new Exam { CoverImageURL = "http://esltutor.net/wp-content/uploads/2014/01/test_your_english.jpg", Name = "翔宇專業英文分級測試" };

            List<Question> questions = new List<Question>();

            Question q = new Question();
            q.Id = Guid.NewGuid();
            q.QuestionNo = "1";
            q.Type = QuestionTypes.Reform;
            q.QuestionText = "Can I help you?";
            q.QuestionSupportFile = "U01_01_01.mp3";
            q.Options = new List<Answer>();
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "you?", AnswerOrder = 3 });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "Can", AnswerOrder = 0 });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "help", AnswerOrder = 2 });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "I", AnswerOrder = 1 });
            questions.Add(q);

            q = new Question();
            q.Id = Guid.NewGuid();
            q.QuestionNo = "2";
            // Speech questions with no choices still get an empty list rather than a null Options.
            q.Type = QuestionTypes.SpeechRecognitionReadingSentence;
            q.QuestionText = "Hello! Excuse me?";
            q.QuestionSupportFile = "U02_01_01.mp3";
            q.QuestionImage = "Q1_image.png";
            q.Options = new List<Answer>();
            questions.Add(q);

            q = new Question();
            q.Id = Guid.NewGuid();
            q.QuestionNo = "3";
            q.Type = QuestionTypes.Choices;
            q.QuestionText = "All the _________ are full.";
            q.Options = new List<Answer>();
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "food" });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "chair" });
            // In choice questions, IsAnswer marks the correct option; the others leave it unset.
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "tables", IsAnswer = true });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "cup" });
            questions.Add(q);

            q = new Question();
            q.Id = Guid.NewGuid();
            q.QuestionNo = "4";
            q.Type = QuestionTypes.SpeechRecognitionChoices;
            q.QuestionText = "Can you read Chinese?";
            q.QuestionSupportFile = AudioHost + "U04_01_01.mp3";
            q.Options = new List<Answer>();
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "Yes, I want coffee." });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "Sorry, I can't read Chinese.", AnswerAudio = "U02_04_01_01.mp3", IsAnswer = true });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "No, I don't like dogs." });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "Yes, I have a bag." });
            questions.Add(q);

            q = new Question();
            q.Id = Guid.NewGuid();
            q.QuestionNo = "7";
            // Six picture options, of which the third image is the one flagged correct.
            q.Type = QuestionTypes.PictureChoices;
            q.QuestionText = "I would like a coffee.";
            q.QuestionSupportFile = "U07_01_01.mp3";
            q.Options = new List<Answer>();
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerImage = AudioHost + "Q7_image_1.jpg" });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerImage = AudioHost + "Q7_image_2.jpg" });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerImage = AudioHost + "Q7_image_3.jpg", IsAnswer = true });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerImage = AudioHost + "Q7_image_4.jpg" });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerImage = AudioHost + "Q7_image_5.jpg" });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerImage = AudioHost + "Q7_image_6.jpg" });
            questions.Add(q);

            q = new Question();
            q.Id = Guid.NewGuid();
            q.QuestionNo = "11";
            q.Type = QuestionTypes.Cloze;
            q.QuestionText = "I ____ _______ the ______ and cheese _________ .";
            q.QuestionSupportFile = "U11_01_01.mp3";
            q.Options = new List<Answer>();
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "try", AnswerOrder = 1 });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "will", AnswerOrder = 0 });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "sandwich", AnswerOrder = 3 });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "ham", AnswerOrder = 2 });
            questions.Add(q);

            q = new Question();
            q.Id = Guid.NewGuid();
            q.QuestionNo = "14";
            q.Type = QuestionTypes.PictureCloze;
            q.QuestionText = "_______ I have ______ , I _______ to ________ .";
            q.QuestionSupportFile = "U14_01_01.mp3";
            q.QuestionImage = "Q14_image.jpg";
            q.Options = new List<Answer>();
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "When", AnswerOrder = 0 });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "try", AnswerOrder = 2 });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "exercise", AnswerOrder = 3 });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "time", AnswerOrder = 1 });
            questions.Add(q);

            q = new Question();
            q.Id = Guid.NewGuid();
            q.QuestionNo = "16";
            q.Type = QuestionTypes.SpeechRecognitionAnswering;
            q.QuestionText = "Are you a student?";
            q.QuestionImage = "Q16_image.jpg";
            q.QuestionSupportFile = "U16_01_01.mp3";
            q.Options = new List<Answer>();
            // The correct option here also carries its own audio file name in AnswerAudio.
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "No. I am a teacher.", AnswerAudio = "U01_16_01_01.mp3", IsAnswer = true });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "No. I want to eat a sandwich." });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "Yes. I am going home." });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "Yes, I can dance." });
            questions.Add(q);

            q = new Question();
            q.Id = Guid.NewGuid();
            q.QuestionNo = "20";
            q.Type = QuestionTypes.SpeechRecognitionInteractiveAnswer;
            q.QuestionText = "A: How are you? B: (show options) A: I am great!";
            q.QuestionSupportFile = "20161103_L1_U1_S2_QC1.mp4";
            // The three marks sit 16, 19 and 22 seconds into the support file, in start, pause,
            // end order, with 3 seconds between each.
            q.SR_IA_StartTime = new TimeSpan(0, 0, 16);
            q.SR_IA_PauseTime = new TimeSpan(0, 0, 19);
            q.SR_IA_EndTime = new TimeSpan(0, 0, 22);
            q.Options = new List<Answer>();
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "I am twenty years old." });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "I am a teacher." });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "I am well, and yourself?", IsAnswer = true });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "I am going to school." });
            questions.Add(q);

            q = new Question();
            q.Id = Guid.NewGuid();
            q.QuestionNo = "21";
            q.Type = QuestionTypes.SpeechRecognitionCloze;
            q.QuestionText = "Your hometown has _____ a beautiful weather.";
            q.QuestionSupportFile = "U05_03_01.mp3";
            q.QuestionImage = "Q5_image.png";
            q.Options = new List<Answer>();
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "such", IsAnswer = true });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "sunny" });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "so" });
            q.Options.Add(new Answer { Id = Guid.NewGuid(), AnswerText = "some" });
            questions.Add(q);
            
            // QuestionNo is a string, so the order is textual: 1, 11, 14, 16, 2, 20, 21, 3, 4, 7.
            result.Data.Questions = questions.OrderBy(ql => ql.QuestionNo).ToList();
            result.IsSuccess = true;
            return result;
        }

        /// <summary>
        /// Loads one fixed exam and its questions from the API with the same two blocking requests
        /// as GetExamById, and clears App.SelectedTutorial first.
        /// </summary>
        public Response<Exam> GetPlacementTest()
        {
            App.SelectedTutorial = false;

            Response<Exam> result = new Response<Exam>();
            #region Exam
            HttpClient examClient = new HttpClient
            {
                BaseAddress = new Uri(App.APIHost)
            };
            examClient.DefaultRequestHeaders.Clear();
            examClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // The id is written into the path directly, so this method never goes back through
            // GetExamById's routing.
            var response = examClient.GetAsync("Exam/GetById?id=0884b08e-565a-402b-5c1d-08d4c323f960").Result;

            if (response.IsSuccessStatusCode)
            {
                result = JsonConvert.DeserializeObject<Response<Exam>>(response.Content.ReadAsStringAsync().Result);
                result.IsSuccess = true;
            }
            #endregion
            #region Question
            HttpClient questionClient = new HttpClient
            {
                BaseAddress = new Uri(App.APIHost)
            };
            questionClient.DefaultRequestHeaders.Clear();
            questionClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            response = questionClient.GetAsync("Question/GetQuestionByExamId?Id=0884b08e-565a-402b-5c1d-08d4c323f960").Result;

            // As in GetExamById, the questions are added only to an exam that loaded.
            if (response.IsSuccessStatusCode && result.Data != null)
            {
                string content = response.Content.ReadAsStringAsync().Result;
                result.Data.Questions = JsonConvert.DeserializeObject<Response<List<Question>>>(content).Data;
                result.IsSuccess = true;
            }
            #endregion

            return result;
        }

        /// <summary>
        /// Loads the quiz attached to a video in three chained requests: the video by id, then the
        /// exam and its questions by the video's Quiz.Id.
        /// </summary>
        public async Task<Response<Exam>> GetQuizAsync(Guid videoID)
        {
            Response<Exam> result = new Response<Exam>();
            Response<Video> video = new Response<Video>();

            HttpClient httpClient = new HttpClient
            {
                BaseAddress = new Uri(App.APIHost)
            };
            httpClient.DefaultRequestHeaders.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // This request is awaited, but the body read just below waits synchronously with
            // .Result.
            var response = await httpClient.GetAsync("Video/GetById?id=" + videoID.ToString());
            if (response.IsSuccessStatusCode)
            {
                video = JsonConvert.DeserializeObject<Response<Video>>(response.Content.ReadAsStringAsync().Result);
                // Set only on success, where video.Data is also filled; otherwise video stays the
                // empty Response built above.
                video.IsSuccess = true;
            }
            #region Exam
            HttpClient examClient = new HttpClient
            {
                BaseAddress = new Uri(App.APIHost)
            };
            examClient.DefaultRequestHeaders.Clear();
            examClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // video.Data is set only when the video request succeeds. On failure, or if the video
            // has no Quiz, the failed result is returned before any exam request is sent.
            if (video.Data?.Quiz == null)
                return result;
            // The quiz id from the video decides which exam is fetched, so the exam request cannot
            // run before the video request.
            response = await examClient.GetAsync("Exam/GetById?id=" + video.Data.Quiz.Id.ToString());
            if (response.IsSuccessStatusCode)
            {
                // The body is awaited here, unlike the video body, and the deserialized wrapper
                // replaces result.
                result = JsonConvert.DeserializeObject<Response<Exam>>(await response.Content.ReadAsStringAsync());
                result.IsSuccess = true;
            }
            #endregion
            #region Question
            HttpClient questionClient = new HttpClient
            {
                BaseAddress = new Uri(App.APIHost)
            };
            questionClient.DefaultRequestHeaders.Clear();
            questionClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            response = await questionClient.GetAsync("Question/GetQuestionByExamId?Id=" + video.Data.Quiz.Id.ToString());
            // The questions are added only to an exam that loaded.
            if (response.IsSuccessStatusCode && result.Data != null)
            {
                string content = await response.Content.ReadAsStringAsync();
                result.Data.Questions = JsonConvert.DeserializeObject<Response<List<Question>>>(content).Data;

                result.IsSuccess = true;
            }
            #endregion
            return result;
        }

        /// <summary>
        /// Synchronous twin of GetQuizAsync that makes the same three requests in the same order
        /// but blocks on each with .Result.
        /// </summary>
        public Response<Exam> GetQuiz(Guid videoID)
        {
            Response<Exam> result = new Response<Exam>();
            Response<Video> video = new Response<Video>();

            HttpClient httpClient = new HttpClient
            {
                BaseAddress = new Uri(App.APIHost)
            };
            httpClient.DefaultRequestHeaders.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // Blocks the calling thread until the video response arrives.
            var response = httpClient.GetAsync("Video/GetById?id=" + videoID.ToString()).Result;
            if (response.IsSuccessStatusCode)
            {
                video = JsonConvert.DeserializeObject<Response<Video>>(response.Content.ReadAsStringAsync().Result);
                video.IsSuccess = true;
            }
            #region Exam
            HttpClient examClient = new HttpClient
            {
                BaseAddress = new Uri(App.APIHost)
            };
            examClient.DefaultRequestHeaders.Clear();
            examClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // This has the same dependency as the async version. Reading Quiz.Id needs a
            // successful video response that has a quiz attached; without one the failed result
            // is returned.
            if (video.Data?.Quiz == null)
                return result;
            response = examClient.GetAsync("Exam/GetById?id=" + video.Data.Quiz.Id.ToString()).Result;
            if (response.IsSuccessStatusCode)
            {
                result = JsonConvert.DeserializeObject<Response<Exam>>(response.Content.ReadAsStringAsync().Result);
                result.IsSuccess = true;
            }
            #endregion
            #region Question
            HttpClient questionClient = new HttpClient
            {
                BaseAddress = new Uri(App.APIHost)
            };
            questionClient.DefaultRequestHeaders.Clear();
            questionClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            response = questionClient.GetAsync("Question/GetQuestionByExamId?Id=" + video.Data.Quiz.Id.ToString()).Result;
            // The questions are added only to an exam that loaded.
            if (response.IsSuccessStatusCode && result.Data != null)
            {
                string content = response.Content.ReadAsStringAsync().Result;
                result.Data.Questions = JsonConvert.DeserializeObject<Response<List<Question>>>(content).Data;

                result.IsSuccess = true;
            }
            #endregion
            return result;
        }

        /// <summary>
        /// Asks the API whether the member may take the unit's test; the server's answer is in
        /// Data, while IsSuccess reports only that the HTTP call succeeded.
        /// </summary>
        public async Task<Response<Boolean>> CanUnitTestAsync(Guid MemberId, Guid UnitId, Boolean debug = false)
        {
            Response<Boolean> response = new Response<Boolean>() { };
            HttpClient httpClient = new HttpClient
            {
                BaseAddress = new Uri(App.APIHost)
            };
            httpClient.DefaultRequestHeaders.Clear();

            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            // Both ids go into the query string in their hyphenated Guid form.
            var httpresponse = await httpClient.GetAsync("Exam/CanUnitTest?MemberId=" + MemberId.ToString() + "&UnitId=" + UnitId.ToString());

            if (httpresponse.IsSuccessStatusCode)
            {
                string content = httpresponse.Content.ReadAsStringAsync().Result;
                // The server's JSON replaces the empty response, so Data is the server's boolean
                // verdict.
                response = JsonConvert.DeserializeObject<Response<Boolean>>(content);
                response.IsSuccess = true;
            }

            // On an unsuccessful status this is the empty Response created at the top, with
            // nothing set by this method.
            return response;
        }

        /// <summary>
        /// Creates the LocalContext this instance holds in dbContext.
        /// </summary>
        public ExamRepository()
        {
            dbContext = new LocalContext();
        }
    }
}
