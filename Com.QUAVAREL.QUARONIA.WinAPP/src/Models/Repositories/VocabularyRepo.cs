/*
 * Supplies vocabulary for a video in two ways: one method fetches it from the web API, and another
 * groups a built-in list of six entries under the first character of each phrase for a grouped
 * view. The API call waits on the request synchronously and reads the JSON body into a Response,
 * forcing IsSuccess to true when the status is a success. On any other status it returns the fresh
 * Response untouched. The grouped results come back as GroupedVocabularyList objects, each keyed
 * by one character and holding one view model per entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.QUAVAREL.QUARONIA.Modal;
using System.Net.Http;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories
{
    public class VocabularyRepo
    {
        /// <summary>
        /// Data is used as the server sends it, with no host prefixes added, unlike the video
        /// lists.
        /// </summary>
        public Response<IEnumerable<Vocabulary>> GetVocabularyByVideo(Guid videoId)
        {
            Response<IEnumerable<Vocabulary>> response = new Response<IEnumerable<Vocabulary>>();
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(App.APIHost);

                //HTTP GET
                client.DefaultRequestHeaders.Clear();
                client.DefaultRequestHeaders.Accept.Add(
                   new MediaTypeWithQualityHeaderValue("application/json"));//ACCEPT header
                // The id is sent as the Id query value in Guid.ToString() form and resolved
                // against App.APIHost as the base address.
                HttpResponseMessage httpResponse = client.GetAsync("Vocabulary/GetVocabulariesByVideoId?Id=" + videoId.ToString()).Result;
                if (httpResponse.IsSuccessStatusCode)
                {
                    response = JsonConvert.DeserializeObject<Response<IEnumerable<Vocabulary>>>(httpResponse.Content.ReadAsStringAsync().Result);

                    // Setting this after deserializing replaces any success flag the body carried.
                    response.IsSuccess = true;
                }
            }

            return response;
        }

        /// <summary>
        /// 獲取分類的單詞
        /// </summary>
        /// <param name="videoID"></param>
        /// <returns></returns>
        public List<GroupedVocabularyList> GetGroupedVocabularyByVideo(Guid videoID)
        {
            List<GroupedVocabularyList> list = new List<GroupedVocabularyList>();

            // The grouping key is the first character of Value, so every Value must be non-empty,
            // and case matters: "order" and "Order" would land in separate groups. With the sample
            // data the keys sort as E, H, N, o, w, and both "order" entries share the "o" group in
            // their list order.
            var sorted = from item in getSampleData()
                         group item by item.Value[0].ToString()
                               into g
                         orderby g.Key
                         select new { GroupName = g.Key, Items = g };

            foreach (var g in sorted)
            {
                // Each group becomes one GroupedVocabularyList keyed by its character, and its
                // entries are wrapped in VocabularyListItemViewModel in group order.
                GroupedVocabularyList gvl = new GroupedVocabularyList();
                gvl.Key = g.GroupName;
                foreach (var item in g.Items)
                {
                    gvl.Add(new VocabularyListItemViewModel(item));
                }
                list.Add(gvl);
            }

            return list;
        }

        /// <summary>
        /// 根據ID獲取單詞
        /// </summary>
        /// <param name="vocabularyId"></param>
        /// <returns></returns>
        public Response<Vocabulary> GetVocabularyDetail(Guid vocabularyId)
        {
            return new Response<Vocabulary>()
            {

            };

        }

        /// <summary>
        /// Each call builds six new entries with fresh Guid ids, so ids differ between calls and
        /// cannot match entries across calls. The two "order" entries share a Value but differ in
        /// meaning, so Value is not a unique key.
        /// </summary>
        private List<Modal.Vocabulary> getSampleData()
        {
            return new List<Modal.Vocabulary>()
            {
                new Modal.Vocabulary()
                {
                    Id=Guid.NewGuid(),
                    Value = "Excuse me",
                    No="SomeVNO",
                    Description="a phrase used to call someone politely",
                    ChineseDescription = "不好意思、打擾了",
                    SampleSentence="Excuse me, do you know what the time is?",
                    SnetenceFileName="E01_01_01_01.mp3",
                    SupportFileName="V01_01_01_01.mp3"
                },
                new Modal.Vocabulary()
                {
                    Id=Guid.NewGuid(),
                    Value="Have a seat",
                    No="SomeVNO",
                    Description="to ask someone to sit down",
                    ChineseDescription="請坐下",
                    SampleSentence="Please have a seat and make yourself comfortable.",
                    SnetenceFileName="E02_01_01_01.mp3",
                    SupportFileName="V02_01_01_01.mp3"
                },
                new Modal.Vocabulary()
                {
                    Id=Guid.NewGuid(),
                    Value="order",
                    No="SomeVNO",
                    Description="[Eating at a restaurant] to ask for a meal made or served",
                    ChineseDescription="[餐廳用餐]點餐",
                    SampleSentence="I would like to order a sandwich.",
                    SnetenceFileName="E03_01_01_01.mp3",
                    SupportFileName="V03_01_01_01.mp3"
                },
                new Modal.Vocabulary()
                {
                    Id=Guid.NewGuid(),
                    Value="order",
                    No="SomeVNO",
                    Description="to put something in a specific sequence",
                    ChineseDescription="把東西安排在一個特定的順序",
                    SampleSentence="I like to keep my files in order.",
                    SnetenceFileName="E04_01_01_01.mp3",
                    SupportFileName="V04_01_01_01.mp3"
                },
                new Modal.Vocabulary()
                {
                    Id=Guid.NewGuid(),
                    Value="would you like",
                    No="SomeVNO",
                    Description="a polite way to ask someone if they want something",
                    ChineseDescription="禮貌地問人家想不想要什麼",
                    SampleSentence="Would you like to have some coffee?",
                    SnetenceFileName="E05_01_01_01.mp3",
                    SupportFileName="V05_01_01_01.mp3"
                },
                new Modal.Vocabulary()
                {
                    Id=Guid.NewGuid(),
                    Value="Nice to meet you.",
                    No="SomeVNO",
                    Description="[Idiom] usually said after meeting someone for the first time",
                    ChineseDescription="[成語]很高興認識你",
                    SampleSentence="I'm Jessie.Nice to meet you.",
                    SnetenceFileName="E06_01_01_01.mp3",
                    SupportFileName="V06_01_01_01.mp3"
                }
            };
        }
    }
}
