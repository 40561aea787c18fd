using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Com.QUAVAREL.QUARONIA.Modal
{
    /// <summary>
    /// One option of a Question; a question may have several correct options.
    /// </summary>
    public class Answer
    {
        /// <summary>
        /// 資料編號
        /// 資料表:Answer
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        /// <summary>
        /// 選項目
        /// </summary>
        [StringLength(100)]
        public string AnswerText { get; set; }

        /// <summary>
        /// 是否為正解;一題會有多個解答Option:0為否,1為是
        /// </summary>
        public Boolean IsAnswer { get; set; }

        /// <summary>
        /// 題目排序
        /// </summary>
        public int? AnswerOrder { get; set; }

        /// <summary>
        /// 答案圖檔路徑
        /// </summary>
        public String AnswerImage { get; set; }

        /// <summary>
        /// 答案音檔路徑
        /// </summary>
        public String AnswerAudio { get; set; }

        /// <summary>
        /// 題目編號
        /// 資料表:Question
        /// </summary>
        public Guid QuestionId { get; set; }

    }
}
