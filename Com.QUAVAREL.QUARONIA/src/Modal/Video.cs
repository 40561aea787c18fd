using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Com.QUAVAREL.QUARONIA.Modal
{
    /// <summary>
    /// A lesson video within a unit, with vocabulary, an optional quiz and forum threads.
    /// </summary>
    public class Video 
    {
        /// <summary>
        /// 資料編號
        /// 資料表:Video
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        /// <summary>
        /// 影片名稱
        /// </summary>
        [StringLength(100)]
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// 影片代號
        /// </summary>
        [StringLength(100)]
        [Required]
        public string No { get; set; }

        /// <summary>
        /// 影片描述
        /// </summary>
        [StringLength(4000)]
        public string Description { get; set; }

        /// <summary>
        /// 封面圖檔的相對路徑
        /// </summary>
        [StringLength(2000)]
        public string CoverImageURL { get; set; }

        /// <summary>
        /// 影片劇本檔的檔名
        /// </summary>
        public string ScriptFileName { get; set; }

        /// <summary>
        /// 影片文本檔的檔名
        /// </summary>
        public string SupportFileName { get; set; }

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
        /// 影片長度
        /// </summary>
        public double Duration { get; set; }

        /// <summary>
        /// 外連影片標題
        /// </summary>
        public string ClassName { get; set; }

        /// <summary>
        /// Many-to-many with Vocabulary through VocabularyVideo.
        /// </summary>
        public virtual ICollection<VocabularyVideo> VocabularyVideos { get; set; }

        /// <summary>
        /// No foreign key property, so EF Core adds a shadow key.
        /// </summary>
        public virtual Exam Quiz { get; set; }

        public virtual ICollection<Thread> Threads { get; set; }
    }
}
