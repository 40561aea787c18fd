/*
 * Logs one answer given by a member: the exam, question and chosen answer ids, whether it was
 * correct, a record type and the answer time.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Com.QUAVAREL.QUARONIA.Model.Portable
{
    public class TestRecord
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid ID { get; set; }

        public Guid MemberID { get; set; }

        public Guid ExamID { get; set; }

        public Guid QuestionID { get; set; }

        /// <summary>
        /// Every id here is a bare Guid with no navigation property.
        /// </summary>
        public Guid SelectAnswerID { get; set; }

        public bool HasAnswerCorrect { get; set; }

        public TestRecordTypes Type { get; set; }
     
        public DateTime AnswerDateTime { get; set; }

    }
}
