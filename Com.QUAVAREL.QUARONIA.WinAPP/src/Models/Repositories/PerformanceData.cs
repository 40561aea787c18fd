/*
 * Holds a titled, typed performance value; the non-generic abstract base lets values of differing
 * T share one collection and be read as object through ValueUntyped.
 */
using System;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories
{
    public enum PerformanceTypes
    {
        Complete
    }
    public abstract class PerformanceData
    {
        public abstract object ValueUntyped { get; }
    }
    public class PerformanceData<T>: PerformanceData
    {

        public string Title { get; set; }

        public PerformanceTypes Type { get; set; }

        public T Value { get; set; }

        public override object ValueUntyped { get { return Value; } }
    }
}
