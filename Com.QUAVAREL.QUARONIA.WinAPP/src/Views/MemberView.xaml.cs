/*
 * Fills a member profile page from the locally stored member, two learning-count gauges, the
 * member's highest class level with its radar chart, and the newest placement-test result. When
 * the user navigates here, OnNavigatedTo loads all of this in sequence and stores the highest
 * level in radarLevel, which the radar tap handler later passes on. The update and logout handlers
 * write the text boxes back through the member repository or sign out. The pivot handlers restyle
 * the selected tab header and navigate the exam tab's frame when that tab loads.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.Model.Portable;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Navigation;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Windows.UI.Xaml.Media;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.DataModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class MemberView : Page
    {
        public MemberProfileViewModel ViewModel;
        private MemberRepository memRepo;
        private LearningRepository learnRepo;
        private LevelRepository levelRepo;
        /// <summary>
        /// Last highlighted pivot header, kept so the next selection change can remove its border
        /// before styling the new one.
        /// </summary>
        private Grid oldGrid;
        /// <summary>
        /// Text of the last highlighted header, reset to black when another tab is selected.
        /// </summary>
        private TextBlock oldSelectedItem;
        /// <summary>
        /// Stays null until a navigation finds at least one class level, so the radar tap does
        /// nothing for members without levels.
        /// </summary>
        private Partials.TabExamViewModel radarLevel;
        public MemberView()
        {
            this.InitializeComponent();
            memRepo = new MemberRepository();
            learnRepo = new LearningRepository();
            levelRepo = new LevelRepository();
        }

        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            MainPage.NavBackButton.Visibility = Windows.UI.Xaml.Visibility.Collapsed;

            ViewModel = new MemberProfileViewModel();
            // Only the local member store is checked; if it returns no data, the name, phone and
            // email boxes keep their markup defaults.
            var response = await memRepo.CheckHasMemberAsync(MemberCheckOptions.Local);
            ViewModel.Data = response.Data;
            if (ViewModel.Data != null)
            {
                // A null field shows a fixed placeholder string instead of an empty box.
                txtFirstName.Text = ViewModel.Data.FirstName ?? "未設定";
                txtLastName.Text = ViewModel.Data.LastName ?? "未設定";
                txtTel.Text = ViewModel.Data.TEL ?? "未設定";
                txtUserName.Text = ViewModel.Data.Email ?? "未設定";
            }
            
            // One local variable is reused for both gauges, and each count is awaited before the
            // next is requested.
            GuageControl control = WatchGauge;
            control.SetValue(await learnRepo.GetListeningCountAsync());
            control = null;
            control = SpeakGuage;
            control.SetValue(await learnRepo.GetSpeakingCountAsync());
            control = null;

            // A null list on the shared App.Member is replaced with an empty one, so the Count and
            // Max calls below can run.
            if (App.Member.MemberClassLevels == null)
                App.Member.MemberClassLevels = new List<MemberClassLevel>();
            if (App.Member.MemberClassLevels.Count == 0)
                txtEnglishLevel.Text = "0";
            else
            {
                // The shown level is the highest Sort plus one: Sorts 0 and 2 display "3", while
                // no levels display "0".
                txtEnglishLevel.Text = (App.Member.MemberClassLevels.Max(c=>c.Level.Sort) + 1).ToString();

                // The radar shows the member's highest level, the one tapping it opens.
                var level = App.Member.MemberClassLevels.OrderByDescending(c => c.Level.Sort).First().Level;
                radarLevel = new Partials.TabExamViewModel { LevelId = level.Id, LevelName = level.Name };
                // The performance data is kept on radarLevel as well as bound to the chart, so a
                // tap hands the detail page the same data.
                radarLevel.LearnViewModel = await learnRepo.GetLearningPerformanceByLevelAsync(level.Id);
                Radar.RadarSource = radarLevel.LearnViewModel;
            }

            // A missing or empty exam file becomes an empty list, which leads to the "Not Taken"
            // text below.
            var examRecords = await DataFiles.GetLocalDataAsync<List<ExamRecord>>(DataFiles.ExamFile) ?? new List<ExamRecord>();
            // Only placement tests count, and the one with the latest CreateDateTime wins.
            var report = examRecords.Where(ed => ed.ExamType == ExamTypes.PlacementTest).OrderByDescending(ed => ed.CreateDateTime).FirstOrDefault();

            if (report == null)
            {
                txtEnglishScore.Text = "Not Taken";
            }
            else
            {
                txtEnglishScore.Text = report.ExamResult;
            }

            PvEvaluationFrame.Navigate(typeof(EvaluationView));
        }

        private async void UpdateButton_Click(object sender, RoutedEventArgs e)
        {
            string message = string.Empty;
            Member member = App.Member;
            member.FirstName = txtFirstName.Text;
            member.LastName = txtLastName.Text;
            member.TEL = txtTel.Text;
            member.Email = txtUserName.Text;
            // Sends the text box values, which may have been edited, as the member's new name,
            // phone and email.
            var result = await memRepo.Update(member);
            if (result.IsSuccess)
            {
                // On success the app-wide member becomes the object the repository returned.
                App.Member = result.Data;
                message = "Update success!";
            }
            else
            {
                message = "Update fail! Please check your internet or contact tech support!";
            }
            await PopMessage.ShowAsync(message, "Important!");
        }
        private void RadarControl_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Without a level there is nothing for LearningRecordDetail to show.
            if (radarLevel != null)
            {
                MainPage.Current.FrameNavigate(typeof(LearningRecordDetail), radarLevel);
            }
        }

        private void NoteTab_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var originalSource = e.OriginalSource;
            PivotItem selectedTabItem = (NoteTab.SelectedItem as PivotItem);

            if (selectedTabItem != null)
            {
                if (oldGrid != null)
                {
                    oldGrid.BorderThickness = new Thickness(0);
                }
                oldGrid = selectedTabItem.Header as Grid;
                // A 2-pixel bottom border marks the selected header; this cast relies on every
                // pivot header being a Grid.
                oldGrid.BorderThickness = new Thickness(0, 0, 0, 2);
                oldGrid.BorderBrush = ColorHelpers.GetSolidColorBrush("#FF84d8d1");

                // Only the first TextBlock inside the header is recolored; a header without one
                // keeps only the border change.
                TextBlock textBlock = (oldGrid.Children.Where(c => c.GetType() == typeof(TextBlock)).FirstOrDefault()) as TextBlock;
                if (textBlock != null)
                {
                    if (oldSelectedItem != null)
                    {
                        oldSelectedItem.Foreground = ColorHelpers.GetSolidColorBrush("#FF000000");
                    }
                    textBlock.Foreground = ColorHelpers.GetSolidColorBrush("#FF84d8d1");
                    oldSelectedItem = textBlock;
                }
            }

        }

        private async void LogoutButton_Click(object sender, RoutedEventArgs e)
        {
            //先將資料登出。
            await memRepo.LogoutAsync();
            //再讓畫面跳轉到登入畫面。
            Frame appFrame = Windows.UI.Xaml.Window.Current.Content as Frame;
            appFrame.Navigate(typeof(LoginView));
        }

        private void NoteTab_PivotItemLoaded(Pivot sender, PivotItemEventArgs args)
        {
            // The exam tab's frame is navigated only when that pivot item loads, not when the page
            // opens.
            if (args.Item == pvExam)
            {
                PvExamFrame.Navigate(typeof(Partials.TabExamPerformance));
            }
        }
    }
}
