/*
 * Defines one exam record for a member: ids for the record, member and exam, the exam type and
 * subtype, an optional free-text result and a creation time. The ExamSubTypes enum below names
 * which skill section a record covers.
 */
using System;
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.DataModels
{
    public class ExamRecord
    {        
        public Guid Id { get; set; }
        /// <summary>
        /// 必須填
        /// </summary>
        public Guid MemberId { get; set; }
        /// <summary>
        /// 必須填
        /// </summary>
        public Guid ExamId { get; set; }
        /// <summary>
        /// 必須填
        /// </summary>
        public ExamTypes ExamType { get; set; }
        /// <summary>
        /// Unlike the three fields above, this has no required marker; left unset it holds All, the
        /// enum's first member with value 0.
        /// </summary>
        public ExamSubTypes ExamSubType { get; set; }        
        /// <summary>
        /// 選填 
        /// </summary>
        public string ExamResult { get; set; }        
        /// <summary>
        /// 系統帶出
        /// </summary>
        public DateTime CreateDateTime { get; set; }
    }
    public enum ExamSubTypes
    {
        All,
        Listening,
        Reading,
        Speaking
    }
}
