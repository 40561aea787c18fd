/*
 * Join row linking a Meeting to the Member held in Student, keyed by MeetingId and StundentId.
 */
using System;

namespace Com.QUAVAREL.QUARONIA.Modal
{
    public class MeetingStudent
    {
        public Guid MeetingId { get; set; }
        public Guid StundentId { get; set; }
        public virtual Meeting Meeting { get; set; }
        public virtual Member Student { get; set; }
    }
}
