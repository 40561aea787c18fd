namespace Com.QUAVAREL.QUARONIA.Model.Portable
{
    /// <summary>
    /// Implicit numbering makes member order part of any stored value.
    /// </summary>
    public enum TestRecordTypes
    {
        SpeakingCorrective,//口语矫正
        ListeningCorrective, //听力矫正
        ReadingCorrective //阅读矫正
    }
    /// <summary>
    /// None is last and equals 2, so a default of zero means ForeignTeacher.
    /// </summary>
    public enum EvaluationTypes
    {
        ForeignTeacher, //外教对课程评估
        LocalTeacher, //本地老师对学生评估
        None //无
    }
}
