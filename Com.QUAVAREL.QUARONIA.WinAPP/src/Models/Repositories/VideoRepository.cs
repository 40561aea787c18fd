/*
 * Fetches video lists from the web API, turns their relative file names into full addresses, and
 * picks a practice mode for a video from the learner's learning records. The constructor copies
 * the API, file and video hosts from App into fields. The list methods add those hosts to each
 * item after reading the JSON body, while the request base address is read from App.APIHost
 * directly. List calls wait on each request synchronously and return the fresh Response untouched
 * when the status is not a success.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Windows.ApplicationModel.Resources;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media;
using Com.QUAVAREL.QUARONIA.Modal;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using Windows.Media.Playback;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories
{
    public class VideoRepository
    {
        private string apiHost = string.Empty;
        private string fileHost = string.Empty;
        private string videoHost = string.Empty;

        /// <summary>
        /// The hosts are captured once here, so later changes to App's hosts reach only the request
        /// base address, not the prefixes added to results.
        /// </summary>
        public VideoRepository()
        {
            ResourceLoader resourceLoader = new ResourceLoader();
            apiHost = App.APIHost;
            fileHost = App.FileHost;
            videoHost = App.VideoHost;
        }

        /// <summary>
        /// 獲取免費課程
        /// </summary>
        /// <returns></returns>
        public Response<IEnumerable<Video>> GetFreeVideos()
        {
            // When the call fails this object is returned as is, and IsSuccess is never set by
            // this method.
            Response<IEnumerable<Video>> response = new Response<IEnumerable<Video>>();
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(App.APIHost);

                //HTTP GET
                client.DefaultRequestHeaders.Clear();
                client.DefaultRequestHeaders.Accept.Add(
                   new MediaTypeWithQualityHeaderValue("application/json"));//ACCEPT header
                // The relative path is resolved against BaseAddress; by Uri rules, a base without
                // a trailing slash loses its last path segment.
                HttpResponseMessage httpResponse = client.GetAsync("Video/GetVideoByUnitId?UnitId=6623ece4-7140-4623-9fc5-a42c28c97aee").Result;
                if (httpResponse.IsSuccessStatusCode)
                {

                    response = JsonConvert.DeserializeObject<Response<IEnumerable<Video>>>(httpResponse.Content.ReadAsStringAsync().Result);
                    // Cover and support file names arrive relative and are joined to their hosts
                    // by plain concatenation, e.g. a cover name "a.jpg" becomes fileHost +
                    // "a.jpg". The loop relies on Data being non-null once the status is a
                    // success.
                    foreach (var item in response.Data)
                    {
                        item.CoverImageURL = fileHost + item.CoverImageURL;
                        item.SupportFileName = videoHost + item.SupportFileName;
                    }
                    // IsSuccess is forced to true after deserializing, so any flag carried in the
                    // JSON body is replaced.
                    response.IsSuccess = true;
                }
            }

            return response;
        }

        public Response<Video> GetVideoDetail(Guid id)
        {
            return new Response<Video>()
            {
                IsSuccess = true,
                Data = new Video()
                {
                    Id = id,
                    CoverImageURL = "https://www.setbc.org/wp-content/uploads/articulate_uploads/Curriculum_for_All_Module1/story_content/thumbnail.jpg",
                    Name = "Test Segment(Debug mode)",
                    SupportFileName = "20161103_L1_U1_S2_QC1.mp4",
                    ScriptFileName = fileHost + "20170826_L1_U1_S2.csv",
                    Description = "Alice is meeting Brian at a restaurant",
                    No = "C1L1U2"
                }
            };
        }

        public Response<IEnumerable<Video>> GetVideosFromUnit(Guid unitID)
        {
            Response<IEnumerable<Video>> response = new Response<IEnumerable<Video>>();
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(App.APIHost);

                //HTTP GET
                client.DefaultRequestHeaders.Clear();
                client.DefaultRequestHeaders.Accept.Add(
                   new MediaTypeWithQualityHeaderValue("application/json"));//ACCEPT header
                // The unit id is sent in Guid.ToString() form, the hyphenated 36-character string,
                // as the UnitId query value.
                HttpResponseMessage httpResponse = client.GetAsync("Video/GetVideoByUnitId?UnitId=" + unitID.ToString()).Result;
                if (httpResponse.IsSuccessStatusCode)
                {
                    response = JsonConvert.DeserializeObject<Response<IEnumerable<Video>>>(httpResponse.Content.ReadAsStringAsync().Result);
                    foreach (var item in response.Data)
                    {
                        // Items with no cover get a packaged default image instead of a host
                        // address; SupportFileName is not rewritten here, unlike in GetFreeVideos.
                        if (string.IsNullOrEmpty(item.CoverImageURL))
                        {
                            item.CoverImageURL = "ms-appx:///Assets/defaultVideoItem.jpg";
                        }
                        else
                        {
                            item.CoverImageURL = fileHost + item.CoverImageURL;
                        }
                    }
                    response.IsSuccess = true;
                }
            }

            return response;
        }

        private void MediaPlayer_MediaOpened(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            duration = mediaPlayer.NaturalDuration.TimeSpan.TotalMilliseconds;
        }
        private MediaElement mediaPlayer;
        private double duration;
       
        /// <summary>
        /// Picks the practice mode from the learner's records for this video. A Cover record wins
        /// first, giving Open, or UnitTest when the current unit allows it. Two or more viewings or
        /// MicQC records give Speaking. Anything else, or a failed lookup, gives Listening.
        /// </summary>
        public async Task<Response<SegmentViewModes>> GetVideoModeAsync(Guid videoID, UserLevels level)
        {            
            Response<SegmentViewModes> res = new Response<SegmentViewModes>();
            LearningRepository learningRepository = new LearningRepository();
            var learningRecord = await learningRepository.GetLearningRecordByVideoId(videoID);            
            // Listening is the fallback, so a failed lookup still returns this value, with
            // IsSuccess left unset by this method.
            res.Data = SegmentViewModes.Listening;
            if (learningRecord.IsSuccess)
            {
                res.IsSuccess = true;
                //Have Cover means that the user has watched this segment (mode_open)
                res.Data = SegmentViewModes.Listening;
                // Cover is checked before the mode derived from records, so a segment with a Cover
                // record never reports Speaking.
                if (learningRecord.Data.Any(r => r.Type == LearningTypes.Cover))
                {
                    res.Data = SegmentViewModes.Open;
                    // The null check lets this run when no unit view model is current; in that
                    // case the result stays Open.
                    if (App.CurrentUnitViewModel != null && App.CurrentUnitViewModel.CanUnitTest)
                    {
                        res.Data = SegmentViewModes.UnitTest;
                    }
                    return res;
                }
                //Have Mic                
                if (LearningRepository.GetModeFromRecords(learningRecord.Data) == SegmentViewModes.Speaking)
                {
                    // Only a Speaking result from GetModeFromRecords changes the answer; any other
                    // mode it returns still gives Listening.
                    res.Data = SegmentViewModes.Speaking;
                    return res;
                }
            }            
            return res;            
        }
    }    
}
