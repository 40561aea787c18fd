/*
 * Asks the server whether a newer app version exists and fetches the list of available hosts.
 * CheckUpdate sends the running package's four-part version to App.APIHost, read at call time
 * rather than from the cached field. GetHostsAsync does not use App.APIHost; it reads the
 * CloudHost string resource and requests the server list from that address. Both return a fresh
 * Response whose IsSuccess stays unset unless the status code is a success.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Windows.ApplicationModel.Resources;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories
{
    public class SystemRepository
    {
        /// <summary>
        /// Copied from App.APIHost in the constructor; CheckUpdate reads App.APIHost directly
        /// instead.
        /// </summary>
        string apiHost;

        string fileHost;

        public SystemRepository()
        {
            apiHost = App.APIHost;

            fileHost = App.FileHost;
        }

        /// <summary>
        /// 检测是否有存在新的版本
        /// </summary>
        public async Task<Response<bool>> CheckUpdate()
        {
            Response<bool> result = new Response<bool>();
            Windows.ApplicationModel.PackageVersion ver = Windows.ApplicationModel.Package.Current.Id.Version;
            var httpClient = new HttpClient { BaseAddress = new Uri(App.APIHost) };
            httpClient.DefaultRequestHeaders.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            var response = await httpClient.GetAsync("Version/CheckDeviceVersion?os=UWP" +
                "&major="+ ver.Major +"&minor=" + ver.Minor + "&build="+ ver.Build + "&Revision="+ ver.Revision);

            if (response.IsSuccessStatusCode)
            {
                var responseContent = response.Content.ReadAsStringAsync().Result;
                result = Newtonsoft.Json.JsonConvert.DeserializeObject<Response<bool>>(responseContent);
                // IsSuccess is set to true after deserializing, whatever the body contained, while
                // Data carries the server's answer.
                result.IsSuccess = true;
            }

            return result;
        }

        public async Task<Response<List<HostData>>> GetHostsAsync()
        {
            Response<List<HostData>> result = new Response<List<HostData>>();
            var rs = new ResourceLoader();
            // The host is looked up by key in the app's default string resources.
            String host = rs.GetString("CloudHost");
            var httpClient = new HttpClient { BaseAddress = new Uri(host) };
            httpClient.DefaultRequestHeaders.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            var response = await httpClient.GetAsync("Platform/GetServer");

            if (response.IsSuccessStatusCode)
            {
                var responseContent = response.Content.ReadAsStringAsync().Result;
                // The body is a bare JSON array of HostData, not a Response wrapper, so the
                // wrapper is filled in here by hand.
                result.Data = Newtonsoft.Json.JsonConvert.DeserializeObject<List<HostData>>(responseContent);
                result.IsSuccess = true;
            }
            return result;
        }
    }
}
