/*
 * A page that lists the meetings for a chosen day in a grid and lets a logged-in member register
 * for one. Meetings are fetched from the schedule repository using the selected date, the current
 * member's office and the first of their class levels. The result is wrapped in a view model and
 * bound to the grid. This happens on navigation, when the calendar selection changes, and after a
 * registration. The selected date is shared state: it starts at today, and each later reload uses
 * the day last picked on the calendar.
 */
using System;
using System.Linq;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Com.QUAVAREL.QUARONIA.Modal;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class ScheduleView : Page
    {
        public ScheduleViewModel ViewModel;
        ScheduleRepository scheduleRepo;
        MemberRepository memberRepo;
        /// <summary>
        /// The date every reload queries. The constructor sets it to today, and only the calendar
        /// handler changes it.
        /// </summary>
        DateTime selectedDateTime;

        public ScheduleView()
        {
            this.InitializeComponent();

            scheduleRepo = new ScheduleRepository();
            memberRepo = new MemberRepository();
            selectedDateTime = DateTime.Today;
        }



        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            try
            {
                // If the member has no class levels, First() throws. The catch then swallows the
                // error and no items are bound.
                var meetingRecord = await scheduleRepo.GetMeetings(selectedDateTime, App.Member.Office.Id, App.Member.MemberClassLevels.First().Level.Id);
                if (meetingRecord.IsSuccess)
                {
                    ViewModel = new ScheduleViewModel(meetingRecord.Data);
                    ContentGridView.ItemsSource = this.ViewModel.DataContext;
                }
            }
            catch(Exception)
            {

            }
            
        }

        private void ContentGridView_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private async void UpCalendarControl_SelectedDatesChanged(CalendarView sender, CalendarViewSelectedDatesChangedEventArgs args)
        {

            try
            {
                // Only the first selected date is used. If the selection was cleared, First()
                // throws before anything changes, so both the previous date and the previous items
                // stay in place.
                selectedDateTime = this.UpCalendarControl.SelectedDates.First().DateTime;
                var meetingRecord = await scheduleRepo.GetMeetings(selectedDateTime, App.Member.Office.Id, App.Member.MemberClassLevels.First().Level.Id);
                if (meetingRecord.IsSuccess)
                {
                    ViewModel = new ScheduleViewModel(meetingRecord.Data);
                    ContentGridView.ItemsSource = this.ViewModel.DataContext;
                }
                else
                {
                    // Clearing the grid on an unsuccessful result keeps the previous day's
                    // meetings from showing under the newly picked date.
                    ContentGridView.ItemsSource = null;
                }
            }
            catch(Exception)
            {

            }
            
        }

        private async void Button_Click(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;
          
            // The button's Tag must hold the meeting's Guid as text. Any other value makes the
            // Guid constructor throw a FormatException.
            Guid meetingId = new Guid(button.Tag.ToString());
            var memberResponse = await memberRepo.CheckHasMemberAsync(MemberCheckOptions.Local);

            // A failed check and a successful check that returns no member are both treated as not
            // logged in.
            if (memberResponse.Data == null || !memberResponse.IsSuccess)
            {
                ContentDialog loginDialog = new ContentDialog
                {
                    Title = "Warning!",
                    Content = "Please Login To Register This Meeting!",
                    PrimaryButtonText = "Go To Login!",
                    SecondaryButtonText = "Cancel"
                };
                switch (await loginDialog.ShowAsync())
                {
                    case ContentDialogResult.Primary:

                        MainPage.Current.FrameNavigate(typeof(LoginView), null);
                        break;
                    case ContentDialogResult.Secondary:
                        break;
                    default:
                        break;
                }

                // The handler returns whatever the dialog result is, so after logging in the
                // member has to press the button again.
                return;
            }

            await scheduleRepo.ScheduleAMeeting(meetingId, App.Member.Id);
            await PopMessage.ShowAsync("You Have Success Registered This Meeting!", "Success!");
            // Reloading the same selected date refreshes the grid so it reflects the registration
            // just made.
            var response = await scheduleRepo.GetMeetings(selectedDateTime, App.Member.Office.Id, App.Member.MemberClassLevels.First().Level.Id);
            if (response.IsSuccess )
            {
                ViewModel = new ScheduleViewModel(response.Data);
                ContentGridView.ItemsSource = this.ViewModel.DataContext;
            }
        }
    }
}
