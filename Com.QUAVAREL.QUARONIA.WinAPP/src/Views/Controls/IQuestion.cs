using System;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    /// <summary>
    /// What every question control has in common: it reports the option picked and a wrong
    /// answer through (questionId, answerId), starts and stops taking answers, and marks the
    /// result.
    /// </summary>
    public interface IQuestion
    {
        Action<Guid, Guid> OnAnswerSelected { get; set; }
        Action<Guid, Guid> OnInCorrect { get; set; }
        void StartAnswer();
        void StopAnswer();
        void DisplayCorrect();
    }
}
