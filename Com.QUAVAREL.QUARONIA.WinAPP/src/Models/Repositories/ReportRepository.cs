/*
 * Posts a feedback report as a form-encoded request to the HockeyApp feedback API for the app id
 * and token held in App, sending the message, subject and internal text as form fields. Every
 * exception from building or sending the request is caught and dropped, so the method returns
 * normally whether or not the post succeeded.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories
{
    public class ReportRepository
    {
        public async Task ReportIssueAsync(string strMsg,string strSubject,string strInternal)
        {
            try
            {
                string uri = "https://rink.hockeyapp.net/api/2/apps/" + App.HockeyAppId + "/feedback";
                var values = new Dictionary<string, string>
                {
                    { "text", strMsg},
                    { "subject", strSubject},
                    { "internal",strInternal }
                };
                FormUrlEncodedContent forms = new FormUrlEncodedContent(values);
                // The client is disposed as soon as the single post completes.
                using (var httpClient = new HttpClient())
                {

                    // The token header is set on this client only, so every report carries it on
                    // its own request.
                    httpClient.DefaultRequestHeaders.Add("X-HockeyAppToken", App.HockeyAppAPIToken);
                    var response = await httpClient.PostAsync(uri, forms);
                    _=response.StatusCode;
                }
            }
            catch (HttpRequestException)
            {
            }
            catch (TaskCanceledException)
            {
            }
            catch (Exception)
            {
            }

        }
    }
}
