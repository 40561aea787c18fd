/*
 * Fetches curriculum class data from the web API and turns each JSON reply into a Response
 * wrapper. Each method builds its own HttpClient against the API host and asks for JSON. Apart
 * from an empty video id, which is rejected first, each method then issues one GET. On a success
 * status code it replaces its default Response with the deserialized one and forces IsSuccess to
 * true. On any other status the freshly constructed Response comes back unchanged. The video
 * lookup reads the host captured at construction, while the other two methods read App.APIHost at
 * call time.
 */
namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Com.QUAVAREL.QUARONIA.Modal;
    using Newtonsoft.Json;
    using Windows.ApplicationModel.Resources;

    public class CurriculumRepository
    {
        /// <summary>
        /// Copied from App once in the constructor, so later changes to App.APIHost do not reach
        /// GetClassByVideoId, which reads this field.
        /// </summary>
        private string apiHost;
        private string fileHost;

        public CurriculumRepository()
        {
            var resourceLoader = new ResourceLoader();
            this.apiHost = App.APIHost;
            this.fileHost = App.FileHost;
        }

        /// <summary>
        /// Blocks the calling thread on .Result for both the request and the body read, rather than
        /// awaiting them.
        /// </summary>
        public Response<IEnumerable<CurriculumClass>> GetCurriculums(Guid memberID)
        {
            var response = new Response<IEnumerable<CurriculumClass>>();

            HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(App.APIHost);
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

            var result = client.GetAsync("CurriculumClass/GetAll").Result;
            if (result.IsSuccessStatusCode)
            {
                response = JsonConvert.DeserializeObject<Response<IEnumerable<CurriculumClass>>>(result.Content.ReadAsStringAsync().Result);
                response.IsSuccess = true;
                response.Data = response.Data;
            }

            return response;
        }


        /// <summary>
        /// 取得課程資料
        /// </summary>
        public async Task<Response<IEnumerable<CurriculumClass>>> GetCurrByLessonIdAsync(Guid lessonID)
        {
            var response = new Response<IEnumerable<CurriculumClass>>();

            HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(App.APIHost);
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
            // Guid.ToString() gives the hyphenated 36-character form, so the query looks like
            // ?lessonId=xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx.
            var result = await client.GetAsync("CurriculumClass/GetCurriculumClassByLessonId?lessonId=" + lessonID.ToString());
            if (result.IsSuccessStatusCode)
            {
                var data = result.Content.ReadAsStringAsync().Result;
                response = JsonConvert.DeserializeObject<Response<IEnumerable<CurriculumClass>>>(data);
                response.IsSuccess = true;
                // Keeps only classes whose Stat is Public. Where is lazy, so the filter runs each
                // time Data is enumerated, and it throws ArgumentNullException if the payload
                // carried no Data.
                response.Data = response.Data.Where(c => c.Stat == CurriculumStats.Public);
            }

            return response;
        }

        public async Task<Response<CurriculumClass>> GetClassByVideoId(Guid videoID)
        {
            var response = new Response<CurriculumClass>();

            // An empty id returns at once with only ErrorMessage set, and no request is sent.
            if (videoID == Guid.Empty)
            {
                response.ErrorMessage = "Video ID Error!";
                return response;
            }

            HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(this.apiHost);
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
            var result = await client.GetAsync("CurriculumClass/GetByVideoID?id=" + videoID.ToString());
            if (result.IsSuccessStatusCode)
            {
                var data = await result.Content.ReadAsStringAsync();
                response = JsonConvert.DeserializeObject<Response<CurriculumClass>>(data);
                response.IsSuccess = true;
            }

            return response;
        }
    }
}
