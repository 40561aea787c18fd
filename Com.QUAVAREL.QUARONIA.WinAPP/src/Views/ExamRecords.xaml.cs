/*
 * When navigated to with an exam id, fetches the signed-in member's exam records, keeps those of
 * that exam, and turns them into one row per sitting with the overall, listening, reading and
 * speaking results, which feed the record grid. The page also sets the shell's back button from
 * the content frame's history and clears the menu selection. ExamRecordViewModel and
 * ExamRecordGroup describe a similar per-group row built from a grouping keyed by exam id and
 * time, while the page binds anonymous objects of that shape.
 */
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.DataModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class ExamRecords : Page
    {
        MemberRepository memRepo;
        public ExamRecords()
        {
            this.InitializeComponent();
            memRepo = new MemberRepository();
        }

        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            string pageRecords = "";
            Frame rootFrame = MainPage.ContentFrame;
            foreach (var pageEntry in rootFrame.BackStack)
            {
                Type pageType = pageEntry.SourcePageType;
                pageRecords += pageType.ToString() + "\n";
            }

            // The back button is visible only while the content frame has history to return to.
            if (rootFrame.CanGoBack) MainPage.NavBackButton.Visibility = Visibility.Visible;
            else MainPage.NavBackButton.Visibility = Visibility.Collapsed;
            MainPage.DeselectMenu();
            // The navigation parameter must be a boxed Guid; a null or other value throws here
            // before any records are fetched.
            var examId = (Guid)e.Parameter;
            var result = await memRepo.GetMemberExamRecords(App.Member.Id);
            if (result.IsSuccess)
            {
                #region 多次考試紀錄只取「申請」的考試紀錄
                // With no data the method returns before binding, so the grid and the no-data text
                // keep the visibility set in markup.
                if (result.Data == null)
                {
                    result.Data = new List<ExamRecord>();
                    return;
                }

                // Records of this exam are grouped by local sitting time to the minute, so records
                // made at 10:05:12 and 10:05:48 fall in one group. A subtype missing from a group
                // leaves its score null.
                var sittings = result.Data.Where(c => c.ExamId == examId).GroupBy(p => p.CreateDateTime.ToLocalTime().ToString("yyyy-MM-dd HH:mm"), (sittingTime, records) => new
             {
                 All = records.FirstOrDefault(p => p.ExamSubType == ExamSubTypes.All)?.ExamResult,
                 Listen = records.FirstOrDefault(p => p.ExamSubType == ExamSubTypes.Listening)?.ExamResult,
                 Read = records.FirstOrDefault(p => p.ExamSubType == ExamSubTypes.Reading)?.ExamResult,
                 Speak = records.FirstOrDefault(p => p.ExamSubType == ExamSubTypes.Speaking)?.ExamResult,
                 CreateDateTime = sittingTime
                 });
                // The grouping is a deferred query, so it runs again each time it is enumerated,
                // once by Count below and again by the grid.
                ExamRecordGrid.ItemsSource = sittings;

                // The grid is shown and the no-data text hidden only when at least one sitting
                // exists; with none, both keep their earlier visibility.
                if (sittings != null && sittings.Count() > 0)
                {
                    ExamRecordGrid.Visibility = Visibility.Visible;
                    txtNoData.Visibility = Visibility.Collapsed;
                }

                #endregion
            }
        }

    }

    /// <summary>
    /// One display row of a sitting: its time plus the result text of each subtype, each left null
    /// when that subtype has no record.
    /// </summary>
    public class ExamRecordViewModel
    {
        public DateTime CreateDateTime { get; set; }
        public string ExamResult { get; set; }
        public string ListenResult { get; set; }
        public string ReadResult { get; set; }

        public string SpeakResult { get; set; }

        public ExamRecordViewModel()
        {
        }

        /// <summary>
        /// Takes the time from the group key, and for each subtype found in the group copies the
        /// result of its first matching record, so duplicates after the first are ignored.
        /// </summary>
        public ExamRecordViewModel(IGrouping<ExamRecordGroup, ExamRecord> data)
        {
            CreateDateTime = data.Key.CreateDateTime;
            if (data.FirstOrDefault(c => c.ExamSubType == ExamSubTypes.All) != null)
                ExamResult = data.First(c => c.ExamSubType == ExamSubTypes.All).ExamResult;
            if (data.FirstOrDefault(c => c.ExamSubType == ExamSubTypes.Listening) != null)
                ListenResult = data.First(c => c.ExamSubType == ExamSubTypes.Listening).ExamResult;
            if (data.FirstOrDefault(c => c.ExamSubType == ExamSubTypes.Reading) != null)
                ReadResult = data.First(c => c.ExamSubType == ExamSubTypes.Reading).ExamResult;
            if (data.FirstOrDefault(c => c.ExamSubType == ExamSubTypes.Speaking) != null)
                SpeakResult = data.First(c => c.ExamSubType == ExamSubTypes.Speaking).ExamResult;
        }
    }

    /// <summary>
    /// Key for grouping exam records, pairing an exam id with a creation time.
    /// </summary>
    public class ExamRecordGroup
    {
        public Guid ExamId { get; set; }
        public DateTime CreateDateTime { get; set; }
    }
}
