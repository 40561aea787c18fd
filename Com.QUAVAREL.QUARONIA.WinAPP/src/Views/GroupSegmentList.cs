/*
 * A list of Video items that also carries a Key string, so it can serve as one keyed group.
 */
using System.Collections.Generic;
using Com.QUAVAREL.QUARONIA.Modal;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public class GroupSegmentList : List<Video>
    {
        public string Key { get; set; }
    }
}
