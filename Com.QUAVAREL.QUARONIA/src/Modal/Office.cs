/*
 * A branch office with a required location name of up to 100 characters and a status. It lists its
 * students, meetings and users.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Com.QUAVAREL.QUARONIA.Modal
{
    public class Office
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        /// <summary>
        /// 分部代號
        /// </summary>
        [StringLength(100)]
        [Required]
        public string LocationName { get; set; }

        /// <summary>
        /// 資料狀態
        /// </summary>
        public DataStats Stats { get; set; }

        /// <summary>
        /// JsonIgnore keeps Students out of serialized output, which cuts the cycle from Office to
        /// Member.Office and back to Office.
        /// </summary>
        [JsonIgnore]
        public virtual ICollection<Member> Students { get; set; }
        public virtual ICollection<Meeting> Meetings { get; set; }
        public virtual ICollection<User> Users { get; set; }
    }
}
