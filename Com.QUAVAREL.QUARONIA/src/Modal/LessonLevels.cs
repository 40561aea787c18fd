/*
 * Join row pairing one Lesson with one Level by their Guid ids.
 */
namespace Com.QUAVAREL.QUARONIA.Modal
{
    public class LessonLevels
    {
        public System.Guid LessonId { get; set; }
        public Lesson Lesson { get; set; }
        public System.Guid LevelId { get; set; }
        public Level Level { get; set; }
    }
}
