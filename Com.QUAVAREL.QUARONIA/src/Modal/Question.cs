using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Com.QUAVAREL.QUARONIA.Modal
{
    public class Question 
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        /// <summary>
        /// 題目編號
        /// </summary>
        [Required]
        public string QuestionNo { get; set; }

        /// <summary>
        /// 題型
        /// </summary>
        public QuestionTypes Type { get; set; }

        /// <summary>
        /// 題目內容
        /// </summary>
        public string QuestionText { get; set; }

        /// <summary>
        /// 題目支援檔
        /// </summary>
        public string QuestionSupportFile { get; set; }

        /// <summary>
        /// 題目圖檔路徑
        /// </summary>
        public string QuestionImage { get; set; }

        /// <summary>
        /// 題目排序
        /// </summary>
        public int Sort { get; set; }

        /// <summary>
        /// 反應題開始時間
        /// </summary>
        public TimeSpan? SR_IA_StartTime { get; set; }

        /// <summary>
        /// 反應題暫停時間
        /// </summary>
        public TimeSpan? SR_IA_PauseTime { get; set; }

        /// <summary>
        /// 反應題結束時間
        /// </summary>
        public TimeSpan? SR_IA_EndTime { get; set; }

        /// <summary>
        /// 題目分級
        /// </summary>
        public int QLevel { get; set; }

        /// <summary>
        /// Foreign key to Exam, pairing with Exam.Questions.
        /// </summary>
        public Guid ExamId { get; set; }

        /// <summary>
        /// Options pairs with Answer.QuestionId.
        /// </summary>
        public virtual ICollection<Answer> Options { get; set; }
    }
}
