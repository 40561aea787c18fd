using System.Collections.Generic;

namespace Com.QUAVAREL.QUARONIA.Modal
{
    /// <summary>
    /// Explicit values let stored or transmitted numbers keep their meaning, so new members go at
    /// the end with new numbers.
    /// </summary>
    public enum ExamTypes
    {
        PlacementTest=0,//档次 
        MasteryExam = 1,//掌测试
        UnitTest = 2,//单元测试
        Quiz = 3,//值日生
        Other = 4,//其他
        // Second names of the values above, as the exam pages call them. The tutorial exam is
        // recorded as Other.
        Placement = PlacementTest,
        Mastery = MasteryExam,
        Unit = UnitTest,
        Tutotial = Other
    }
    public enum MemberType
    {
        Teacher = 0,//老师
        Student = 1,//学生
        Free = 2//游客
    }

    /// <summary>
    /// Values are implicit, so inserting or reordering members shifts every later number and
    /// changes the meaning of stored values.
    /// </summary>
    public enum QuestionTypes
    {
        Cloze,//完形填空
        PictureCloze,//图片填空
        SpeechRecognitionCloze,//语音识别填空
        Reform,//句子改错
        SpeechRecognitionAnswering,//语音识别回答
        SpeechRecognitionInteractiveAnswer,//对话回答
        Choices,//选择
        SpeechRecognitionChoices,//对话选择
        SpeechRecognitionReadingSentence,//语音识别朗读句子
        PictureChoices//图片选择
    }

    /// <summary>
    /// None is zero, so an unset field reads as None rather than as an active state.
    /// </summary>
    public enum StudentStats
    {
        None=0,
        Active = 1,//进行中
        Suspend = 2,//暂停
        Expired = 3,//到期
        HasInterviewed=4//已面试（当日）
    }
    public enum DataStats
    {
        Active = 0,
        InActice = 1
    }

    public enum LearningTypes
    {
        Listening = 0,//听力练习
        Speaking = 1,//口语练习
        Repeat = 2,//跟读练习
        Record=3,//录音练习
        /// <summary>
        /// Practised every sentence of the segment; the segment is open from then on.
        /// </summary>
        Cover = 4,
        Read = 5,//reading practice
        // Names the app writes and counts for the same learner actions (aliases, same numbers).
        Watch = Listening,
        View = Listening,
        SegmentWatch = Listening,
        Speak = Speaking,
        MicQC = Record,
        PracticeVideo = Record,
        PracticeQuestion = Cover
    }
    public enum VocabularyType
    {
        Regular = 0,
        Extend = 1//拓展
    }


    public enum CurriculumStats
    {
        Active = 0,
        InActive = 1,
        Draft = 2, //草稿
        PendingApproval = 3, // 待审核
        /// <summary>
        /// Archived still serves students but cannot be used by teachers to open a class.
        /// </summary>
        Archived = 4, //归档 (归档不允许老师开课,学生可以用,还可能修改使用)
        New = 5, //工厂数据或者Copy版本
        Public = 6
    }

    public enum MeetingStat
    {
        Active = 0,
        Inactive = 1,
        None = 2
    }

    public enum RelationType
    {
        Class = 0,
        Level = 1,
        Unit = 2
    }
    public enum UserType
    {
        General = 0,
        LocalTeacher = 1,//本地老师
        ForeignTeacher = 2//外国老师
    }

    public enum NotificationTypes
    {
        Notify,//通知
        Message//留言
    }
    public enum NotificationStats
    {
        Unread = 0,//未读
        Read = 1 //已读
    }

    /// <summary>
    /// A level's Sort value cast to this enum; the first level is BaseLevel.
    /// </summary>
    public enum UserLevels
    {
        BaseLevel = 0
    }

    public enum UserGrades
    {
        Strong,//高级
        Medium,//中级
        Weak//低级
    }
    public enum ClassTypes
    {
        Free=0,//免费 
        Paid=1//付费
    }

    public enum MeetingCategories
    {
        none=0,
        localTeacher=1,
        foreignTeacher=2
    }

    /// <summary>
    /// The group itself is the list of vocabulary, and Key names the group.
    /// </summary>
    public class GroupVocabularyList : List<Vocabulary>
    {
        public string Key { get; set; }
        /// <summary>
        /// IsEdit is kept apart from IsSelect, so the group being edited need not be the selected
        /// one.
        /// </summary>
        public bool IsEdit { get; set; } // sometime the edit could be on wrong ones. so need to remember the 'pre-clicked' one
        public bool IsSelect { get; set; }

        public GroupVocabularyList() : base()
        {

        }
    }

}
