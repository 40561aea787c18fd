/*
 * Turns a list of meetings into MeetingViewModel items for binding.
 */
using System.Collections.Generic;
using System.Linq;
using Com.QUAVAREL.QUARONIA.WinAPP.Common;
using Windows.UI;
using Windows.UI.Xaml.Media;
using Com.QUAVAREL.QUARONIA.Modal;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    public class ScheduleViewModel : BindableBase
    {
        public ScheduleViewModel()
        {

        }

        public ScheduleViewModel(IEnumerable<Meeting> meetingList)
        {
            // Select is deferred, so each enumeration creates fresh MeetingViewModel objects and
            // recomputes CanRegister against the current date.
            DataContext = meetingList.Select(m => new MeetingViewModel(m));
        }

        public IEnumerable<MeetingViewModel> DataContext { get; set; }
    }
}
