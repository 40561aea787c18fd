/*
 * A discussion message posted by a Member. It has a send time, an optional video, an optional
 * attachment file name and an optional replying user id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Com.QUAVAREL.QUARONIA.Modal
{
    public class Thread
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        /// <summary>
        /// 訊息內容
        /// </summary>
        [Required]
        public string Message { get; set; }

        /// <summary>
        /// 訊息日期和時間
        /// </summary>
        public DateTime SendTime { get; set; }

        /// <summary>
        /// 該則發言者
        /// </summary>
        public Guid MemberId { get; set; }
        /// <summary>
        /// MemberId is a non-nullable Guid, so every message carries its poster.
        /// </summary>
        public Member Member { get; set; }

        /// <summary>
        /// 相關影片編號（無影片時為空）
        /// </summary>
        public Guid? VideoId { get; set; }
        /// <summary>
        /// VideoId is nullable, so a message may stand without a video, and Video is then null.
        /// </summary>
        public Video Video { get; set; }

        /// <summary>
        /// 附件檔名
        /// </summary>
        public string AttachFile { get; set; }

        /// <summary>
        /// 回覆顧問
        /// </summary>
        public Guid? UserID { get; set; }
    }
}
