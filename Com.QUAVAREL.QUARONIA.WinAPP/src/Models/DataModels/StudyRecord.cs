using System;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.DataModels
{
    /// <summary>
    /// 練習記錄
    /// </summary>
    public class StudyRecord
    {        
        /// <summary>
        /// Time spent practising one video. Class, level, unit and video ids must be set; MemberId
        /// is not marked as required.
        /// </summary>
        public Guid Id { get; set; }
        public Guid MemberId { get; set; }
        /// <summary>
        /// 必須填
        /// </summary>
        public Guid ClassId { get; set; }
        /// <summary>
        /// 必須填
        /// </summary>
        public Guid LevelId { get; set; }
        /// <summary>
        /// 必須填
        /// </summary>
        public Guid UnitId { get; set; }
        /// <summary>
        /// 必須填
        /// </summary>
        public Guid VideoId { get; set; }        
        /// <summary>
        /// yyyy-mm-dd HH:mm:ss
        /// 系統帶出
        /// </summary>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// yyyy-mm-dd HH:mm:ss
        /// 系統帶出
        /// </summary>
        public DateTime EndTime { get; set; }
    }
}
