/*
 * Holds a member's contact details together with their learning record and the time a practice was
 * finished.
 */
using System;
using Com.QUAVAREL.QUARONIA.Modal;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.DataModels
{
    public class LRecord
    {        
        public Guid MemberId { get; set; }        
        public string FirstName { get; set; }        
        public string LastName { get; set; }        
        public string Email { get; set; }        
        public string Tel { get; set; }        
        public LearningRecord LearningRecord { get; set; }
        public DateTime FinishPracticeDateTime { get; set; }

        public LRecord()
        {
            // Creating the nested record here means a new LRecord never starts with LearningRecord
            // set to null.
            LearningRecord = new LearningRecord();
        }
    }
}
