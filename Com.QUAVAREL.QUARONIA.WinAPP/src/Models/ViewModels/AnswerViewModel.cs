/*
 * Pairs one Answer option with a selection flag that ExamViewModel.CheckAnswers reads; IsSelected
 * is a plain auto-property, so setting it raises no change notification.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Common;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    public class AnswerViewModel : BindableBase
    {
        /// <summary>
        /// 试题选项
        /// </summary>
        public Answer DataContext { get; set; }
        /// <summary>
        /// 是否被选中
        /// </summary>
        public bool IsSelected { get; set; }

        public AnswerViewModel(Answer data)
        {
            DataContext = data;
        }
    }
}
