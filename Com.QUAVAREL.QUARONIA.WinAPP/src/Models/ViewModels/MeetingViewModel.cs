using System;
using Com.QUAVAREL.QUARONIA.Modal;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    /// <summary>
    /// Display text and the register flag for one meeting, all computed once when it is built.
    /// </summary>
    public class MeetingViewModel
    {
        public MeetingViewModel(Meeting data)
        {
            Data = data;
            // StartSchedule is when booking opens, not the meeting's start (StartTime); the flag is
            // true only once booking opened before today's midnight.
            CanRegister = (DateTime.Today.Subtract(data.StartSchedule)).Ticks > 0;
            // Twelve-hour clock with an AM/PM marker, for example "Start Time: 02:30 PM".
            StrStartTime = "Start Time: " + data.StartSchedule.ToString("hh:mm tt");
            StrDuration = "Duration: " + data.Duration.ToString() + " Minutes";
            StrSeats = data.Seat.ToString() + " Seats";
        }

        public Meeting Data { get; set; }

        public bool CanRegister { get; set; }

        public string StrStartTime { get; set; }

        public string StrDuration { get; set; }

        public string StrSeats { get; set; }
    }

}
