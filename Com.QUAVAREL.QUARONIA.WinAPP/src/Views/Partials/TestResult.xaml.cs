/*
 * Shows the score of a finished test and, unless it is a tutorial, records it for the signed-in
 * member. On navigation the page takes a TestViewModel whose TestQuestions pair each question with
 * a bool marking it correct. It groups them by question type into listening, reading and speaking,
 * and shows "correct / total" for each group. It posts one ExamRecord four times through
 * MemberRepository, changing subtype and result between posts, then has the view model save its
 * records. Last it shows the elapsed time and a random praise message.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.DataModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Partials
{
    public sealed partial class TestResult : Page
    {
        private MemberRepository memRepo;

        public TestResult()
        {
            this.InitializeComponent();
            memRepo = new MemberRepository();
        }

        public TestViewModel ViewModel { get; set; }

        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            MainPage.NavBackButton.Visibility = Visibility.Visible;

            // ViewModel is read below without a null check, so a view model must arrive as the
            // parameter or be set beforehand.
            if (e.Parameter != null) { this.ViewModel = (TestViewModel)e.Parameter; }

            if (App.SelectedLevel != null)
            {
                // The trailing space lets the unit name or the exam kind be appended to this text
                // further down.
                this.txtExamClass.Text = $"{App.SelectedLevel.Name} ";
            }

            // A single record object is reused and mutated for all four posts below.
            ExamRecord examRecord = new ExamRecord();
            examRecord.CreateDateTime = DateTime.Now;
            examRecord.ExamId = this.ViewModel.ExamId;
            examRecord.MemberId = App.Member.Id;

            //Listening
            IEnumerable<KeyValuePair<Modal.Question, bool>> listeningQuestions =
                this.ViewModel.TestQuestions.Where(q => q.Key.Type == Modal.QuestionTypes.PictureChoices);

            // For example, 3 correct out of 5 picture-choice questions gives "3 / 5", and with no
            // such questions the text is "0 / 0".
            this.txtListenQuestion.Text = $"{listeningQuestions.Where(q => q.Value).Count()}" + $" / " +
                $"{listeningQuestions.Count()}";

            //Reading
            IEnumerable<KeyValuePair<Modal.Question, bool>> readingQuestions =
                this.ViewModel.TestQuestions.Where(q => q.Key.Type == Modal.QuestionTypes.Cloze
                || q.Key.Type == Modal.QuestionTypes.Choices
                || q.Key.Type == Modal.QuestionTypes.PictureCloze
                || q.Key.Type == Modal.QuestionTypes.Reform);

            // Questions of a type outside the three groups count only toward the overall result
            // written in the non-tutorial branch.
            this.txtReadQuestion.Text = $"{ readingQuestions.Where(q => q.Value).Count()}" + $" / " +
                $"{readingQuestions.Count()}";

            //Speaking
             IEnumerable<KeyValuePair<Modal.Question, bool>> speakingQuestions =
                this.ViewModel.TestQuestions.Where(q => q.Key.Type == Modal.QuestionTypes.SpeechRecognitionCloze
                || q.Key.Type == Modal.QuestionTypes.SpeechRecognitionAnswering
                || q.Key.Type == Modal.QuestionTypes.SpeechRecognitionChoices
                || q.Key.Type == Modal.QuestionTypes.SpeechRecognitionInteractiveAnswer
                || q.Key.Type == Modal.QuestionTypes.SpeechRecognitionReadingSentence);

            this.txtSpeakingQuestion.Text = $"{ speakingQuestions.Where(q => q.Value).Count() }" + $" / " 
                + $"{ speakingQuestions.Count() }";

            // A tutorial replaces the level text, posts no records and skips SaveRecordsAsync.
            if (App.SelectedTutorial)
            {
                this.txtExamClass.Text = "Tutorial Exam";
                examRecord.ExamType = ExamTypes.Other;
            }
            else
            {
                if (App.SelectedUnit != null)
                {
                    this.txtExamClass.Text = $"{this.txtExamClass.Text}{App.SelectedUnit.Name} Unit Test";
                    examRecord.ExamType = ExamTypes.UnitTest;
                }
                else
                {
                    this.txtExamClass.Text = $"{this.txtExamClass.Text} Mastery Exam";
                    examRecord.ExamType = ExamTypes.MasteryExam;
                }

                examRecord.ExamSubType = ExamSubTypes.All;
                // The overall result has no spaces, e.g. "8/12", unlike the section texts copied
                // below.
                examRecord.ExamResult = ViewModel.TestQuestions.Where(q => q.Value).Count()+"/"+ViewModel.TestQuestions.Count();
                // Each post is awaited before the next subtype is written into the shared record,
                // so the posts go out in the order All, Listening, Reading, Speaking.
                await memRepo.PostMemberExamRecord(examRecord);

                examRecord.ExamSubType = ExamSubTypes.Listening;
                examRecord.ExamResult = this.txtListenQuestion.Text;
                await memRepo.PostMemberExamRecord(examRecord);

                examRecord.ExamSubType = ExamSubTypes.Reading;
                examRecord.ExamResult = this.txtReadQuestion.Text;
                await memRepo.PostMemberExamRecord(examRecord);

                examRecord.ExamSubType = ExamSubTypes.Speaking;
                examRecord.ExamResult = this.txtSpeakingQuestion.Text;
                await memRepo.PostMemberExamRecord(examRecord);
                await this.ViewModel.SaveRecordsAsync(DateTime.Now);
            }

            // The format shows only the minutes and seconds components, so 1:05:30 displays as
            // "05:30".
            this.txtTestTime.Text = this.ViewModel.TestTime.ToString(@"mm\:ss");

            List<string> desc = new List<string>() { "Well done.", "good job", "Excellent", "You did very well." };
            // Sorting by a fresh Guid per item shuffles the list, so the first item is a random
            // pick of the four.
            var message = desc.OrderBy(d => Guid.NewGuid()).FirstOrDefault();

            this.txtResult.Text = message;
        }
    }

}
