/*
 * Extends Video with class, level and unit objects and matching name strings; none of these
 * properties raise change notifications.
 */
namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    using Com.QUAVAREL.QUARONIA.Modal;

    public class VideoViewModel : Modal.Video
    {
        public CurriculumClass ClassData { get; set; }
        public Level LevelData { get; set; }
        public Unit UnitData { get; set; }

        public string ClassName { get; set; }
        public string LevelName { get; set; }
        public string UnitName { get; set; }
    }
}
