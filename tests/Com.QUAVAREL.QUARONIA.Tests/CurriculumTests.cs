using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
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

        // A success status with no data: the unit and level lists come back empty, the level as
        // not found.
        [Fact]
        public async Task Lookups_AnsweredWithoutData_GiveEmptyListsAndAFailedLevel()
        {
            var id = Guid.NewGuid();
            foreach (var path in new[] { "Unit/GetUnitByLevelId?id=", "Level/GetLevelsByClassId?Id=", "Level/GetById?id=" })
                FakeApi.Reply(path + id, "{\"IsSuccess\":true,\"Data\":null}");

            Assert.Empty(new UnitRepository().GetUnitsFromLevel(id).Data);
            Assert.Empty((await new UnitRepository().GetUnitsFromLevelAsync(id)).Data);
            Assert.Empty(new LevelRepository().GetLevelsFromClass(id).Data);
            Assert.False((await new LevelRepository().GetLevelDetail(id)).IsSuccess);
        }

        // A failure the server reports with a success status stays a failure.
        [Fact]
        public async Task GradeClassLookups_KeepTheFailureTheServerReports()
        {
            var id = Guid.NewGuid();
            FakeApi.Reply("Member/GetGradeClassByMemberId?MemberId=" + id, "{\"IsSuccess\":false,\"Data\":null}");
            FakeApi.Reply("GradeClass/GetLessonByGradeClass?classId=" + id, "{\"IsSuccess\":false,\"Data\":null}");

            Assert.False((await new GradeClassRepository().GetGradeClassAsync(id)).IsSuccess);
            Assert.False((await new GradeClassRepository().GetLeesonByGradeClassAsync(id)).IsSuccess);
        }
    }
}
