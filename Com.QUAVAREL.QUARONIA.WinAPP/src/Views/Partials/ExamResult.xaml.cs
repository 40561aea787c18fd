/*
 * Shows the result screen after a placement test and records the score. When the page is navigated
 * to, it reads the level from the navigation parameter and shows it with a praise message picked
 * at random. It also stores the level in App.UserLevel and posts an ExamRecord for the current
 * member and exam through MemberRepository.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.DataModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Partials
{
    public sealed partial class ExamResult : Page
    {
        MemberRepository memRepo;
        public ExamResult()
        {
            InitializeComponent();
            memRepo = new MemberRepository();
        }

        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            MainPage.NavBackButton.Visibility = Windows.UI.Xaml.Visibility.Collapsed;

            var level = 0d;
            // With no parameter the level text is hidden, but level stays 0 and is still stored
            // and posted.
            if (e.Parameter == null)
            {
                TxtLevel.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
            }
            else
            {
                // The parameter must be a boxed double; unboxing another numeric type such as an
                // int throws InvalidCastException.
                level = (double)e.Parameter;
            }

           var comments = new List<string>() { "Well done.", "good job", "Excellent", "You did very well." };

            // Sorting by a fresh Guid per item shuffles the list, so the first item is a random
            // pick; the list is never empty, so the result is never null.
            var selectedResult = comments.OrderBy(a => System.Guid.NewGuid()).FirstOrDefault();


            txtResult.Text = selectedResult;
            TxtLevel.Text = "Your Level Score is " + level;
            Com.QUAVAREL.QUARONIA.WinAPP.App.UserLevel = level;

            var record = new ExamRecord();
            record.CreateDateTime = System.DateTime.Now;
            record.ExamId = App.CurrentExamID;
            record.MemberId = App.Member.Id;
            record.ExamType = ExamTypes.PlacementTest;
            record.ExamSubType = ExamSubTypes.All;
            // The result is stored as text, formatted by double.ToString with the current culture.
            record.ExamResult = level.ToString();

            
            await memRepo.PostMemberExamRecord(record);
        }
    }
}
