/*
 * Defines four performance categories and a view model that holds one bindable entry per category,
 * plus a separate two-entry BaseData list. Only PerformanceData and each entry's PerformanceValue
 * raise change notifications, so those are the values the view reflects live.
 */
using System.Collections.ObjectModel;
using Com.QUAVAREL.QUARONIA.WinAPP.Common;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    /// <summary>
    /// Each value equals the ID of its entry in LearningPerformanceViewModel.PerformanceData.
    /// </summary>
    public enum LearningPerformanceTypes
    {
        Complete = 0,
        Speech = 1,
        Listen = 2,
        Reading = 3
    }
    /// <summary>
    /// 学习完成度视图模型
    /// </summary>
    public class LearningPerformanceViewModel:BindableBase
    {
        /// <summary>
        /// Backing field so that replacing the whole collection goes through SetProperty and
        /// notifies the view.
        /// </summary>
        private ObservableCollection<LearnigPerformanceData> performanceData;

        /// <summary>
        /// 课程完成度
        /// </summary>
        public double LevelCompletence { get; set; }
        /// <summary>
        /// 学习频率
        /// </summary>
        public double LearningFrequency { get; set; }
        /// <summary>
        /// 口语学习频率
        /// </summary>
        public double SpeakFrequency { get; set; }
        /// <summary>
        /// 口语正确率
        /// </summary>
        public double SpeakCorrectence { get; set; }
        /// <summary>
        /// 听力正确率
        /// </summary>
        public double ListenCorrectence { get; set; }
        /// <summary>
        /// 阅读正确率
        /// </summary>
        public double ReadingCorrectence { get; set; }

        public ObservableCollection<LearnigPerformanceData> PerformanceData { get => performanceData; set => SetProperty(ref performanceData, value); }
        /// <summary>
        /// Plain auto-property: assigning a new collection raises no notification, unlike
        /// PerformanceData.
        /// </summary>
        public ObservableCollection<LearnigPerformanceData> BaseData { get; set; }

        public LearningPerformanceViewModel()
        {
            // Each entry starts with PerformanceValue 0, the double default, until a caller sets
            // it.
            PerformanceData = new ObservableCollection<LearnigPerformanceData>
            {
                new LearnigPerformanceData{ID=(int)LearningPerformanceTypes.Complete,PerformanceName="Completion"},
                new LearnigPerformanceData{ID=(int)LearningPerformanceTypes.Speech,PerformanceName ="Speaking" },
                new LearnigPerformanceData{ID=(int)LearningPerformanceTypes.Listen,PerformanceName ="Listening"},
                new LearnigPerformanceData{ID=(int)LearningPerformanceTypes.Reading,PerformanceName="Reading"}
            };
            // IDs 10 and 11 fall outside the enum's 0–3 range; the two values are fixed here at 0
            // and 95.
            BaseData = new ObservableCollection<LearnigPerformanceData>
            {
                //完成
                new LearnigPerformanceData{ID=10,PerformanceName ="完成度",PerformanceValue=0},
                new LearnigPerformanceData{ID=11,PerformanceName ="完成度",PerformanceValue=95}
            };
        }
    }

    /// <summary>
    /// 学习完成度
    /// </summary>
    public class LearnigPerformanceData:BindableBase
    {
        /// <summary>
        /// ID and PerformanceName are plain properties, so changing them after binding does not
        /// update the view.
        /// </summary>
        public int ID { get; set; }

        public string  PerformanceName { get; set; }

        private double performanceValue;
        /// <summary>
        /// SetProperty notifies only when the value changes, so a chart bound to an entry updates
        /// as the value is written.
        /// </summary>
        public double PerformanceValue { get => performanceValue; set => SetProperty(ref performanceValue, value); }
    }
}
