/*
 * Fetches levels from the HTTP API at App.APIHost, deserializes the JSON Response envelopes with
 * Newtonsoft.Json and rewrites each level's CoverImageURL: an empty one becomes a bundled asset
 * path, and any other gets App.FileHost prefixed. GetLevelsFromClass blocks on its request while
 * GetLevelDetail awaits it. When the status is not a success, the local envelope is returned with
 * IsSuccess never set. The last two methods make no request and build their results locally.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Com.QUAVAREL.QUARONIA.Modal;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories
{
    public class LevelRepository
    {
        // Use the LevelController to access the Database.
        public Response<IEnumerable<Level>> GetLevelsFromClass(Guid classID)
        {
            // Starting with an empty list means a failed request still returns enumerable Data.
            Response<IEnumerable<Level>> response = new Response<IEnumerable<Level>>();
            response.Data = new List<Level>();

            // BaseAddress lets the relative paths below resolve against App.APIHost.
            HttpClient client = new HttpClient() { BaseAddress = new Uri(App.APIHost) };
            client.DefaultRequestHeaders.Clear();
            // Asks for JSON, the only format the deserializer below reads.
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            // Guid.ToString() gives the hyphenated hex form, which needs no URL escaping.
            HttpResponseMessage responseMessage = client.GetAsync("Level/GetLevelsByClassId?Id=" + classID.ToString()).Result;
            if (responseMessage.IsSuccessStatusCode)
            {
                // A null Data in the payload becomes an empty list, so the loop below and callers
                // can enumerate it.
                var result = Newtonsoft.Json.JsonConvert.DeserializeObject<Response<IEnumerable<Level>>>(responseMessage.Content.ReadAsStringAsync().Result, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.None });
                if (result.Data == null) { result.Data = new List<Level>(); }

                foreach (Level item in result.Data)
                {
                    if (string.IsNullOrEmpty(item.CoverImageURL))
                    {
                        item.CoverImageURL = "/Assets/defaultVideoItem.jpg";
                    }
                    else
                    {
                        // Plain concatenation: the slash between host and path must already be in
                        // one of the two parts.
                        item.CoverImageURL = App.FileHost + item.CoverImageURL;
                    }
                }

                // The server's envelope replaces the local one, keeping its other fields, and
                // IsSuccess is then set to true whatever the payload held.
                response = result;
                response.IsSuccess = true;
            }

            return response;
        }

        // Use the LevelController to access the Database.
        public async Task<Response<Level>> GetLevelDetail(Guid levelID)
        {

            Response<Level> response = new Response<Level>();
            HttpClient client = new HttpClient() { BaseAddress = new Uri(App.APIHost) };
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            HttpResponseMessage responseMessage = await client.GetAsync("Level/GetById?id=" + levelID.ToString());
            if (responseMessage.IsSuccessStatusCode)
            {
                var resultJSON = responseMessage.Content.ReadAsStringAsync().Result;
                // Uses default serializer settings, unlike the list call, which sets
                // PreserveReferencesHandling.None.
                response = Newtonsoft.Json.JsonConvert.DeserializeObject<Response<Level>>(resultJSON);
                // A success status without a level (an unknown id) is a failed lookup.
                if (response.Data == null)
                    return new Response<Level>();
                // Same cover rule as GetLevelsFromClass.
                if (string.IsNullOrEmpty(response.Data.CoverImageURL))
                {
                    response.Data.CoverImageURL = "/Assets/defaultVideoItem.jpg";
                }
                else
                {
                    response.Data.CoverImageURL = App.FileHost + response.Data.CoverImageURL;
                }
                response.IsSuccess = true;
            }

            return response;
        }

        public Response<double> GetTotalVideoSeconds(Guid levelID)
        {
            // Returns 400 seconds for every levelID without any request.
            return new Response<double>() { IsSuccess = true, Data = 400d };
        }

        public async Task<Response<Level>> GetLevelByVideoIDAsync(Guid videoID)
        {
            // A new random Id is made on each call, so two calls for the same video give different
            // levels; with no await, the task completes synchronously.
            return new Response<Level>()
            {
                Data = new Level()
                {
                    Id = Guid.NewGuid(),
                    Name = "Level1"
                }
            ,
                IsSuccess = true
            };
        }
    }
}
