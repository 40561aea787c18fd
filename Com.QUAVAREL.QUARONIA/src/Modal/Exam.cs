/*
 * Holds one exam with a generated Guid key, a required name and code, an optional description and
 * cover path, a status, a last-modified time and an ExamTypes kind. Its questions hang off
 * Questions. Level.MasteryExam, Unit.UnitTest and Video.Quiz all reference Exam rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Com.QUAVAREL.QUARONIA.Modal
{
    public class Exam 
    {
        /// <summary>
        /// 資料編號
        /// 資料表:Exam
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        /// <summary>
        /// 考試名稱
        /// </summary>
        [StringLength(100)]
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// 考試代號
        /// </summary>
        [StringLength(100)]
        [Required]
        public string No { get; set; }

        /// <summary>
        /// 考試描述
        /// </summary>
        [StringLength(4000)]
        public string Description { get; set; }

        /// <summary>
        /// 封面圖檔的相對路徑
        /// </summary>
        [StringLength(2000)]
        public string CoverImageURL { get; set; }

        /// <summary>
        /// 狀態:設計中/啟用中/關閉中
        /// </summary>
        public CurriculumStats Stat { get; set; }

        /// <summary>
        /// 最後修改時間
        /// </summary>
        public DateTime LastModifiedDate { get; set; }

        /// <summary>
        /// 測驗種類
        /// </summary>
        public ExamTypes Type { get; set; }

        /// <summary>
        /// Each Question carries a non-nullable ExamId Guid, which ties the question row to the
        /// exam that lists it here.
        /// </summary>
        public virtual ICollection<Question> Questions { get; set; }
    }
}
