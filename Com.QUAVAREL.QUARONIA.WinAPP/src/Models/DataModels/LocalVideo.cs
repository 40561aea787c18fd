/*
 * Adds nothing to Video; it only gives local videos their own type.
 */
using Com.QUAVAREL.QUARONIA.Modal;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.DataModels
{
    public class LocalVideo : Video
    {
    }
}
