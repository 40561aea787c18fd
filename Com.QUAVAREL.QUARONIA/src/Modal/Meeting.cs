/*
 * A scheduled meeting with a title, start time, length in minutes, seat count, sales window,
 * cancellation flag and display color. Title, StartTime and Color are written to JSON under the
 * names title, start and backgroundColor. A meeting links to attending members through
 * MeetingStudent rows, and to a MeetingType, a hosting Office and a User.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Com.QUAVAREL.QUARONIA.Modal
{
    public class Meeting
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        /// <summary>
        /// 會議主題
        /// </summary>
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        /// <summary>
        /// 開始時間
        /// </summary>
        [JsonProperty(PropertyName = "start")]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 會議時間長度 分鐘
        /// </summary>
        public int Duration { get; set; }

        /// <summary>
        /// 座位數
        /// </summary>
        public int Seat { get; set; }

        /// <summary>
        /// 開賣時間
        /// </summary>
        public DateTime StartSchedule { get; set; }

        /// <summary>
        /// 結束訂購時間
        /// </summary>
        public DateTime EndSchedule { get; set; }

        /// <summary>
        /// 是否可自行退選
        /// </summary>
        public bool CanBeCancel { get; set; }

        /// <summary>
        /// 最後修改時間
        /// </summary>
        public DateTime LastModifiedDate { get; set; }

        /// <summary>
        /// 會議色彩
        /// </summary>
        [JsonProperty(PropertyName = "backgroundColor")]
        public string Color { get; set; }

        /// <summary>
        /// Each MeetingStudent row pairs this meeting's Id with a member id in StundentId.
        /// </summary>
        public virtual ICollection<MeetingStudent> MeetingStudents { get; set; }

        /// <summary>
        /// RelationID and RelationType are stored side by side with no navigation property, so
        /// nothing on this class ties the Guid to a particular row.
        /// </summary>
        public Guid RelationID { get; set; }

        public RelationType RelationType { get; set; }
        public Guid RequireLevelId { get; set; }

        public virtual MeetingType Type { get; set; }
        public virtual Office HostedOffice { get; set; }

        public virtual User User { get; set; }

        /// <summary>
        /// UserId holds the Guid of the User navigation above; by naming convention it serves as
        /// that link's key value.
        /// </summary>
        public virtual Guid UserId { get; set; }
    }
}
