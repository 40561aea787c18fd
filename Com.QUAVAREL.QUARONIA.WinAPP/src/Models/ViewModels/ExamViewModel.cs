/*
 * Wraps an Exam as a list of QuestionViewModels that the view binds to. CheckAnswers compares each
 * question's selected option with its correct one and paints wrong or unanswered questions red.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Common;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.UI;
using Windows.UI.Xaml.Media;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    /// <summary>
    /// 试卷视图模型
    /// </summary>
    public class ExamViewModel : BindableBase
    {
        /// <summary>
        /// 试卷
        /// </summary>
        public Exam Exam { get; set; }

        public ObservableCollection<QuestionViewModel> Questions { get; set; }

        /// <summary>
        /// 检查答案
        /// </summary>
        public void CheckAnswers()
        {
            foreach (var q in Questions)
            {
                // Only the first option flagged IsAnswer is used, so each question is graded as
                // single-choice.
                Answer correctOption = q.Question.Options.Where(o => o.IsAnswer == true).FirstOrDefault();
                AnswerViewModel seclectedOption = q.Options.Where(o => o.IsSelected == true).FirstOrDefault();
                // An unanswered question counts as wrong; the null test comes first so DataContext
                // is never read when nothing is selected. Correct questions are not repainted, so
                // they keep their previous background.
                if (seclectedOption == null || correctOption.Id != seclectedOption.DataContext.Id)
                {
                    //错误的选项做标记
                    q.IsAnsweredBackGround = new SolidColorBrush(Colors.Red);
                }
            }
        }

        /// <summary>
        /// Leaves Questions null.
        /// </summary>
        public ExamViewModel()
        {
        }

        public ExamViewModel(Guid examID)
        {
        }

        public ExamViewModel(Exam examData)
        {

            this.Exam = examData;
            // Questions is always created, so a null exam still yields an empty list to bind to.
            this.Questions = new ObservableCollection<QuestionViewModel>();
            if(this.Exam!=null)
            foreach (var q in Exam.Questions)
            {
                // Question view models are added in the order of Exam.Questions.
                this.Questions.Add(new QuestionViewModel(q));
            }
        }
    }
}
