/*
 * A student record with a required name of up to 50 characters and an optional number, email, ID
 * number and mobile number. It also has a last-modified time and links to meetings through
 * MeetingStudent and to curriculum classes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Com.QUAVAREL.QUARONIA.Modal
{
    public class Student
    {
        /// <summary>
        /// 資料編號
        /// 資料表:Student
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        /// <summary>
        /// 學生名稱
        /// </summary>
        [StringLength(50)]
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// 學生學號
        /// </summary>
        public string No { get; set; }

        /// <summary>
        /// 學生信箱
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 身分證字號
        /// </summary>
        public string PID { get; set; }

        /// <summary>
        /// 手機號碼
        /// </summary>
        public string MobileNo { get; set; }

        /// <summary>
        /// 最後修改時間
        /// </summary>
        public DateTime LastModifiedDate { get; set; }

        /// <summary>
        /// MeetingStudent rows carry MeetingId and StundentId, and their Student navigation is
        /// typed Member.
        /// </summary>
        public virtual ICollection<MeetingStudent> MeetingStudents { get; set; }

        public virtual ICollection<CurriculumClass> CurriculumClasses { get; set; }
    }
}
