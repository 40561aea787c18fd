/*
 * Describes a class in the curriculum. It has a database-generated Guid key, a required name and
 * code of up to 100 characters each, an optional description and cover image path, a status, a
 * last-modified time and a class type. A class links to Level rows through Levels and to Video
 * rows through Videos. It links to Order rows through ClassOrder join rows.
 */
using Com.QUAVAREL.QUARONIA.Model.Portable;
using Com.QUAVAREL.QUARONIA.Modal;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Com.QUAVAREL.QUARONIA.Modal
{
    public class CurriculumClass
    {
        /// <summary>
        /// 資料編號
        /// 資料表:CurriculumClass
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        /// <summary>
        /// 班級名稱
        /// 範例：AA/BB/CC/DD/EE
        /// </summary>
        [StringLength(100)]
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// 班級代碼
        /// 範例：001/002/003/004/005
        /// </summary>
        [StringLength(100)]
        [Required]
        public string No { get; set; }

        /// <summary>
        /// 班級簡介
        /// </summary>
        [StringLength(4000)]
        public string Description { get; set; }

        /// <summary>
        /// 封面照片位置
        /// </summary>
        [StringLength(2000)]
        public string CoverImageURL { get; set; }

        /// <summary>
        /// 資料狀態
        /// </summary>
        public CurriculumStats Stat { get; set; }

        /// <summary>
        /// 最後修改時間
        /// </summary>
        public DateTime LastModifiedDate { get; set; }

        /// <summary>
        /// 班級別分類：美語、線上課程、考試
        /// </summary>
        public ClassTypes Type { get; set; }

        /// <summary>
        /// Each Level carries a CurriculumClassId and a CurriculumClass navigation, so a level in
        /// this collection belongs to exactly one class.
        /// </summary>
        public virtual ICollection<Level> Levels { get; set; }
        public virtual ICollection<Video> Videos { get; set; }
        /// <summary>
        /// ClassOrder rows carry the pair ClassId and OrderId, which makes this one side of a
        /// many-to-many link to Order.
        /// </summary>
        public virtual ICollection<ClassOrder> ClassOrders { get; set; }
    }
}
