/*
 * Holds one test run's questions, each mapped to a correctness flag, plus the exam id and a
 * TestTime span. SaveRecordsAsync looks up the local member. For each question it then builds a
 * TestRecord carrying the member, exam, question, correctness and answer time, and picks the
 * record type from the question type. It returns 0.
 */
namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Com.QUAVAREL.QUARONIA.Modal;
    using Com.QUAVAREL.QUARONIA.Model.Portable;
    public class TestViewModel
    {
        /// <summary>
        /// Keys are Question objects, so each question appears at most once; the bool becomes the
        /// record's HasAnswerCorrect.
        /// </summary>
        public Dictionary<Question, bool> TestQuestions { get; set; }
        public TimeSpan TestTime { get; set; }

        public Guid ExamId { get; set; }
        public TestViewModel()
        {
            this.TestQuestions = new Dictionary<Question, bool>();
        }
        /// <summary>
        /// 保存測驗紀錄
        /// </summary>
        public async Task<int> SaveRecordsAsync(DateTime? testTime)
        {
            var memberResponse = await new Repositories.MemberRepository().CheckHasMemberAsync(Repositories.MemberCheckOptions.Local);
            // Stays Guid.Empty when the lookup fails or finds no local member, so records are
            // still built, with an empty member id.
            Guid memberId = Guid.Empty;
            if (memberResponse.IsSuccess && memberResponse.Data != null)
            {
                memberId = memberResponse.Data.Id;
            }
            foreach (var testQuestion in this.TestQuestions)
            {
                var record = new TestRecord()
                {
                    MemberID = memberId,
                    ExamID = this.ExamId,
                    QuestionID = testQuestion.Key.Id,
                    SelectAnswerID = Guid.Empty,
                    HasAnswerCorrect = testQuestion.Value,
                    AnswerDateTime = testTime == null ? DateTime.Now : testTime.Value
                };

                // Picture choices map to listening, the four cloze, choice and reform types to
                // reading, and the five speech recognition types to speaking; any other type
                // leaves Type unset.
                if (testQuestion.Key.Type == QuestionTypes.PictureChoices)
                {
                    record.Type = TestRecordTypes.ListeningCorrective;
                }
                else if (testQuestion.Key.Type == QuestionTypes.Cloze ||
                    testQuestion.Key.Type == QuestionTypes.Choices ||
                    testQuestion.Key.Type == QuestionTypes.PictureCloze
                    || testQuestion.Key.Type == QuestionTypes.Reform)
                {
                    record.Type = TestRecordTypes.ReadingCorrective;
                }
                else if (testQuestion.Key.Type == QuestionTypes.SpeechRecognitionCloze
                    || testQuestion.Key.Type == QuestionTypes.SpeechRecognitionAnswering ||
                    testQuestion.Key.Type == QuestionTypes.SpeechRecognitionChoices ||
                    testQuestion.Key.Type == QuestionTypes.SpeechRecognitionInteractiveAnswer
                    || testQuestion.Key.Type == QuestionTypes.SpeechRecognitionReadingSentence)
                {
                    record.Type = TestRecordTypes.SpeakingCorrective;
                }

            }

            return 0;
        }
    }
}
