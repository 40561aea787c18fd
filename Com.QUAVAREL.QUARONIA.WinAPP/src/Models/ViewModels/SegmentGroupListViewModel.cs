/*
 * Loads video notes grouped for a list view. Each group is a GroupedVideoList whose Key labels the
 * group. Its items wrap a VideoViewModel with selection and edit flags. GetDataListAsync fills
 * DataList from NoteRepository and also returns the data.
 */
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Com.QUAVAREL.QUARONIA.WinAPP.Common;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Windows.UI.Xaml.Data;
using Windows.Storage;
using System;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    public class SegmentGroupListViewModel : BindableBase
    {
        private NoteRepository noteRepo;
        private bool isEdit;

        public ObservableCollection<GroupedVideoList> DataList { get; set; }

        public bool IsEdit
        {
            get { return isEdit; }
            set { SetProperty(ref isEdit, value); }
        }

        public async Task<ObservableCollection<GroupedVideoList>> GetDataListAsync()
        {
            // A new repository is created on each call.
            noteRepo = new NoteRepository();
            var Response = await noteRepo.GetVideoNote();
            if (Response.IsSuccess)
            {
                // DataList is set only on success and, as a plain property, raises no change
                // notification; the response data is returned even on failure.
                DataList = Response.Data;
            }
            return Response.Data;
        }
    }

    /// <summary>
    /// An observable group of video items, with Key as the group's label.
    /// </summary>
    public class GroupedVideoList : ObservableCollection<VideoListViewModel>
    {
        public string Key { get; set; }
    }

    public class VideoListViewModel : BindableBase
    {
        private bool isSelect;
        private bool isEdit;
        public bool IsSelect
        {
            get { return isSelect; }
            set { SetProperty(ref isSelect, value); }
        }
        public bool IsEdit
        {
            get { return isEdit; }
            set { SetProperty(ref isEdit, value); }
        }
        public VideoViewModel DataSource { get; set; }

        public VideoListViewModel(VideoViewModel data)
        {
            this.DataSource = data;
        }
    }
}
