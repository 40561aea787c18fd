using Com.QUAVAREL.QUARONIA.Modal;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Com.QUAVAREL.QUARONIA.Modal
{
    /// <summary>
    /// 學習紀錄
    /// </summary>
    public class LearningRecord
    {
        /// <summary>
        /// Progress row; every id is a bare Guid with no navigation, so unused ids stay Guid.Empty
        /// rather than null.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid ID { get; set; }

        /// <summary>
        /// 完成Limit閱讀、學會單字、Review影片、Review文法測試、Review單單字測試的使用者 [User]
        /// </summary>
        public Guid UserID { get; set; }

        /// <summary>
        /// 答對10題後完成等級測驗 [Level]
        /// </summary>
        public Guid LevelID { get; set; }

        /// <summary>
        /// 答對7題後完成單元測驗  [Unit]
        /// </summary>
        public Guid UnitID { get; set; }

        /// <summary>
        /// 完成Limit閱讀的影片 [Video]
        /// </summary>
        public Guid VideoID { get; set; }

        /// <summary>
        /// 影片秒數
        /// </summary>
        public int VideoLength { get; set; }

        /// <summary>
        /// 學習類別
        /// </summary>
        public LearningTypes Type { get; set; }

        /// <summary>
        /// Present alongside UserID; the two are separate fields and nothing here keeps them in
        /// step.
        /// </summary>
        public Guid MemberId { get; set; }

        public Guid ClassId { get; set; }

        /// <summary>
        /// Not nullable, so an unset value is DateTime.MinValue.
        /// </summary>
        public DateTime FinishPracticeDateTime { get; set; }
    }
}
