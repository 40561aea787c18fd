/*
 * A yearly grade class with a name, description, closed flag and placement-test flag, linked to
 * its lessons.
 */
using System;
using System.Collections.Generic;

namespace Com.QUAVAREL.QUARONIA.Modal
{
    public class GradeClass
    {
        public Guid Id { get; set; }
        public int Year { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsClose { get; set; }

        // 年度第一次定級測驗開始的時間
        public bool CanPlacementTest { get; set; }

        /// <summary>
        /// Set to local time when the object is constructed; the private setter stops callers from
        /// changing it afterwards.
        /// </summary>
        public DateTime CreateDate { get; private set; } = DateTime.Now;
        public virtual ICollection<Lesson> Lessons { get; set; }
    }
}
