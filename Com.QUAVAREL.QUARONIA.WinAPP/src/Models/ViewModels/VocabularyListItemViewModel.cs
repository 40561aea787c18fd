/*
 * Wraps one Vocabulary as a list row. Its IsSelect and IsEdit flags raise change notifications
 * through SetProperty, so bound views follow them; DataSource itself does not notify.
 */
namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    using Com.QUAVAREL.QUARONIA.Modal;

    public class VocabularyListItemViewModel : Common.BindableBase
    {
        public Vocabulary DataSource { get; set; }
        private bool isSelect;
        public bool IsSelect
        {
            get { return this.isSelect; }
            set { this.SetProperty(ref this.isSelect, value); }
        }

        private bool isEdit;
        public bool IsEdit
        {
            get { return this.isEdit; }
            set { this.SetProperty(ref this.isEdit, value); }
        }
        public VocabularyListItemViewModel(Vocabulary data)
        {
            this.DataSource = data;
        }
    }

}
