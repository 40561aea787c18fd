/*
 * Keeps a member's account in step between a web API and a local cache: it signs in, registers,
 * updates and logs out, and it fetches or posts exam, learning, evaluation and study records.
 * Sign-in and registration write the returned member to the member file with its password
 * encrypted for the current Windows user. The in-memory copy then gets the plain password back and
 * becomes App.Member, keeping the session's placement-test flag. CheckHasMemberAsync reads that
 * file and decrypts the password; on a remote check it signs in again with those credentials, and
 * Update uses this to refresh the cache after a server update. Each call builds its own HttpClient
 * that asks for JSON.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.Model.Portable;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.DataModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Windows.Security.Cryptography;
using Windows.Security.Cryptography.DataProtection;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories
{
    /// <summary>
    /// Chooses how far CheckHasMemberAsync goes: Local only reads the saved member file, and Remote
    /// also signs in again with the saved credentials and refreshes the record caches.
    /// </summary>
    public enum MemberCheckOptions
    {
        Local,
        Remote
    }
    public class MemberRepository
    {
        /// <summary>
        /// The API base address is copied from App when the repository is built, so a later change
        /// to App.APIHost does not reach methods that use this field; the record methods read
        /// App.APIHost on each call instead.
        /// </summary>
        string apiHost;
        string fileHost;

        public MemberRepository()
        {
            apiHost = App.APIHost;
            fileHost = App.FileHost;
        }
        /// <summary>
        /// Network or transport errors from the POST are not caught here and reach the caller. A
        /// non-2xx status returns the fresh Response with no data. A 2xx body is taken as the
        /// server's Response as is, and local state changes only when it reports success with a
        /// member.
        /// </summary>
        public async Task<Response<Member>> AuthenticateAsync(string username, string password)
        {
            Response < Member > response = new Response<Member>();
            HttpClient client = new HttpClient
            {
                BaseAddress = new Uri(apiHost)
            };
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            HttpResponseMessage responseMessage = await client.PostAsJsonAsync($"Member/UserLogin", new
            {
                LoginAccount = username,
                Password = password
            });

            if (responseMessage.IsSuccessStatusCode)
            {
                string jsonstring = await responseMessage.Content.ReadAsStringAsync();
                response = JsonConvert.DeserializeObject<Response<Member>>(jsonstring);
                if (response.IsSuccess && response.Data != null)
                {
                    // The file gets the protected password, and then the in-memory object gets the
                    // plain one back. App.Member and the caller hold the usable password, while
                    // only the encrypted form is written to disk.
                    response.Data.Password = await ProtectPasswordAsync(password);
                    await DataFiles.SaveLocalDataAsync(DataFiles.MemberFile, response.Data);
                    response.Data.Password = password;

                    // App.Member must already be set, since its flag is read before it is
                    // replaced; if the flag was true, the new member keeps true whatever the
                    // server sent.
                    bool isOpenPlacementTest = App.Member.IsOpenPlacementTest;
                    App.Member = response.Data;
                    App.Member.IsOpenPlacementTest = isOpenPlacementTest;

                    // Each record cache is rewritten only when its own fetch reports success, so a
                    // failed fetch leaves the previous learning or exam file in place.
                    var learningRecordResposne = await GetMemberLearningRecords(response.Data.Id);
                    if (learningRecordResposne.IsSuccess)
                        await DataFiles.SaveLocalDataAsync(DataFiles.LearningFile, learningRecordResposne.Data);

                    var examRecordResposne = await GetMemberExamRecords(response.Data.Id);
                    if (examRecordResposne.IsSuccess)
                        await DataFiles.SaveLocalDataAsync(DataFiles.ExamFile, examRecordResposne.Data);
                }
            }
            return response;
        }

        public async Task<Response<Member>> RegisterAsync(Member data)
        {
            Response<Member> response = new Response<Member>();
            HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(apiHost);
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // Network errors are not caught here either; only a 2xx body reporting success with a
            // member changes the member file and App.Member.
            HttpResponseMessage responseMessage = await client.PostAsJsonAsync($"Member/Register", data);

            if (responseMessage.IsSuccessStatusCode)
            {
                string jsonstring = await responseMessage.Content.ReadAsStringAsync();
                response = JsonConvert.DeserializeObject<Response<Member>>(jsonstring);
                if (response.IsSuccess && response.Data != null)
                {
                    // The password saved is the one the server returns in the response, not the
                    // one in data; a null or empty value passes through ProtectPasswordAsync
                    // unchanged.
                    string registeredPassword = response.Data.Password;
                    response.Data.Password = await ProtectPasswordAsync(registeredPassword);
                    await DataFiles.SaveLocalDataAsync(DataFiles.MemberFile, response.Data);
                    response.Data.Password = registeredPassword;

                    // As after a sign-in, the registered member becomes App.Member, keeping the
                    // session's placement-test flag.
                    bool isOpenPlacementTest = App.Member.IsOpenPlacementTest;
                    App.Member = response.Data;
                    App.Member.IsOpenPlacementTest = isOpenPlacementTest;
                }
            }

            return response;
        }

        /// <summary>
        /// Encrypts with Windows data protection scoped to the current user and returns Base64 text
        /// for the JSON file. For "abc", the three UTF-8 bytes become a protected blob, and Base64
        /// turns that blob into 4 characters for every 3 bytes. Null or empty input is returned as
        /// is.
        /// </summary>
        private static async Task<string> ProtectPasswordAsync(string password)
        {
            if (string.IsNullOrEmpty(password))
                return password;
            var provider = new DataProtectionProvider("LOCAL=user");
            var buffer = await provider.ProtectAsync(CryptographicBuffer.ConvertStringToBinary(password, BinaryStringEncoding.Utf8));
            return CryptographicBuffer.EncodeToBase64String(buffer);
        }

        /// <summary>
        /// Reverses ProtectPasswordAsync; the parameterless provider is used because unprotecting
        /// takes its scope from the protected blob. A value that is not Base64 or cannot be
        /// unprotected is returned unchanged, so a file holding a plain password still yields that
        /// password.
        /// </summary>
        private static async Task<string> UnprotectPasswordAsync(string stored)
        {
            if (string.IsNullOrEmpty(stored))
                return stored;
            try
            {
                var provider = new DataProtectionProvider();
                var buffer = await provider.UnprotectAsync(CryptographicBuffer.DecodeFromBase64String(stored));
                return CryptographicBuffer.ConvertBinaryToString(BinaryStringEncoding.Utf8, buffer);
            }
            catch (Exception)
            {
                return stored;
            }
        }

        public async Task<Response<Member>> CheckHasMemberAsync(MemberCheckOptions option = MemberCheckOptions.Local)
        {
            Response<Member> response = new Response<Member>();
            try
            {
                // A missing file gives a null member, and the local check still reports success,
                // with no data.
                Member member = await DataFiles.GetLocalDataAsync<Member>(DataFiles.MemberFile);
                if (member != null)
                    member.Password = await UnprotectPasswordAsync(member.Password);
                response.Data = member;
                response.IsSuccess = true;

                // Only the Remote option with a member on file contacts the server; a Local check
                // never does.
                if (option == MemberCheckOptions.Remote && response.Data != null)
                {
                    // AuthenticateAsync also rewrites the member file, replaces App.Member and
                    // refreshes the record caches. A failed sign-in clears the data and reports
                    // failure without an error message.
                    var resLogin = await AuthenticateAsync(response.Data.LoginAccount, response.Data.Password);
                    if (!resLogin.IsSuccess)
                    {
                        response.Data = null;
                        response.IsSuccess = false;
                        return response;
                    }
                    response.Data = resLogin.Data;

                    var learningRecordResposne = await GetMemberLearningRecords(response.Data.Id);

                    if (learningRecordResposne.IsSuccess)
                        await DataFiles.SaveLocalDataAsync(DataFiles.LearningFile, learningRecordResposne.Data);

                    var examRecordResposne = await GetMemberExamRecords(response.Data.Id);

                    if (examRecordResposne.IsSuccess)
                        await DataFiles.SaveLocalDataAsync(DataFiles.ExamFile, examRecordResposne.Data);
                }
            }
            catch (Exception ex)
            {
                // Any failure reading the file or logging in ends here as a failed response.
                response.Data = null;
                response.IsSuccess = false;
                response.ErrorMessage = ex.Message;
            }


            return response;
        }

        /// <summary>
        /// Deletes the local data files except settings. On an exception only ErrorMessage is set,
        /// and IsSuccess stays as the Response was constructed.
        /// </summary>
        public async Task<Response<int>> LogoutAsync()
        {
            Response<int> response = new Response<int>();
            try
            {
                await DataFiles.RemoveAllLocalDataExceptSettingAsync();
                response.IsSuccess = true;
            }
            catch (Exception ex)
            {
                response.ErrorMessage = ex.Message;
            }
            return response;
        }


        /// <summary>
        /// The update counts as successful only when the server's IsSuccess is true and its Data
        /// string is non-null. The member is then reloaded by a remote check, which signs in with
        /// the stored credentials and returns the refreshed member. Any other outcome returns an
        /// empty Response.
        /// </summary>
        public async Task<Response<Member>> Update(Member data)
        {
            Response<Member> response = new Response<Member>();
            HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(apiHost);
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            string outData = JsonConvert.SerializeObject(data);
            HttpResponseMessage responseMessage = await client.PostAsJsonAsync($"Member/Update", data);

            if (responseMessage.IsSuccessStatusCode)
            {
                string jsonstring = await responseMessage.Content.ReadAsStringAsync();
                var res = JsonConvert.DeserializeObject<Response<string>>(jsonstring);
                if (!res.IsSuccess)
                    return response;

                if (res.IsSuccess && res.Data != null)
                {
                    response = await CheckHasMemberAsync(MemberCheckOptions.Remote);
                }
            }

            return response;
        }

        /// <summary>
        /// Fetches the member's exam records by id without caching them; sign-in and the remote
        /// check decide whether to write them to the exam file.
        /// </summary>
        public async Task<Response<List<ExamRecord>>> GetMemberExamRecords(Guid memberId)
        {
            var response = new Response<List<ExamRecord>>();
            HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(App.APIHost);
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            var responseMessage = await client.GetAsync($"Member/GetExamRecordByMemberId?Id={memberId.ToString()}");
            if (responseMessage.IsSuccessStatusCode)
            {
                string jsonstring = await responseMessage.Content.ReadAsStringAsync();
                // The server's own IsSuccess flag is kept, so a reported failure is not cached.
                response = JsonConvert.DeserializeObject<Response<List<ExamRecord>>>(jsonstring);
            }
            return response;
        }

        /// <summary>
        /// Sends the record first and touches the exam cache only after the server accepts it. A
        /// non-2xx status or a reported failure returns without changing the local list.
        /// </summary>
        public async Task<Response<string>> PostMemberExamRecord(ExamRecord data)
        {
            var response = new Response<string>();
            HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(App.APIHost);
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            var responseMessage = await client.PostAsJsonAsync($"Member/AddExamRecord", data);

            if (responseMessage.IsSuccessStatusCode)
            {
                string jsonstring = await responseMessage.Content.ReadAsStringAsync();
                response = JsonConvert.DeserializeObject<Response<string>>(jsonstring);
                if (!response.IsSuccess)
                    return response;

                // A record the server took is added to the local exam cache; a missing exam file
                // starts a new list.
                var examrecord = await DataFiles.GetLocalDataAsync<List<ExamRecord>>(DataFiles.ExamFile) ?? new List<ExamRecord>();
                examrecord.Add(data);
                await DataFiles.SaveLocalDataAsync(DataFiles.ExamFile, examrecord);
            }

            return response;
        }


        /// <summary>
        /// Fetches the member's learning records by id in the same way as the exam fetch; callers
        /// cache the result only when IsSuccess is true.
        /// </summary>
        public async Task<Response<List<LearningRecord>>> GetMemberLearningRecords(Guid memberId)
        {
            var response = new Response<List<LearningRecord>>();
            HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(App.APIHost);
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            var responseMessage = await client.GetAsync($"Member/GetLearningRecordByMemberId?Id={memberId.ToString()}");
            if (responseMessage.IsSuccessStatusCode)
            {
                string jsonstring = await responseMessage.Content.ReadAsStringAsync();
                // Here too the server's own IsSuccess flag is kept.
                response = JsonConvert.DeserializeObject<Response<List<LearningRecord>>>(jsonstring);
            }

            return response;
        }

        /// <summary>
        /// Reads the member's evaluations straight from the server; nothing here writes them to a
        /// local file.
        /// </summary>
        public async Task<Response<IEnumerable<Evaluation>>> GetMemberEvaluationsAsync(Guid memId)
        {
            var response = new Response<IEnumerable<Evaluation>>();
            HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(App.APIHost);
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            var responseMessage = await client.GetAsync($"Evaluation/GetAllEvaluationByMemberId?Id={memId.ToString()}");
            if (responseMessage.IsSuccessStatusCode)
            {
                string jsonstring = await responseMessage.Content.ReadAsStringAsync();
                // Like the record fetches, this keeps the server's own IsSuccess flag. A non-2xx
                // status returns the default response with no error message.
                response = JsonConvert.DeserializeObject<Response<IEnumerable<Evaluation>>>(jsonstring);
            }

            return response;
        }

        /// <summary>
        /// Posts only data, so the server learns the member from the record itself. The returned
        /// Response carries the server's Guid, and nothing is cached locally.
        /// </summary>
        public async Task<Response<Guid>> PostStudyRecordAsync(Guid memberId, StudyRecord data)
        {
            var response = new Response<Guid>();
            HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(App.APIHost);
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            var responseMessage = await client.PostAsJsonAsync($"Member/AddStudyRecord", data);

            if (responseMessage.IsSuccessStatusCode)
            {
                string jsonstring = await responseMessage.Content.ReadAsStringAsync();
                response = JsonConvert.DeserializeObject<Response<Guid>>(jsonstring);
            }

            return response;
        }


        public async Task<Response<IEnumerable<StudyRecord>>> GetStudyRecordByMemberAsync(Guid memId)
        {
            var response = new Response<IEnumerable<StudyRecord>>();
            HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(App.APIHost);
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            // This endpoint takes the id as MemberId, while the record and evaluation endpoints
            // above take it as Id.
            string apiEndpoint = $"Member/GetStudyRecordByMemberId?MemberId={memId.ToString()}";
            var responseMessage = await client.GetAsync(apiEndpoint);
            if (responseMessage.IsSuccessStatusCode)
            {
                var content = await responseMessage.Content.ReadAsStringAsync();
                response = JsonConvert.DeserializeObject<Response<IEnumerable<StudyRecord>>>(content);
            }

            return response;
        }
    }
}
