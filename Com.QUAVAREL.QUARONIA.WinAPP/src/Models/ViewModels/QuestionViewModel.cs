/*
 * Wraps a Question for the quiz view. Each of its answers becomes an AnswerViewModel in an
 * observable Options list, and the question gets a default answering time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Common;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;

using Windows.Media.SpeechSynthesis;
using Windows.UI;
using Windows.UI.Xaml.Media;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    public class QuestionViewModel : BindableBase
    {
        /// <summary>
        /// After the main constructor, DataContext and Question refer to the same object.
        /// </summary>
        public Question DataContext { get; set; }
        public Question Question { get; set; }

        public Guid? AnsweredID { get; set; }
        public bool IsCorrectAnswered { get; set; }
        public SolidColorBrush IsAnsweredBackGround { get; set; }

        public ObservableCollection<AnswerViewModel> Options { get; set; }

        public TimeSpan AnswerTime { get; set; }

        public QuestionViewModel(Question data)
        {
            Question = data;
            this.DataContext = data;
            IsAnsweredBackGround = new SolidColorBrush(Colors.White);
            // Throws ArgumentNullException if the question's Options is null.
            Options = new ObservableCollection<AnswerViewModel>(
                data.Options.Select(a => new AnswerViewModel(a)));
            AnswerTime = TimeSpan.FromSeconds(30);
        }

        /// <summary>
        /// Builds a sample question with four answers, "This is answer0" to "This is answer3", only
        /// in local variables, so Options, Question and DataContext stay null.
        /// </summary>
        public QuestionViewModel()
        {
            var q = new Question();
            q.QuestionText = "This is a sample question:";
            var o = new List<AnswerViewModel>();
            var options = new List<Answer>();
            for (int i = 0;i < 4;i++)
            {
                options.Add(new Answer { AnswerText = "This is answer" + i, IsAnswer = false });
            }
        }
    }
}
