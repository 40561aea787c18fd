/*
 * Fetches unit data from the JSON web API at App.APIHost and hands it back wrapped in Response
 * objects. Each method builds its own HttpClient that asks for JSON, then issues a GET to a Unit
 * endpoint with the Guid as the id query value. On a success status the body is deserialized with
 * Newtonsoft.Json. In the list methods, each unit's cover image path is then joined to
 * App.FileHost. On any other status, the response created at the start of the method is returned
 * unchanged.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories
{
    public class UnitRepository
    {
        #region Methods

        /// <summary>
        /// Blocking twin of GetUnitsFromLevelAsync: it waits on each task's Result, so the calling
        /// thread is held until the request and the body read finish.
        /// </summary>
        public Response<IEnumerable<Unit>> GetUnitsFromLevel(Guid levelID)
        {
            // Default result for a non-success status: IsSuccess true with an empty list, so
            // callers can enumerate Data without a null check.
            Response<IEnumerable<Unit>> response = new Response<IEnumerable<Unit>>();
            response.Data = new List<Unit>();
            response.IsSuccess = true;

            var httpClient = new HttpClient() { BaseAddress = new Uri(App.APIHost) };
            httpClient.DefaultRequestHeaders.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
            var res = httpClient.GetAsync("Unit/GetUnitByLevelId?id=" + levelID.ToString()).Result;
            if (res.IsSuccessStatusCode)
            {
                // On a success status the deserialized body replaces the default response
                // entirely; a null Data becomes an empty list, as for a level without units.
                response = JsonConvert.DeserializeObject<Response<IEnumerable<Unit>>>(res.Content.ReadAsStringAsync().Result);
                if (response.Data == null) { response.Data = new List<Unit>(); }
                foreach(Unit item in response.Data)
                {
                    // Plain concatenation adds no separator, so FileHost must already end the way
                    // the stored paths expect; for example "h/" + "a.png" gives "h/a.png". A null
                    // path yields FileHost alone.
                    item.CoverImageURL = App.FileHost + item.CoverImageURL;
                }
                // Whatever IsSuccess the server sent is overwritten with true.
                response.IsSuccess = true;
            }
            return response;
        }

        /// <summary>
        /// Same flow as GetUnitsFromLevel, but each step is awaited instead of blocked on.
        /// </summary>
        public async Task<Response<IEnumerable<Unit>>> GetUnitsFromLevelAsync(Guid levelID)
        {
            Response<IEnumerable<Unit>> response = new Response<IEnumerable<Unit>>();
            response.Data = new List<Unit>();
            response.IsSuccess = true;

            var httpClient = new HttpClient() { BaseAddress = new Uri(App.APIHost) };
            httpClient.DefaultRequestHeaders.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
            var res = await httpClient.GetAsync("Unit/GetUnitByLevelId?id=" + levelID.ToString());
            if (res.IsSuccessStatusCode)
            {
                var content = await res.Content.ReadAsStringAsync();
                response = JsonConvert.DeserializeObject<Response<IEnumerable<Unit>>>(content);
                if (response.Data == null) { response.Data = new List<Unit>(); }
                foreach (Unit item in response.Data)
                {
                    item.CoverImageURL = App.FileHost + item.CoverImageURL;
                }
                response.IsSuccess = true;
            }
            return response;
        }
        /// <summary>
        /// Gets one unit by id. On a non-success status, Data is left as the Response constructor
        /// set it.
        /// </summary>
        public async Task<Response<Unit>> GetUnitDetailAsync(Guid unitID)
        {
            Response<Unit> response = new Response<Unit>();
            response.IsSuccess = true;

            var httpClient = new HttpClient() { BaseAddress = new Uri(App.APIHost) };
            httpClient.DefaultRequestHeaders.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
            var res = await httpClient.GetAsync("Unit/GetById?id=" + unitID.ToString());
            if (res.IsSuccessStatusCode)
            {
                var content = await res.Content.ReadAsStringAsync();
                // Unlike the list methods, CoverImageURL is passed through as the server sent it,
                // without the FileHost prefix.
                response = JsonConvert.DeserializeObject<Response<Unit>>(content);
                response.IsSuccess = true;
            }
            return response;
        }

        public async Task<Response<Unit>> GetUnitByVideoIDAsync(Guid videoID)
        {
            return new Response<Unit>() { Data = new Unit() { Id = Guid.NewGuid(), Name = "Unit1" }, IsSuccess = true };
        }
        #endregion
    }
}
