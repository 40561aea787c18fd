/*
 * Holds one GradeClass for binding; there is no parameterless constructor, so the data must be
 * supplied on creation.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Common;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    public class GradeClassViewModel : BindableBase
    {
        public GradeClass DataContext { get; set; }


        public GradeClassViewModel(GradeClass data)
        {
            DataContext = data;
        }
    }
}
