/*
 * Records which curriculum class and level a member is placed in, with a free-text note.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Com.QUAVAREL.QUARONIA.Model.Portable
{
    public class MemberClassLevel
    {
        /// <summary>
        /// 資料編號
        /// 資料表:MemberClassLevel
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        public string Note { get; set; }

        public virtual CurriculumClass Class { get; set; }

        /// <summary>
        /// JsonIgnore drops Member from JSON, cutting the cycle through Member.MemberClassLevels.
        /// </summary>
        [JsonIgnore]
        public virtual Member Member { get; set; }

        public virtual Level Level { get; set; }

    }
}
