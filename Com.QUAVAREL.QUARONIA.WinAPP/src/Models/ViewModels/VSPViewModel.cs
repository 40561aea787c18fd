/*
 * Bundles vocabularies and captions with an exam, which the constructor wraps in a new
 * ExamViewModel; none of these properties raise change notifications.
 */
namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    using System.Collections.Generic;
    using Com.QUAVAREL.QUARONIA.Modal;

    public class VSPViewModel : Common.BindableBase
    {
        public IEnumerable<Vocabulary> Vocabularies { get; set; }

        public IEnumerable<Script> Captions { get; set; }

        public ExamViewModel Exam { get; set; }

        public VSPViewModel(IEnumerable<Vocabulary> vocabularies, IEnumerable<Script> captions, Exam exam)
        {
            this.Vocabularies = vocabularies;
            this.Captions = captions;
            this.Exam = new ExamViewModel(exam);
        }
    }
}
