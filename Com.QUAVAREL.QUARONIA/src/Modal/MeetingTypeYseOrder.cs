using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Com.QUAVAREL.QUARONIA.Modal
{
    /// <summary>
    /// 會議類型管理訂單化
    /// </summary>
    public class MeetingTypeYseOrder
    {

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        /// <summary>
        /// 丟單編號
        /// </summary>
        public string SubjectNo { get; set; }

        /// <summary>
        /// PDF 時間名稱或自行定義名稱
        /// </summary>
        public string ChineseName { get; set; }

        /// <summary>
        /// 效期時間
        /// </summary>
        public string EffcientData { get; set; }

        /// <summary>
        /// 啟用時間
        /// </summary>
        public string StartDate { get; set; }

        /// <summary>
        /// 結束時間
        /// </summary>
        public string EndDate { get; set; }

        /// <summary>
        /// 會議類型編號
        /// </summary>
        public Guid MeetingTypeId { get; set; }
        /// <summary>
        /// Not virtual, so it is loaded only by explicit Include.
        /// </summary>
        public MeetingType MeetingType { get; set; }
    }
}
