/*
 * A lesson with a name, code, start and end dates, an active flag and a mastery-exam flag. It is
 * joined to grade classes through GradeClassLessons rows and holds its Levels.
 */
using System;
using System.Collections.Generic;

namespace Com.QUAVAREL.QUARONIA.Modal
{
    public class Lesson
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string LessonNo { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public bool IsActive { get; set; }

        public bool IsOpenMasteryExam { get; set; }

        public virtual ICollection<GradeClassLessons> GradeClasses { get; set; }

        public virtual ICollection<Level> Levels { get; set; }
    }
}
