using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Com.QUAVAREL.QUARONIA.Modal
{
    /// <summary>
    /// An ordered step within a Level, holding videos and an optional unit test.
    /// </summary>
    public class Unit 
    {
        /// <summary>
        /// 資料編號
        /// 資料表:Unit
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        /// <summary>
        /// 關卡名稱
        /// </summary>
        [StringLength(100)]
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// 關卡代號
        /// </summary>
        [StringLength(100)]
        [Required]
        public string No { get; set; }

        /// <summary>
        /// 關卡描述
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
        /// 順序
        /// </summary>
        public int Sort { get; set; }

        /// <summary>
        /// 隸屬的等級編號
        /// 資料表: RouteLevel.Id
        /// </summary>
        public Guid LevelId { get; set; }

        /// <summary>
        /// 隸屬的等級
        /// </summary>
        public Level Level { get; set; }

        /// <summary>
        /// Not initialised, unlike Level.Units.
        /// </summary>
        public virtual ICollection<Video> Videos { get; set; }

        /// <summary>
        /// No foreign key property, so EF Core adds a shadow key for it.
        /// </summary>
        public virtual Exam UnitTest { get; set; }
    }
}
