/*
 * Holds one flag, IsDeleting, a plain auto-property that raises no change notification.
 */
using System.Runtime.CompilerServices;
using Com.QUAVAREL.QUARONIA.WinAPP.Common;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Newtonsoft.Json;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    public class NoteViewModel : BindableBase
    {
        public bool IsDeleting { get; set; }
    }
}
