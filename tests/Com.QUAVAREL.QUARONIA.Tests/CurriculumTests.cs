using System;
using System.Globalization;
using System.Linq;
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Xunit;

namespace Com.QUAVAREL.QUARONIA.Tests
{
    public class CurriculumTests
    {
        // Schedule: each meeting of the day is shown with its start time, length and free seats.
        [Fact]
        public void ScheduleViewModel_ShowsEachMeetingsTimeDurationAndSeats()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var meeting = new Meeting
            {
                Id = Guid.NewGuid(),
                StartSchedule = new DateTime(2024, 3, 5, 14, 30, 0),
                Duration = 45,
                Seat = 7
            };

            var vm = new ScheduleViewModel(new[] { meeting }).DataContext.Single();

            Assert.Same(meeting, vm.Data);
            Assert.Equal("Start Time: 02:30 PM", vm.StrStartTime);
            Assert.Equal("Duration: 45 Minutes", vm.StrDuration);
            Assert.Equal("7 Seats", vm.StrSeats);
        }

        // Registering opens only once the meeting's StartSchedule lies before today's midnight.
        [Theory]
        [InlineData(-1, true)]
        [InlineData(0, false)]
        [InlineData(1, false)]
        public void MeetingViewModel_CanRegister_OnlyAfterScheduleStartedBeforeToday(int dayOffset, bool expected)
        {
            var meeting = new Meeting { StartSchedule = DateTime.Today.AddDays(dayOffset) };

            Assert.Equal(expected, new MeetingViewModel(meeting).CanRegister);
        }
    }
}
