/*
 * Wraps each endpoint of a remote REST service in its own async method built on HttpWebRequest,
 * with Json.NET for request and response bodies. Every URL is made from two static base addresses
 * that are resolved once, when the type is first used. Each method follows the same path: create
 * the request, set content type, method and an "Authorization: Bearer" header from its token
 * argument, write a UTF-8 body if there is one, await the response, read the whole body, throw
 * unless the status is exactly 200, then return the raw text, a deserialized DTO or nothing.
 * AuthenticateAsync and LoginExternalUserAsync obtain tokens; most other methods take a token
 * string as an argument, and no per-call state is shared between them.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Text;
using DrariZo.Models.DTO;
using Newtonsoft.Json;
using Lannetra.Models;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using DrariZo.Models;
using DrariZo.Models.Enums;

namespace LanneTra.BLL.Requests
{
    public class JsonApiRequests : IApiRequests
    {
        public string AccessToken { get; set; }

        static readonly string ApiString = ApiBase("api/", "https://fitnessapi.example/api/");
        private static readonly string API_AUTHENTICATION_URL = ApiBase("token", "https://fitnessapi.example/token");

        // The setting LANNETRA_API_URL (e.g. "http://127.0.0.1:5080/") points both addresses at another server.
        public static string ApiBase(string path, string written)
        {
            // The variable is read on every call, but inside this class only the two field
            // initializers call this method, so in practice it is read once.
            string url = Environment.GetEnvironmentVariable("LANNETRA_API_URL");
            return string.IsNullOrEmpty(url) ? written : url.TrimEnd('/') + "/" + path;
        }


        #region Authentication
        /// <summary>
        /// Posts an OAuth 2.0 password-grant form to the token endpoint and returns the response
        /// body unparsed, so the caller receives the whole JSON text rather than just a token
        /// string.
        /// </summary>
        public async Task<string> AuthenticateAsync(AuthenticationDTO userToAuthenticate)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(API_AUTHENTICATION_URL);

            request.Method = "POST";

            string grant = "grant_type=password";
            string username = $"&username={Uri.EscapeDataString(userToAuthenticate.Email ?? string.Empty)}";
            string password = $"&password={Uri.EscapeDataString(userToAuthenticate.Password ?? string.Empty)}";

            // The leading '&' on the username and password parts provides the separators, so the
            // joined body reads "grant_type=password&username=...&password=...".
            string body = grant + username + password;

            // Headers must be set before GetRequestStreamAsync is called, because HttpWebRequest
            // throws InvalidOperationException on header changes once the request stream has been
            // obtained.
            request.ContentType = "application/x-www-form-urlencoded";


            byte[] postBytes = Encoding.UTF8.GetBytes(body);
            // Disposing the stream at the end of the using block completes the request body; this
            // has to happen before GetResponseAsync is awaited below.
            using (Stream stream = await request.GetRequestStreamAsync())
            {
                stream.Write(postBytes, 0, postBytes.Length);
            }

            // HttpWebRequest raises WebException by itself for 4xx and 5xx statuses, so those
            // statuses never reach the check below. The response task is passed through
            // WithTimeout with the value 10000 before the awaited result is cast.
            using (HttpWebResponse response = (HttpWebResponse) await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    string text = null;
                    // The body is read before the status is checked, so it is already consumed
                    // whichever branch follows.
                    text = new StreamReader(response.GetResponseStream()).ReadToEnd();

                    // Only exactly 200 counts as success. Any other status that arrives without an
                    // exception, such as 204, throws a WebException whose message is the numeric
                    // code "204" rather than the body.
                    if ((int)response.StatusCode != 200)
                    {
                        throw new WebException(((int)response.StatusCode).ToString());
                    }

                    return text;
                }
                // Reached only when the awaited result is null; the WebException thrown here
                // carries no message.
                throw new WebException();

            }
        }

        #endregion


        #region Request Methods
        /// <summary>
        /// Serializes the DTO to JSON and posts it to "api/account". Nothing is returned, so
        /// success is signalled only by the absence of an exception.
        /// </summary>
        public async Task RegisterAsync(RegisterDTO userToRegister)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("{0}account", ApiString));
            request.ContentType = "application/json";
            request.Method = "POST";

            byte[] postBytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(userToRegister));
            using (Stream stream = await request.GetRequestStreamAsync())
            {
                stream.Write(postBytes, 0, postBytes.Length);
            }

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int) response.StatusCode != 200)
                    {
                        // Unlike AuthenticateAsync, the exception message is the server's response
                        // text rather than the status code, which lets callers surface what the
                        // server said.
                        throw new WebException(result);
                    }
                }
                else
                {
                    throw new WebException();
                }
            }
        }

        /// <summary>
        /// Both values travel in the query string; the (int) cast sends the enum's numeric value,
        /// so a member whose value is 2 is sent as "subscriptionType=2".
        /// </summary>
        public async Task<bool> SubscribeWithStripe(string stripeTokenId, SubscriptionType subscriptionType, string token)
        {
            // The URL is interpolated first and then passed to string.Format with no arguments. It
            // comes back unchanged unless an interpolated value contains a brace, in which case
            // Format throws FormatException.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format($"{ApiString}subscriptions/subscribe?tokenid={stripeTokenId}&subscriptionType={(int) subscriptionType}"));
            request.ContentType = "application/json";
            request.Method = "POST";

            var empty = "";
            // The body is the JSON serialization of an empty string, written so that the POST
            // carries content; the real inputs are in the URL.
            byte[] postBytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(empty));
            request.Headers["Authorization"] = $"Bearer {token}";
            using (Stream stream = await request.GetRequestStreamAsync())
            {
                stream.Write(postBytes, 0, postBytes.Length);
            }

            using (HttpWebResponse response = (HttpWebResponse) await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int) response.StatusCode != 200)
                    {
                        throw new WebException(((int)response.StatusCode).ToString());
                    }

                    // bool.Parse accepts "true" or "false" in any letter case, with surrounding
                    // whitespace allowed. Any other text, including a JSON-quoted "\"true\"",
                    // throws FormatException.
                    return bool.Parse(result);
                }
                else
                {
                    throw new WebException();
                }
            }
        }

        /// <summary>
        /// The caller's JSON string is sent exactly as given, with no serialization here, so it has
        /// to be in the shape the server expects. The reply is parsed into an ActivityDTO.
        /// </summary>
        public async Task<ActivityDTO> SendActivityAsync(string activityJsonString, string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ApiString + "activities");
            request.ContentType = "application/json";
            request.Method = "POST";
            request.Headers["Authorization"] = "Bearer " + token;

            byte[] postBytes = Encoding.UTF8.GetBytes(activityJsonString);
            using (Stream stream = await request.GetRequestStreamAsync())
            {
                stream.Write(postBytes, 0, postBytes.Length);
            }

            using (HttpWebResponse response = (HttpWebResponse) await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int) response.StatusCode != 200)
                    {
                        throw new WebException(result);
                    }
                    // A response body of JSON null deserializes to a null ActivityDTO rather than
                    // throwing.
                    return JsonConvert.DeserializeObject<ActivityDTO>(result);
                }
                throw new WebException();
            }
        }

        /// <summary>
        /// A token-only GET with no body; the ContentType header is sent but describes nothing. The
        /// response text is returned unparsed, so the caller is responsible for decoding it.
        /// </summary>
        public async Task<string> CheckExistingUserAsync(string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("{0}account/loginwithtoken", ApiString));
            request.ContentType = "application/json";
            request.Method = "GET";
            request.Headers["Authorization"] = $"Bearer {token}";

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int)response.StatusCode != 200)
                    {
                        // This group of getters reports failure by the numeric status code alone
                        // and drops the body, unlike the methods that throw the body text.
                        throw new WebException(((int)response.StatusCode).ToString());
                    }

                    return result;
                }
                throw new WebException();
            }
        }

        /// <summary>
        /// Returns the raw JSON text of "account/getfitranks" and leaves deserialization to the
        /// caller, as do the three getters that follow.
        /// </summary>
        public async Task<string> GetFitsRankAsync(string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("{0}account/getfitranks", ApiString));
            request.ContentType = "application/json";
            request.Method = "GET";
            request.Headers["Authorization"] = $"Bearer {token}";

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int)response.StatusCode != 200)
                    {
                        throw new WebException(((int)response.StatusCode).ToString());
                    }

                    return result;
                }

                throw new WebException();
            }
        }

        /// <summary>
        /// Identical to GetFitsRankAsync except for the path "account/getfitranksversionv2".
        /// </summary>
        public async Task<string> GetFitRanksVersionAsync(string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("{0}account/getfitranksversionv2", ApiString));
            request.ContentType = "application/json";
            request.Method = "GET";
            request.Headers["Authorization"] = $"Bearer {token}";

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int)response.StatusCode != 200)
                    {
                        throw new WebException(((int)response.StatusCode).ToString());
                    }

                    return result;
                }
                throw new WebException();
            }
        }

        /// <summary>
        /// Reads "account/getfitpointsdistributions" and returns its body text as received.
        /// </summary>
        public async Task<string> GetFitsDistributionAsync(string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("{0}account/getfitpointsdistributions", ApiString));
            request.ContentType = "application/json";
            request.Method = "GET";
            request.Headers["Authorization"] = $"Bearer {token}";

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int)response.StatusCode != 200)
                    {
                        throw new WebException(((int)response.StatusCode).ToString());
                    }
                    return result;
                }
                throw new WebException();
            }
        }

        /// <summary>
        /// Same shape as GetFitsDistributionAsync, pointed at the bonus distribution path.
        /// </summary>
        public async Task<string> GetBonusFitsDistributionAsync(string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("{0}account/getbonusfitpointsdistributions", ApiString));
            request.ContentType = "application/json";
            request.Method = "GET";
            request.Headers["Authorization"] = $"Bearer {token}";

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int)response.StatusCode != 200)
                    {
                        throw new WebException(((int)response.StatusCode).ToString());
                    }
                    return result;
                }
                throw new WebException();
            }
        }

        /// <summary>
        /// Fetches "account/getuser" with the bearer token and deserializes the reply into a
        /// UserDTO. On a non-200 status that arrives without an exception, the thrown message is
        /// the body text.
        /// </summary>
        public async Task<UserDTO> GetUserProfileAsync(string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("{0}account/getuser", ApiString));
            request.ContentType = "application/json";
            request.Method = "GET";
            request.Headers["Authorization"] = $"Bearer {token}";

            try
            {
                using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
                {
                    if (response != null)
                    {
                        var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                        if ((int)response.StatusCode != 200)
                        {
                            throw new WebException(result);
                        }
                        return JsonConvert.DeserializeObject<UserDTO>(result);
                    }
                    throw new WebException();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the whole DTO as JSON with PUT to "api/account" and returns the server's reply
        /// parsed as a UserDTO, which may differ from the object that was sent.
        /// </summary>
        public async Task<UserDTO> EditUserProfileAsync(UserDTO userToModify, string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ApiString + "account");
            request.ContentType = "application/json";
            request.Method = "PUT";
            request.Headers["Authorization"] = "Bearer " + token;
            byte[] postBytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(userToModify));
            using (Stream stream = await request.GetRequestStreamAsync())
            {
                stream.Write(postBytes, 0, postBytes.Length);
            }

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    string responseContent = new StreamReader(response.GetResponseStream()).ReadToEnd();

                    if ((int)response.StatusCode != 200)
                    {
                        throw new WebException(responseContent);
                    }

                    return JsonConvert.DeserializeObject<UserDTO>(responseContent);
                }
                throw new WebException();

            }
        }
        #endregion

        #region Coaching Plan
        /// <summary>
        /// Returns the text between the first '[' and the next ']' of the response content. Tracing
        /// "[1,2]": the split gives "", "1,2", "" and index 1 returns "1,2". Text with no brackets,
        /// such as "abc", splits into one part, which is returned whole. For "[[1]]" the parts are
        /// "", "", "1", "", "", so the result is the empty string.
        /// </summary>
        private string ReadHttpResponseMessage(HttpResponseMessage response)
        {
            string[] responseStrings = response.Content.ReadAsStringAsync().Result.Split('[',']');
            if (responseStrings.Count() > 1)
            {
                return responseStrings[1];
            }
            return responseStrings.First();
        }
        
        /// <summary>
        /// GETs the current sub-cycle from "coachingplan/GetCurrentSubCycle" and deserializes it
        /// into a SubCycleDTO.
        /// </summary>
        public async Task<SubCycleDTO> RequestGeneratedPlanAsync(string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format(ApiString + $"coachingplan/GetCurrentSubCycle"));
            request.ContentType = "application/json";
            request.Method = "GET";
            request.Headers["Authorization"] = $"Bearer {token}";

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int) response.StatusCode != 200)
                    {
                        throw new WebException(result);
                    }

                    return JsonConvert.DeserializeObject<SubCycleDTO>(result);
                }
                throw new WebException();
            }
        }

        /// <summary>
        /// Same as RequestGeneratedPlanAsync except for the path "GetCurrentSubCycleV2"; both
        /// deserialize into the same SubCycleDTO type.
        /// </summary>
        public async Task<SubCycleDTO> RequestGeneratedPlanV2Async(string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format(ApiString + $"coachingplan/GetCurrentSubCycleV2"));
            request.ContentType = "application/json";
            request.Method = "GET";
            request.Headers["Authorization"] = $"Bearer {token}";
            
            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int) response.StatusCode != 200)
                    {
                        throw new WebException(result);
                    }

                    return JsonConvert.DeserializeObject<SubCycleDTO>(result);
                }
                throw new WebException();
            }
        }

        /// <summary>
        /// Posts the serialized requirements to "planinitialization/generateplan". Nothing is
        /// returned; completing without an exception is the only sign of success.
        /// </summary>
        public async Task GeneratePlanAsync(string token, CoachingPlanRequirementsDTO requirement)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ApiString + "planinitialization/generateplan");
            request.ContentType = "application/json";
            request.Method = "POST";
            request.Headers["Authorization"] = "Bearer " + token;
            byte[] postBytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(requirement));
            using (Stream stream = await request.GetRequestStreamAsync())
            {
                stream.Write(postBytes, 0, postBytes.Length);
            }

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int) response.StatusCode != 200)
                    {
                        // This throws a plain Exception rather than a WebException, so a caller
                        // that catches only WebException will not catch this case.
                        throw new Exception(result);
                    }
                }
                else
                {
                    throw new WebException();
                }
            }
        }

        /// <summary>
        /// Serializes the ActivityDTO and posts it to "coachingplan/SendTrainingActivity"; the
        /// server's reply is returned as a new ActivityDTO.
        /// </summary>
        public async Task<ActivityDTO> SendTrainingActivity(ActivityDTO training, string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ApiString + "coachingplan/SendTrainingActivity");
            request.ContentType = "application/json";
            request.Method = "POST";
            request.Headers["Authorization"] = "Bearer " + token;
            byte[] postBytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(training));
            using (Stream stream = await request.GetRequestStreamAsync())
            {
                stream.Write(postBytes, 0, postBytes.Length);
            }

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int)response.StatusCode != 200)
                    {
                        // As in GeneratePlanAsync, a non-200 status here raises a plain Exception
                        // whose message is the body text.
                        throw new Exception(result);
                    }
                    return JsonConvert.DeserializeObject<ActivityDTO>(result);
                }
                throw new WebException();
            }
        }
        #endregion
        
        #region Synchronize activities

        /// <summary>
        /// Requests several activities at once by repeating the "ids" query key and returns them as
        /// a list.
        /// </summary>
        public async Task<List<ActivityDTO>> SyncActivitiesAsync(string token, List<int> ids)
        {
            // Join places "&ids=" between the values, so ids 3, 7 and 9 produce
            // "?ids=3&ids=7&ids=9". An empty list leaves "?ids=" with no value, and a null list
            // makes string.Join throw ArgumentNullException before any request is made.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ApiString + "activities/getarrayofactivities?ids=" + string.Join("&ids=", ids));
            request.Method = "GET";
            request.Headers["Authorization"] = $"Bearer {token}";
            // On this GET the content type is only a header, because no body is written.
            request.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";

            // WithTimeout receives 15000 here and in SyncActivitiesFromDateAsync, compared with
            // 10000 in most other methods.
            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(15000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int)response.StatusCode != 200)
                    {
                        throw new WebException(result);
                    }
                    return JsonConvert.DeserializeObject<List<ActivityDTO>>(result);
                }
                throw new WebException();
            }
        }

        public async Task<List<ActivityDTO>> SyncActivitiesFromDateAsync(string token, DateTime date)
        {
            // DateTime.Ticks counts 100-nanosecond intervals from the start of year 1. The Kind is
            // not sent, so a local time and a UTC time with the same clock reading produce the
            // same query value.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ApiString + $"activities/GetActivitiesFromDate?fromDateTicks={date.Ticks}");
            request.Method = "GET";
            request.Headers["Authorization"] = $"Bearer {token}";
            request.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(15000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int)response.StatusCode != 200)
                    {
                        throw new WebException(result);
                    }
                    return JsonConvert.DeserializeObject<List<ActivityDTO>>(result);
                }
                throw new WebException();
            }
        }

        /// <summary>
        /// Posts a list of activity ids as a JSON array, for example [3,7], to
        /// "activities/removeready" and returns the list of ints that the server replies with.
        /// </summary>
        public async Task<List<int>> SendActivitiesIdsForDeleteAsync(string token, List<int> ids)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ApiString + "activities/removeready");
            request.ContentType = "application/json";
            request.Method = "POST";
            request.Headers["Authorization"] = $"Bearer {token}";

            byte[] postBytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(ids));
            using (Stream stream = await request.GetRequestStreamAsync())
            {
                stream.Write(postBytes, 0, postBytes.Length);
            }

            // Unlike most methods here, this response task is awaited directly, without passing
            // through WithTimeout.
            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync())
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int)response.StatusCode != 200)
                    {
                        throw new WebException(result);
                    }
                    return JsonConvert.DeserializeObject<List<int>>(result);

                }
                throw new WebException();

            }
        }

        /// <summary>
        /// GETs the full list of activity ids known to the server and deserializes it from a JSON
        /// array of ints.
        /// </summary>
        public async Task<List<int>> GetActivitiesIdsFromApiAsync(string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ApiString + "activities/getactivitiesids");
            request.ContentType = "application/json";
            request.Method = "GET";
            request.Headers["Authorization"] = $"Bearer {token}";

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int)response.StatusCode != 200)
                    {
                        throw new WebException(result);
                    }

                    return JsonConvert.DeserializeObject<List<int>>(result);

                }
                throw new WebException();

            }
        }

        /// <summary>
        /// Uses the DELETE verb with the plan id as a path segment, so id 42 targets
        /// "coachingplan/disablecoachingplan/42". No body and no content type are sent.
        /// </summary>
        public async Task DeletePlanAsync(string token, int id)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ApiString + $"coachingplan/disablecoachingplan/{id}");
            request.Method = "DELETE";
            request.Headers["Authorization"] = $"Bearer {token}";

            using (var response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {

                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if (((int)response.StatusCode) != 200)
                    {
                        throw new WebException(result);
                    }
                }
                else
                {
                    throw new WebException();
                }
            }
        }

        #endregion

        #region Apple Receipt verification
        /// <summary>
        /// Serializes the Apple receipt DTO and posts it to "subscriptions/verifytransaction". The
        /// result is signalled only by whether an exception is thrown.
        /// </summary>
        public async Task VerifyTransactionAsync(string token, AppleTransactionReceiptDTO receipt)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("{0}subscriptions/verifytransaction", ApiString));
            request.Headers["Authorization"] = string.Format("Bearer {0}", token);
            request.ContentType = "application/json";
            request.Method = "POST";

            byte[] postBytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(receipt));
            using (Stream stream = await request.GetRequestStreamAsync())
            {
                stream.Write(postBytes, 0, postBytes.Length);
            }

            using (var response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int)response.StatusCode != 200)
                    {
                        throw new WebException(result);
                    }
                }
                else
                {
                    throw new WebException();
                }
            }
        }
        #endregion

        #region Performance predictor

        /// <summary>
        /// GETs "coachingplan/GetCurrentPerformancePredictionV2" and deserializes the reply into a
        /// PerformancePredictionDTO.
        /// </summary>
        public async Task<PerformancePredictionDTO> RequestPerformancePredictionAsyncV2(string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format(ApiString + $"coachingplan/GetCurrentPerformancePredictionV2"));
            request.ContentType = "application/json";
            request.Method = "GET";
            request.Headers["Authorization"] = $"Bearer {token}";

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int) response.StatusCode != 200)
                    {
                        throw new WebException(result);
                    }

                    return JsonConvert.DeserializeObject<PerformancePredictionDTO>(result);
                }
                throw new WebException();
            }
        }

        /// <summary>
        /// Like SendActivityAsync, it posts a caller-built JSON string verbatim, but to
        /// "coachingplan/SendOnDemandTestActivity", and parses the reply as an ActivityDTO.
        /// </summary>
        public async Task<ActivityDTO> SendOnDemandTestActivity(string activityJsonString, string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ApiString + "coachingplan/SendOnDemandTestActivity");
            request.ContentType = "application/json";
            request.Method = "POST";
            request.Headers["Authorization"] = "Bearer " + token;

            byte[] postBytes = Encoding.UTF8.GetBytes(activityJsonString);
            using (Stream stream = await request.GetRequestStreamAsync())
            {
                stream.Write(postBytes, 0, postBytes.Length);
            }

            using (HttpWebResponse response = (HttpWebResponse) await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int) response.StatusCode != 200)
                    {
                        throw new WebException(result);
                    }
                    return JsonConvert.DeserializeObject<ActivityDTO>(result);
                }
                throw new WebException();
            }
        }
        #endregion

        #region Facebook login
        /// <summary>
        /// An anonymous GET with no Authorization header. The query is already escaped: "%2F" is
        /// the URL-encoded "/" for returnUrl. The deserialized List is returned as an IEnumerable.
        /// </summary>
        public async Task<IEnumerable<ExternalLoginDTO>> GetExternalLoginProviders()
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ApiString + $"account/ExternalLogins?returnUrl=%2F&generateState=true");
            request.Method = "GET";

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int)response.StatusCode != 200)
                    {
                        throw new WebException(result);
                    }
                    return JsonConvert.DeserializeObject<List<ExternalLoginDTO>>(result);
                }
                throw new WebException();
            }
        }

        /// <summary>
        /// Posts the serialized model to "account/RegisterExternal" without an Authorization
        /// header. The body is JSON text even though the content type set above is form-urlencoded.
        /// </summary>
        public async Task RegisterExternal(RegisterExternalModel model)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ApiString + $"account/RegisterExternal");
            request.ContentType = "application/x-www-form-urlencoded";
            request.Method = "POST";

            byte[] postBytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(model));

            using (Stream stream = await request.GetRequestStreamAsync())
            {
                stream.Write(postBytes, 0, postBytes.Length);
            }

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int)response.StatusCode != 200)
                    {
                        throw new WebException(result);
                    }
                }
                else
                {
                    throw new WebException();
                }
            }
        }
        
        /// <summary>
        /// Posts the serialized Facebook login DTO to "account/RegisterFacebookUser" and returns
        /// the response body as raw text.
        /// </summary>
        public async Task<string> RegisterExternalUser(FacebookLoginDTO model)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ApiString + $"account/RegisterFacebookUser");
            request.ContentType = "application/x-www-form-urlencoded";
            request.Method = "POST";

            byte[] postBytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(model));

            using (Stream stream = await request.GetRequestStreamAsync())
            {
                stream.Write(postBytes, 0, postBytes.Length);
            }

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int)response.StatusCode != 200)
                    {
                        throw new WebException(result);
                    }
                    return result;
                }
                else
                {
                    throw new WebException();
                }
            }
        }

        /// <summary>
        /// An authorized GET to "subscriptions/checkapplesubscriptionstatus" whose result is
        /// carried only by success or an exception; the body is read and then discarded.
        /// </summary>
        public async Task CheckAppleSubscription(string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("{0}subscriptions/checkapplesubscriptionstatus", ApiString));
            request.ContentType = "application/json";
            request.Method = "GET";
            request.Headers["Authorization"] = $"Bearer {token}";

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int)response.StatusCode != 200)
                    {
                        throw new WebException(result);
                    }
                }
                else
                {
                    throw new WebException();
                }
            }
        }

        /// <summary>
        /// The trial is activated through a GET rather than a POST, with the token as the only
        /// input.
        /// </summary>
        public async Task ActivateThreeMonthTrialAsync(string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("{0}subscriptions/activatethreemonthtrial", ApiString));
            request.ContentType = "application/json";
            request.Method = "GET";
            request.Headers["Authorization"] = $"Bearer {token}";

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                // There is no null branch here, unlike most methods, so a null response would
                // surface as a NullReferenceException at this line instead of a WebException.
                var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                if ((int)response.StatusCode != 200)
                {
                    throw new WebException(result);
                }
            }
        }

        public async Task<bool> CheckUserLoginAsync(string provider, string providerKey)
        {
            // The provider and key are inserted into the query without escaping, and the result
            // passes through string.Format, so the brace rule described for SubscribeWithStripe
            // applies here as well.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format($"{ApiString}account/checkuserlogin?provider={provider}&providerkey={providerKey}"));
            request.ContentType = "application/json";
            request.Method = "GET";

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                if ((int)response.StatusCode != 200)
                {
                    throw new WebException(result);
                }
                // The body is parsed as JSON, so only true or false is accepted; unlike
                // bool.Parse, any other token makes Json.NET throw.
                return JsonConvert.DeserializeObject<bool>(result);
            }
        }

        public async Task<string> LoginExternalUserAsync(string provider, string externalAccessToken)
        {
            // The external access token goes into the query string as given, and the call is
            // anonymous. The reply is expected to be a JSON object.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format($"{ApiString}account/obtainlocalaccesstoken?provider={provider}&externalAccessToken={externalAccessToken}"));
            request.ContentType = "application/json";
            request.Method = "GET";

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                if ((int)response.StatusCode != 200)
                {
                    throw new WebException(result);
                }
                // Only the access_token property is kept. If that property is missing, the indexer
                // returns null and ToString throws NullReferenceException.
                return JObject.Parse(result)["access_token"].ToString();
            }
        }

        /// <summary>
        /// Sends a caller-built JSON string to "planinitialization/generatebeginnerplan", and the
        /// response task is awaited without WithTimeout.
        /// </summary>
        public async Task GenerateBeginnerPlanAsync(string json, string token)
        {
            var request = (HttpWebRequest)WebRequest.Create(string.Format(ApiString + $"planinitialization/generatebeginnerplan"));
            request.ContentType = "application/json";
            request.Method = "POST";
            request.Headers["Authorization"] = $"Bearer {token}";

            byte[] postBytes = Encoding.UTF8.GetBytes(json);
            using (Stream stream = await request.GetRequestStreamAsync())
            {
                stream.Write(postBytes, 0, postBytes.Length);
            }

            using (var response = (HttpWebResponse)await request.GetResponseAsync())
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int)response.StatusCode != 200)
                    {
                        throw new WebException(result);
                    }
                }
                else
                {
                    throw new WebException();
                }
            }
        }

        /// <summary>
        /// The step count travels in the query string, so 8000 becomes "?stepsReached=8000". The
        /// POST never opens a request stream and sends no body.
        /// </summary>
        public async Task UpdateStepsFits(int steps, string token)
        {
            var request = (HttpWebRequest)WebRequest.Create(string.Format(ApiString + $"account/updatestepsfits?stepsReached={steps}"));
            request.ContentType = "application/json";
            request.Method = "POST";
            request.Headers["Authorization"] = $"Bearer {token}";

            // Like GenerateBeginnerPlanAsync, this awaits the response directly, without
            // WithTimeout.
            using (var response = (HttpWebResponse)await request.GetResponseAsync())
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int)response.StatusCode != 200)
                    {
                        throw new WebException(result);
                    }
                }
                else
                {
                    throw new WebException();
                }
            }
        }

        /// <summary>
        /// GETs "account/getcurrentmonthfitranking" and deserializes the reply as a JSON array of
        /// CommunityUserDTO.
        /// </summary>
        public async Task<List<CommunityUserDTO>> GetCurrentMonthCommunityRanking(string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format(ApiString + $"account/getcurrentmonthfitranking"));
            request.ContentType = "application/json";
            request.Method = "GET";
            request.Headers["Authorization"] = $"Bearer {token}";

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int)response.StatusCode != 200)
                    {
                        throw new WebException(result);
                    }

                    return JsonConvert.DeserializeObject<List<CommunityUserDTO>>(result);
                }
                throw new WebException();
            }
        }

        /// <summary>
        /// Same shape as GetCurrentMonthCommunityRanking, reading "account/getcommunityranking"
        /// instead.
        /// </summary>
        public async Task<List<CommunityUserDTO>> GetGlobalCommunityRanking(string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format(ApiString + $"account/getcommunityranking"));
            request.ContentType = "application/json";
            request.Method = "GET";
            request.Headers["Authorization"] = $"Bearer {token}";

            using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync().WithTimeout(10000))
            {
                if (response != null)
                {
                    var result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    if ((int)response.StatusCode != 200)
                    {
                        throw new WebException(result);
                    }

                    return JsonConvert.DeserializeObject<List<CommunityUserDTO>>(result);
                }
                throw new WebException();
            }
        }

        #endregion
    }
}
