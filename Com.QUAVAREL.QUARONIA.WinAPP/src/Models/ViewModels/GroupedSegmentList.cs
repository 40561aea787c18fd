/*
 * Observable collection of segment view models tagged with a group Key.
 */
namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    using System.Collections.ObjectModel;

    public class GroupedSegmentList : ObservableCollection<SegmentViewModel>
    {
        public string Key { get; set; }
    }
}
