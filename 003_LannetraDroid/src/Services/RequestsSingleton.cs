/*
 * Sends the app's REST calls to the training service through one shared HttpClient held by a
 * lazily created single instance. Most calls first check _tokenSet and, when it is false, load a
 * bearer token from local storage into the client's default Authorization header. That header then
 * rides on every later request, including ones that never load it themselves. Bodies go out as
 * UTF-8 JSON, and successful responses are read as strings and deserialized with Json.NET into
 * DTOs. Failures surface in several ways: some methods throw, some go through HandleBusinessError,
 * and some return -1, null or the raw status code.
 */
using Android.Content;
using DrariZo.Models.DTO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace LanneTra.Droid.Services
{
    public sealed class RequestsSingleton
    {
        private readonly System.Resources.ResourceManager _resourceManager;
        private readonly System.Globalization.CultureInfo _cultureInfo;

        /// <summary>
        /// Lazy&lt;T&gt; with its default mode builds the instance once, on first use of Instance,
        /// even when several threads ask at the same time.
        /// </summary>
        private static readonly Lazy<RequestsSingleton> lazy = new Lazy<RequestsSingleton>(() => new RequestsSingleton());
        private RequestsSingleton()
        {
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            CultureInfoManager cultureInfoManager = new CultureInfoManager();
            // The culture starts as the current thread's and is then replaced by whatever
            // CultureInfoManager.DetermineCulture returns; it is fixed for the life of the
            // singleton.
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);
            // HttpClient refuses a new Timeout once a request was sent, so it is set once here.
            _client = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
        }

        //------------------------
        //  Variables
        //------------------------
        HttpClient _client;
        /// <summary>
        /// True once SetToken has put the stored token on the client; guarded methods skip
        /// reloading it until DeleteToken clears the flag.
        /// </summary>
        bool _tokenSet;

        //------------------------
        //  Constants
        //------------------------
        // The setting LANNETRA_API_URL points the client at another server, as it does JsonApiRequests.
        private static readonly string ApiString = LanneTra.BLL.Requests.JsonApiRequests.ApiBase("", "https://api.trainingservice.example/");

        //------------------------
        //  Getter
        //------------------------
        public static RequestsSingleton Instance { get { return lazy.Value; } }

        //------------------------
        //  Functions
        //------------------------

        private void SetToken(Context context)
        {
            LocalStorageManager localStorageManager = new LocalStorageManager();
            // The token is read from local storage at this moment, so a token saved later is only
            // picked up after DeleteToken forces another load.
            AuthenticationHeaderValue authenticationHeaderValue = new AuthenticationHeaderValue("Bearer", localStorageManager.ReadToken(context));
            // DefaultRequestHeaders belongs to the shared client, so this header is sent with
            // every later request from any method.
            _client.DefaultRequestHeaders.Authorization = authenticationHeaderValue;
            _tokenSet = true;
        }

        public void DeleteToken()
        {
            // Only the flag is cleared; the old Authorization header stays on the client until the
            // next guarded call reloads the token and overwrites it.
            _tokenSet = false;
        }

        public async Task<ActivityDTO> SendActivity(Context context, string json)
        {
            if (!_tokenSet)
            {
                SetToken(context);
            }

            HttpResponseMessage response;
            StringContent content = new StringContent(json, Encoding.UTF8, "application/json");

            response = await _client.PostAsync($"{ApiString}api/activities/sendactivity", content);

            if (response.IsSuccessStatusCode)
            {
                var jsonvalue = await response.Content.ReadAsStringAsync();

                return JsonConvert.DeserializeObject<ActivityDTO>(jsonvalue);
            }

            // Any non-success status ends in an exception with no message, so callers can't tell
            // failures apart.
            throw new Exception();
        }

        public async Task<int> VerifyBusinessLicense(string license)
        {
            HttpResponseMessage response;

            // No token load happens here; the request carries whatever Authorization header an
            // earlier call left on the client, or none. The license text is appended to the query
            // string as given.
            response = await _client.GetAsync($"{ApiString}api/account/verifybusinesslicense?license="+license);

            if (response.IsSuccessStatusCode)
            {
                var jsonvalue = await response.Content.ReadAsStringAsync();

                return JsonConvert.DeserializeObject<int>(jsonvalue);
            }
            else 
            {
                // HandleBusinessError turns the error body into an exception, so a failed check
                // ends here rather than returning.
                await HandleBusinessError(response);
            }
            return 0;
        }

        public async Task<List<BusinessTeamDTO>> RegisterAsync(string json)
        {
            HttpResponseMessage response;
            StringContent content = new StringContent(json, Encoding.UTF8, "application/json");

            // Registration loads no token.
            response = await _client.PostAsync($"{ApiString}api/account/register", content);

            if (!response.IsSuccessStatusCode)
            {
                try
                {
                    var jsonError1 = await response.Content.ReadAsStringAsync();
                    JObject o1 = JObject.Parse(jsonError1);
                    // On failure the body is expected to hold a ModelState object. The first
                    // property's value is taken, and that value's first element becomes the
                    // exception message. For example, {"ModelState":{"model.Email":["Email
                    // taken"]}} throws "Email taken". A body of another shape fails while parsing,
                    // and that exception propagates instead.
                    var o = o1["ModelState"];
                    JProperty j = o.First.ToObject<JProperty>();
                    JToken errorReturn = j.First.First;
                    throw new Exception(errorReturn.ToString());
                }
                catch (Exception)
                {
                    throw;
                }
            }

            var jsonvalue = await response.Content.ReadAsStringAsync();

            // A successful response with an empty body yields null rather than an empty list.
            if (string.IsNullOrEmpty(jsonvalue))
            {
                return null;
            }
            return JsonConvert.DeserializeObject<List<BusinessTeamDTO>>(jsonvalue);
        }

        public async Task<List<BusinessTeamDTO>> GetBusinessTeamsAsync(Context context)
        {
            if (!_tokenSet)
            {
                SetToken(context);
            }

            HttpResponseMessage response;

            response = await _client.GetAsync($"{ApiString}api/business/getteams");

            if (response.IsSuccessStatusCode)
            {
                var jsonvalue = await response.Content.ReadAsStringAsync();

                if (string.IsNullOrEmpty(jsonvalue))
                {
                    return null;
                }

                return JsonConvert.DeserializeObject<List<BusinessTeamDTO>>(jsonvalue);
            }
            else
            {
                await HandleBusinessError(response);
            }
            return null;
        }

        public async Task SetTeamAsync(Context context, string json)
        {
            if (!_tokenSet)
            {
                SetToken(context);
            }

            HttpResponseMessage response;
            StringContent content = new StringContent(json, Encoding.UTF8, "application/json");

            response = await _client.PostAsync($"{ApiString}api/business/setteam", content);

            if (!response.IsSuccessStatusCode)
            {
                await HandleBusinessError(response);
            }
        }

        public async Task SetBusinessAsync(Context context, string license)
        {
            if (!_tokenSet)
            {
                SetToken(context);
            }

            HttpResponseMessage response;
            // The license is serialized as a JSON string, so ABC is sent as the quoted literal
            // "ABC" rather than as raw text.
            StringContent content = new StringContent(JsonConvert.SerializeObject(license), Encoding.UTF8, "application/json");

            response = await _client.PostAsync($"{ApiString}api/business/setbusiness", content);

            if (response.IsSuccessStatusCode)
            {
                _ = response.Content.ReadAsStringAsync();
            }
            else
            {
                await HandleBusinessError(response);
            }
        }

        public async Task<UserDTO> GetUserAsync(Context context)
        {
            if (!_tokenSet)
            {
                SetToken(context);
            }

            HttpResponseMessage response;

            response = await _client.GetAsync($"{ApiString}api/account/getuser");

            if (response.IsSuccessStatusCode)
            {
                var jsonvalue = await response.Content.ReadAsStringAsync();

                return JsonConvert.DeserializeObject<UserDTO>(jsonvalue);
            }

            throw new Exception();
        }

        public async Task<List<BusinessUserDTO>> GetBusinessUsersAsync(Context context)
        {
            if (!_tokenSet)
            {
                SetToken(context);
            }

            HttpResponseMessage response;

            response = await _client.GetAsync($"{ApiString}api/business/GetBusinessRanking");

            if (response.IsSuccessStatusCode)
            {
                var jsonvalue = await response.Content.ReadAsStringAsync();

                return JsonConvert.DeserializeObject<List<BusinessUserDTO>>(jsonvalue);
            }
            else
            {
                await HandleBusinessError(response);
            }
            return null;
        }

        /// <summary>
        /// Turns a failed response into an exception whose message names the business error.
        /// </summary>
        private async Task HandleBusinessError(HttpResponseMessage response)
        {
            try
            {
                // The body must be a JSON object whose "Message" value is an integer in text form,
                // e.g. {"Message":"2"}. A missing key or non-numeric text throws from this line
                // instead of reaching the switch.
                var errorCode = int.Parse(JObject.Parse(await response.Content.ReadAsStringAsync()).GetValue("Message").ToString());
                var errorMessage = "";

                // Codes 0 to 3 map to fixed English messages, and any other integer maps to
                // "unknown error". For example, code 2 throws "exceeded".
                switch (errorCode)
                {
                    case 0:
                        errorMessage = "not found";
                        break;
                    case 1:
                        errorMessage = "expired";
                        break;
                    case 2:
                        errorMessage = "exceeded";
                        break;
                    case 3:
                        errorMessage = "business has no team";
                        break;
                    default:
                        errorMessage = "unknown error";
                        break;
                }

                // The method never returns normally: it either throws this exception or the
                // parsing exception above.
                throw new Exception(errorMessage);
            }
            catch
            {
                throw;
            }
        }

        public async Task<int> GetTrainingCountAsync(Context context)
        {
            if (!_tokenSet)
            {
                SetToken(context);
            }

            HttpResponseMessage response;

            response = await _client.GetAsync($"{ApiString}api/activities/GetTrainingCount");

            if (response.IsSuccessStatusCode)
            {
                var jsonValue = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<int>(jsonValue);
            }
            else
            {
                // -1 marks a failed request, distinct from a real count of zero.
                return -1;
            }
        }

        public async Task<List<ReferralDTO>> GetReferralAsync(Context context)
        {
            if (!_tokenSet)
            {
                SetToken(context);
            }

            HttpResponseMessage response;

            response = await _client.GetAsync($"{ApiString}api/referral/get");

            if (response.IsSuccessStatusCode)
            {
                var jsonValue = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<List<ReferralDTO>>(jsonValue);
            }
            else
            {
                // Unlike SendActivity or GetUserAsync, a failed request here returns null instead
                // of throwing.
                return null;
            }
        }

        public async Task<HttpStatusCode> SetReferralAsync(Context context, string referral)
        {
            if (!_tokenSet)
            {
                SetToken(context);
            }

            HttpResponseMessage response;

            StringContent content = new StringContent(referral, Encoding.UTF8, "application/json");
            response = await _client.PostAsync($"{ApiString}api/referral/create",content);

            // No status check is made; the caller decides what counts as success.
            return response.StatusCode;
        }
    }
}
