using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Com.QUAVAREL.QUARONIA.Model.Portable;

namespace Com.QUAVAREL.QUARONIA.Modal
{
    public class Member
    {
        /// <summary>
        /// 資料編號
        /// 資料表:Member
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        /// <summary>
        /// 登入帳號
        /// </summary>
        public string LoginAccount { get; set; }

        /// <summary>
        /// 學員姓名–姓
        /// </summary>
        [StringLength(100)]
        [Required]
        public string FirstName { get; set; }

        /// <summary>
        /// 學員姓名–名
        /// </summary>
        [StringLength(100)]
        [Required]
        public string LastName { get; set; }

        /// <summary>
        /// 學員月戶密碼
        /// </summary>
        [StringLength(10)]
        [Required]
        public string Password { get; set; }

        /// <summary>
        /// 連線酬碼
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 學員TEL
        /// </summary>
        public string TEL { get; set; }

        /// <summary>
        /// 學員EMAIL
        /// </summary>
        [StringLength(100)]
        [Required]
        public string Email { get; set; }

        /// <summary>
        /// 註冊時間
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 號碼
        /// </summary>
        public int FTMeetings { get; set; }

        /// <summary>
        /// 剩餘出勤會議次數
        /// </summary>
        public int LCMeetings { get; set; }

        /// <summary>
        /// 西名
        /// </summary>
        public string EnglishName { get; set; }

        /// <summary>
        /// 資料狀態 1:啟用 2:關閉
        /// </summary>
        public StudentStats Stat { get; set; }

        /// <summary>
        /// 學生類別
        /// </summary>
        public MemberType MemberType { get; set; }

        /// <summary>
        /// 開啟未上課傳送留言功能
        /// </summary>
        public bool IsMessageOpen { get; set; }

        /// <summary>
        /// 開課日期
        /// </summary>
        public DateTime? ClassBeginDate { get; set; }

        /// <summary>
        /// 結束日期
        /// </summary>
        public DateTime? ClassEndDate { get; set; }

        /// <summary>
        /// 請假開始日期
        /// </summary>
        public DateTime? AbsentBeginDate { get; set; }

        /// <summary>
        /// 請假結束日期
        /// </summary>
        public DateTime? AbsentEndDate { get; set; }

        /// <summary>
        /// 學號
        /// </summary>
        public string StudentNo { get; set; }

        /// <summary>
        /// 聯絡電話
        /// </summary>
        public string MobileNo{ get; set; }

        /// <summary>
        /// 身份證號碼
        /// </summary>
        public string PID { get; set; }

        /// <summary>
        /// 開啟馬上就能學
        /// </summary>
        public bool IsOpenMasteryExam { get; set; }

        /// <summary>
        /// 開啟快速定級
        /// </summary>
        public bool IsOpenPlacementTest { get; set; }

        /// <summary>
        /// 學習紀錄
        /// </summary>
        public virtual ICollection<LearningRecord> LearningRecords { get; set; }

        /// <summary>
        /// 討論區
        /// </summary>
        public virtual ICollection<Thread> Threads { get; set;  } 
        
        /// <summary>
        /// 出勤會議
        /// </summary>
        public virtual ICollection<MeetingStudent> MemberStudent { get; set; }

        /// <summary>
        /// The misspelled Evalations matches User.Evalations.
        /// </summary>
        public virtual ICollection<Evaluation> Evalations { get; set; }

        /// <summary>
        /// 指定老師
        /// </summary>
        public  virtual ICollection<UserMember> AssignedTutors { get; set; }

        /// <summary>
        /// 指定顧問
        /// </summary>
        public  virtual ICollection<MemberUser> AssignedAdvisors { get; set; }

        /// <summary>
        /// Like the collections above, this one lazy-loads and is null until loaded or assigned.
        /// </summary>
        public virtual ICollection<MemberClassLevel> MemberClassLevels { get; set; }

        /// <summary>
        /// Reverse side is Office.Students.
        /// </summary>
        public  virtual Office Office { get; set; }
    }
}
