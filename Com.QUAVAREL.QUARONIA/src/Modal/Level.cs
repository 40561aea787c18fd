/*
 * Describes one level inside a curriculum class: a required name and code, an optional description
 * and cover path, a status, a last-modified time and a Sort order. A level owns its Units and may
 * point to a MasteryExam. It belongs to a CurriculumClass through CurriculumClassId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Com.QUAVAREL.QUARONIA.Modal
{
    public class Level
    {
        /// <summary>
        /// 資料編號
        /// 資料表:RouteLevel
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        /// <summary>
        /// 等級名稱
        /// </summary>
        [StringLength(100)]
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// 等級代號
        /// </summary>
        [StringLength(100)]
        [Required]
        public string No { get; set; }

        /// <summary>
        /// 等級敘述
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

        public int Sort { get; set; }
        
        public virtual ICollection<Unit> Units { get; set; }

        /// <summary>
        /// MasteryExam is a single Exam reference; this class declares no foreign-key property for
        /// it.
        /// </summary>
        public virtual Exam MasteryExam { get; set; }
        /// <summary>
        /// 隸屬的班級編號
        /// 資料表: CurriclumClass.Id
        /// </summary>
        public Guid CurriculumClassId { get; set; }

        /// <summary>
        /// 隸屬的班級
        /// </summary>
        public virtual CurriculumClass CurriculumClass { get; set; }

        /// <summary>
        /// The constructor starts Units as an empty List, so code that adds units to a freshly
        /// built Level needs no null check.
        /// </summary>
        public Level()
        {
            this.Units = new List<Unit>();
        }
    }
}
