/*
 * Holds grouped vocabulary lists with an edit flag. Only IsEdit notifies bindings, so replacing
 * DataList does not update bound views.
 */
namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    using System.Collections.ObjectModel;
    using Com.QUAVAREL.QUARONIA.Modal;

    public class VocabularyGroupListViewModel : Common.BindableBase
    {
        public ObservableCollection<GroupedVocabularyList> DataList { get; set; }
        private bool isEdit;
        public bool IsEdit
        {
            get { return this.isEdit; }
            set { this.SetProperty(ref this.isEdit, value); }
        }
    }

}
