/*
 * Classifies meetings by a type name, display color, MeetingStat setting and category. It collects
 * the meetings of this type and its MeetingTypeYseOrder records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Com.QUAVAREL.QUARONIA.Modal
{
    public class MeetingType
    {

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        /// <summary>
        /// 會議類型名稱，如常態課程、免費試聽課、外教課
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// 會議色彩
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// 控制遞補、開課條件、開賣時間
        /// </summary>
        public MeetingStat MeetingStat { get; set; }

        /// <summary>
        /// 會議類型分類
        /// </summary>
        public MeetingCategories Categories { get; set; }
        /// <summary>
        /// Meeting.Type points back to this class, so this collection lists the meetings whose Type
        /// is this row.
        /// </summary>
        public virtual ICollection<Meeting> Meetings { get; set; }

        /// <summary>
        /// 會議類型紀錄
        /// </summary>
        public virtual ICollection<MeetingTypeYseOrder> MeetingTypeYseOrder { get; set; }
    }
}
