/*
 * Join row linking a CurriculumClass to an Order through ClassId and OrderId.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using System;

namespace Com.QUAVAREL.QUARONIA.Model.Portable
{
    public class ClassOrder
    {
        public Guid ClassId { get; set; }
        public CurriculumClass CurriculumClass { get; set; }

        public Guid OrderId { get; set; }
        public Order Order { get; set; }
    }
}
