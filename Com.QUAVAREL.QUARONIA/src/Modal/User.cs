/*
 * Extends the ASP.NET Core Identity user with a Guid key, adding a user type and contract,
 * residence and work expiry dates. It links to grades, evaluations, assigned members,
 * notifications and an office. UserMember and MemberUser are two join classes, each pairing a User
 * with a Member; UserMember is mapped to the table name UserMember. UserGrade stores a level and a
 * grade for a user id.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using Com.QUAVAREL.QUARONIA.Model.Portable;

namespace Com.QUAVAREL.QUARONIA.Modal
{
    /// <summary>
    /// Overriding Id and UserName lets the attributes below apply to those base Identity members.
    /// </summary>
    public class User : IdentityUser<Guid>
    {
        #region 資料庫欄位
        /// <summary>
        /// 資料編號，資料表：User
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public override Guid Id { get; set; }

        /// <summary>
        /// 帳號登入的名稱，同 Email
        /// </summary>
        [MaxLength(100)]
        public override string UserName { get; set; }

        /// <summary>
        /// JsonIgnore keeps this Password out of serialized output; it is a separate column from
        /// the PasswordHash that IdentityUser already defines.
        /// </summary>
        [JsonIgnore]
        public string Password { get; set; }

        /// <summary>
        /// 用戶類型
        /// </summary>
        public UserType UserType { get; set; }

        /// <summary>
        /// 約聘到期日
        /// </summary>
        public DateTime? ValidContractDate { get; set; }

        /// <summary>
        /// 居留到期日
        /// </summary>
        public DateTime? ValidResidentDate { get; set; }

        /// <summary>
        /// 工作到期日
        /// </summary>
        public DateTime? ValidWorkDate { get; set; }
        #endregion

        public virtual ICollection<UserGrade> Grades { get; set; }
        public virtual ICollection<Evaluation> Evalations { get; set; }

        /// <summary>
        /// 指定老師（使用中介表格，UserId:UserType = Tutor）
        /// </summary>
        public virtual ICollection<UserMember> AssignedTutors { get; set; }

        /// <summary>
        /// 指定顧問（使用中介表格，UserId:UserType = Advisor）
        /// </summary>
        public virtual ICollection<MemberUser> AssignedAdvisors { get; set; }
        public virtual ICollection<Notification> Notifications { get; set; }
        public virtual Office Office { get; set; }
    }

    /// <summary>
    /// 此中介表格僅限登入用戶User類型為Tutor時且可指定基數
    /// </summary>
    [Table("UserMember")]
    public class UserMember
    {
        public Guid UserId { get; set; }
        public virtual User User { get; set; }

        public Guid MemberId { get; set; }
        public virtual Member Member { get; set; }
    }


    /// <summary>
    /// 此中介表格僅限登入用戶User類型為Advisor且可指定基數
    /// </summary>
    public class MemberUser
    {
        /// <summary>
        /// MemberUser has no Table attribute, so its table name follows the mapping convention
        /// rather than a fixed name.
        /// </summary>
        public Guid UserId { get; set; }
        public virtual User User { get; set; }

        public Guid MemberId { get; set; }
        public virtual Member Member { get; set; }
    }

    /// <summary>
    /// UserGrade holds only UserID as a bare Guid with no User navigation, so it is matched to
    /// users by value.
    /// </summary>
    public class UserGrade
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid ID { get; set; }

        public Guid UserID { get; set; }

        public UserLevels Level { get; set; }

        public UserGrades Grade { get; set; }
    }
}
