/*
 * Loads grouped vocabulary notes from NoteRepository into DataList, whose setter notifies bindings
 * when the whole collection is replaced, and keeps an IsEdit flag. The constructor loads nothing,
 * so GetDataListAsync must be called to fill the list.
 */
namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using System.Threading.Tasks;
    using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;

    public class VocabularyGroupedListViewModel : Common.BindableBase
    {
        private ObservableCollection<GroupedVocabularyList> _dataList;
        public ObservableCollection<GroupedVocabularyList> DataList
        {
            get { return _dataList; }
            set { SetProperty(ref _dataList, value); }
        }
        private bool isEdit;
        public bool IsEdit
        {
            get { return this.isEdit; }
            set { this.SetProperty(ref this.isEdit, value); }
        }

        private NoteRepository noteRepo;

        public VocabularyGroupedListViewModel()
        {
        }

        private async void checkDataAsync()
        {
            noteRepo = new NoteRepository();
            var response = await noteRepo.GetVocabularyNote();
            if (response.IsSuccess)
            {
                this.DataList = response.Data;
            }
        }

        /// <summary>
        /// Creates a fresh NoteRepository on each call. DataList changes only when the call
        /// succeeds, but the response's Data is returned either way.
        /// </summary>
        public async Task<ObservableCollection<GroupedVocabularyList>> GetDataListAsync()
        {
            noteRepo = new NoteRepository();
            var response = await noteRepo.GetVocabularyNote();
            if (response.IsSuccess)
            {
                this.DataList = response.Data;

            }
            return response.Data;
        }
    }

}
