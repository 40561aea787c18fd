/*
 * Fetches grade classes for a member and lessons for a grade class from the web API, returning
 * each result wrapped in a Response. Each method builds its own HttpClient on App.APIHost, asks
 * for JSON, and deserializes the body with Json.NET. On a non-success HTTP status the method
 * returns an empty, freshly constructed Response instead of parsing anything.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.Model.Portable;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories
{
    public class GradeClassRepository
    {

        string apiHost;
        string fileHost;
        /// <summary>
        /// The fields keep the host values App held when the repository was created, while the
        /// request methods read App.APIHost again on every call.
        /// </summary>
        public GradeClassRepository()
        {
            apiHost = App.APIHost ;
            fileHost = App.FileHost ;

        }

        public async Task<Response<List<GradeClass>>> GetGradeClassAsync(Guid memberId)
        {
            var data = new Response<List<GradeClass>>();
            // Reading App.APIHost here means a host changed through HostRepository applies to the
            // next request without recreating the repository.
            HttpClient client = new HttpClient { BaseAddress = new Uri(App.APIHost) };
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            var response = await client.GetAsync("Member/GetGradeClassByMemberId?MemberId=" + memberId.ToString());
            // A non-success status skips parsing, so the caller receives the default Response
            // built above.
            if (response.IsSuccessStatusCode)
            {
                var message = response.Content.ReadAsStringAsync().Result;
                // The payload's own IsSuccess flag is kept, so a failure the server reports stays
                // a failure.
                data = JsonConvert.DeserializeObject<Response<List<GradeClass>>>(message);
                data.Data = data.Data;
            }
            return data;
        }
        public async Task<Response<List<Lesson>>> GetLeesonByGradeClassAsync(Guid classId)
        {
            var data = new Response<List<Lesson>>();
            HttpClient client = new HttpClient { BaseAddress = new Uri(App.APIHost) };
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // The Guid goes into the query string in its default hyphenated form.
            var response = await client.GetAsync("GradeClass/GetLessonByGradeClass?classId=" + classId.ToString());
            if (response.IsSuccessStatusCode)
            {
                var message = response.Content.ReadAsStringAsync().Result;
                data = JsonConvert.DeserializeObject<Response<List<Lesson>>>(message);
                data.Data = data.Data;
            }
            return data;
        }
    }
}
