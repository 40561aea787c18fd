/*
 * Fetches and books meetings over the JSON HTTP API whose base address is read from App.APIHost
 * when the repository is constructed. Each method creates its own HttpClient, asks for JSON,
 * issues a GET with query-string parameters and deserializes the body into a Response wrapper with
 * Newtonsoft.Json. On a non-success status the method returns the freshly constructed Response
 * instead. The office sent to the server comes from the signed-in member's office whenever one is
 * set. GetMeetings also turns each meeting's Seat into the number of seats still free.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Windows.ApplicationModel.Resources;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories
{
    public class ScheduleRepository
    {
        /// <summary>
        /// Base address for every request in this class, copied once from App.APIHost in the
        /// constructor.
        /// </summary>
        string apiHost;

        string fileHost;

        public ScheduleRepository()
        {
            var resourceLoader = new Windows.ApplicationModel.Resources.ResourceLoader();

            apiHost = App.APIHost;

            fileHost = App.FileHost;
        }

        /// <summary>
        /// Returns meetings between the two dates for the member's office; App.Member must be
        /// non-null, since only its Office is checked.
        /// </summary>
        public async Task<Response<IEnumerable<Meeting>>> GetAvailableMeetingsAsync(DateTime startDate, DateTime endDate)
        {
            // Without an office, Guid.Empty is sent as the OfficeId parameter.
            Guid OfficeId = Guid.Empty;
            if (App.Member.Office != null)
            {
                OfficeId = App.Member.Office.Id;
            }
            Response<IEnumerable<Meeting>> result = new Response<IEnumerable<Meeting>>();
            var httpClient = new HttpClient { BaseAddress = new Uri(apiHost) };
            httpClient.DefaultRequestHeaders.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // Dates go out as yyyy/MM/dd with slashes whatever the culture, e.g. 2024/03/05 for 5
            // March.
            var response = await httpClient.GetAsync("Meeting/GetMeetings?start=" + startDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) + "&end=" + endDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) + "&OfficeId=" + OfficeId);


            // On failure the returned Response keeps its default field values.
            if (response.IsSuccessStatusCode)
            {
                var responseContent = await response.Content.ReadAsStringAsync();
                result = JsonConvert.DeserializeObject<Response<IEnumerable<Meeting>>>(responseContent);
               
            }

            return result;
        }

        /// <summary>
        /// The officeId argument is used only when the member has no office; otherwise the member's
        /// office replaces it.
        /// </summary>
        public async Task<Response<IEnumerable<Meeting>>> GetMeetings(DateTime date, Guid officeId, Guid levelId)
        {
            if (App.Member.Office != null)
            {
                officeId = App.Member.Office.Id;
            }
            Response<IEnumerable<Meeting>> result = new Response<IEnumerable<Meeting>>();
            var httpClient = new HttpClient { BaseAddress = new Uri(apiHost) };
            httpClient.DefaultRequestHeaders.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            var response = await httpClient.GetAsync("Meeting/GetMeetingsByOfficeAndLevel?date=" + date.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) + "&OfficeId=" + officeId.ToString() + "&LevelId=" + levelId.ToString());
            if (response.IsSuccessStatusCode)
            {
                var responseContent = await response.Content.ReadAsStringAsync();
                result = JsonConvert.DeserializeObject<Response<IEnumerable<Com.QUAVAREL.QUARONIA.Modal.Meeting>>>(responseContent);
                // A null Data is replaced by an empty list so the loop below and callers can
                // iterate without a null check.
                if (result.Data == null) { result.Data = new List<Meeting>(); }
                foreach (var meeting in result.Data)
                {
                    if (meeting.MeetingStudents != null)
                    {
                        // Seat becomes the seats left, e.g. a Seat of 10 with 3 students gives 7;
                        // meetings with a null student list keep their Seat unchanged.
                        meeting.Seat = meeting.Seat - meeting.MeetingStudents.Count();
                    }
                }
            }
            return result;
        }

		/// <summary>
		/// Books the student into the meeting through a GET request and returns the Student that
		/// the server sends back.
		/// </summary>
		public async Task<Response<Student>> ScheduleAMeeting(Guid meetingId,Guid studentId)
        {
            Response<Student> result = new Response<Student>();
            var httpClient = new HttpClient { BaseAddress = new Uri(apiHost) };
            httpClient.DefaultRequestHeaders.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // Both Guids go into the query string in their default hyphenated form.
            var response = await httpClient.GetAsync("Meeting/AttendStudent?meetingId=" + meetingId +"&studentId="+ studentId);
            if (response.IsSuccessStatusCode)
            {
                var responseContent = await response.Content.ReadAsStringAsync();
                result = JsonConvert.DeserializeObject<Response<Student>>(responseContent);
            }
            return result;
        }
    }
}
