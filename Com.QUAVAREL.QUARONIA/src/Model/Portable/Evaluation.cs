/*
 * One evaluation of a member by a User, tied to a meeting. It holds a subject, a creation time,
 * seven numeric scores, a comment and an evaluation type.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Com.QUAVAREL.QUARONIA.Model.Portable
{
    public class Evaluation
    {

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        public string Subject { get; set; }

        [Required]
        public DateTime CreateDateTime { get; set; }
    
        /// <summary>
        /// The seven scores are doubles, and this class enforces no range on them.
        /// </summary>
        public double Delivery { get; set; }

        public double Comprehension { get; set; }

        public double Pronunciation { get; set; }

        public double CorrectWordUse { get; set; }

        public double GrammarFocus { get; set; }

        public double ResponseTime { get; set; }

        public double SentenceStructure { get; set; }

        public string Comment { get; set; }

        public EvaluationTypes Type { get; set; }

        /// <summary>
        /// User.Evalations and Member.Evalations hold these same rows from the creator and student
        /// sides.
        /// </summary>
        public virtual User Creator { get; set; }
        public virtual Member Student { get; set; }

        public virtual Meeting Meeting { get; set; }
    }
}
