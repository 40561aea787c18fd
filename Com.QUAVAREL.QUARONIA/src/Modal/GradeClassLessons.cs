/*
 * Join row pairing one GradeClass with one Lesson by their Guid ids.
 */
namespace Com.QUAVAREL.QUARONIA.Modal
{
    public class GradeClassLessons
    {
        public System.Guid GradeClassId { get; set; }
        public GradeClass GradeClass { get; set; }
        public System.Guid LessonId { get; set; }
        public Lesson Lesson { get; set; }
    }
}
