/*
 * Wraps the Allegro REST calls used by the sync: GetEntryPoint picks the host, each API method
 * builds a URL and sends it through makeRequest, then checkAllegroError turns an error body into
 * an exception before Newtonsoft deserializes the JSON. Auth calls send Basic client credentials.
 * Every other call first refreshes the token, saves it to enova and reads it back for the Bearer
 * header. The device flow runs AuthGetDeviceCode, then AuthGetAccessToken with the device code
 * held in configuration, and after that AuthRefreshAccessToken needs a token already stored.
 */
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Exceptions;
using telverio.HurtownieSync.Models.Helpers;
using telverio.HurtownieSync.UI.Models.Allegro;
using Newtonsoft.Json;
using Soneta.Business;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace telverio.HurtownieSync.UI.Models.Allegro
{
    /// <summary>
    /// Holds no state. Each request creates and disposes its own HttpClient, and configuration is
    /// read again from the session on every call.
    /// </summary>
    public static class AllegroApi
    {
        /// <summary>
        /// Returns the raw response body whatever the HTTP status, because errors are found by
        /// parsing that body. A non-empty base64BasicAuthorization selects Basic auth. Anything
        /// else makes every call do a token refresh first.
        /// </summary>
        private static string makeRequest(Session session, string url, AllegroRequestMethod method, object body = null, string base64BasicAuthorization = null, string formUrlEncodedClientId = null)
        {
            using var httpClient = new HttpClient();
            // ServicePointManager.SecurityProtocol is process-wide, so this assignment also
            // affects other HTTP code in the process.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls13;

            // header - access token
            if (!string.IsNullOrEmpty(base64BasicAuthorization))
            {
                // This Basic path never calls AuthRefreshAccessToken. Because the auth methods
                // always pass credentials, refreshing cannot recurse into itself.
                httpClient.DefaultRequestHeaders.Add("Authorization", "Basic " + base64BasicAuthorization);
            }
            else
            {
                //Refresh token
                var tokenNew = AuthRefreshAccessToken(session);
                // The new token is stored before use, so the next refresh reads this token's
                // refresh_token.
                JsonTools.SaveAllegroTokenJsonToEnova(session, tokenNew);

                // The header takes the access token read back from enova, not tokenNew directly.
                var allegroToken = JsonTools.GetAllegroTokenFromEnovaJson(session);
                httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + allegroToken.access_token);
            }

            // body
            HttpContent bodyContentUrl = null;
            // Only AuthGetDeviceCode passes a client id, which sends client_id as a form field
            // next to the Basic header.
            if (!string.IsNullOrEmpty(formUrlEncodedClientId))
            {
                var keyValues = new List<KeyValuePair<string, string>>();
                keyValues.Add(new KeyValuePair<string, string>("client_id", formUrlEncodedClientId));
                bodyContentUrl = new FormUrlEncodedContent(keyValues);
            }
            // When both a form client id and a body are given, this assignment replaces the form
            // content with the JSON body.
            if (body != null)
            {
                string bodyJson = JsonConvert.SerializeObject(body);
                // The vendor media type is used for both the request body and the Content-Type
                // header.
                bodyContentUrl = new StringContent(bodyJson, Encoding.UTF8, "application/vnd.allegro.public.v1+json");
            }

            // Get response
            var uri = new Uri(url);
            using var response = getResponse(httpClient, uri, method, bodyContentUrl);
            // Blocks on .Result instead of awaiting. Disposing the response after reading is safe,
            // because the content has already been read into a string.
            return response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// GET and DELETE ignore content. PATCH is sent through SendAsync with an explicit
        /// HttpMethod.
        /// </summary>
        private static HttpResponseMessage getResponse(HttpClient httpClient, Uri uri, AllegroRequestMethod method, HttpContent content)
        {
            switch (method)
            {
                case (AllegroRequestMethod.GET):
                    return httpClient.GetAsync(uri).Result;
                case (AllegroRequestMethod.POST):
                    return httpClient.PostAsync(uri, content).Result;
                case (AllegroRequestMethod.PUT):
                    return httpClient.PutAsync(uri, content).Result;
                case (AllegroRequestMethod.PATCH):
                    var request = new HttpRequestMessage(new HttpMethod("PATCH"), uri) { Content = content };
                    return httpClient.SendAsync(request).Result;
                case (AllegroRequestMethod.DELETE):
                    return httpClient.DeleteAsync(uri).Result;
                default:
                    return null;
            }
        }

        public static string GetEntryPoint(Session session, AllegroEntryPointType type)
        {
            var baseUrl = Environment.GetEnvironmentVariable("HURTOWNIE_ALLEGRO_URL");
            if (!string.IsNullOrEmpty(baseUrl))
                return baseUrl.TrimEnd('/') + new[] { "/api/", "/apps/", "/auth/oauth/" }[(int)type];
            // Every URL returned ends in "/", so callers append relative paths such as "device" or
            // "order/carriers".
            var isSandbox = ConfigMain.GetAllegroIsSandbox(session);
            if (isSandbox)
            {
                switch (type)
                {
                    case (AllegroEntryPointType.WywolaniaMetod):
                        return "https://api.allegro.pl.allegrosandbox.pl/";
                    case (AllegroEntryPointType.RejestracjaAplikacji):
                        return "https://apps.developer.allegro.pl.allegrosandbox.pl/";
                    case (AllegroEntryPointType.Autoryzacja):
                        return "https://allegro.pl.allegrosandbox.pl/auth/oauth/";
                }
            }
            else
            {
                switch (type)
                {
                    case (AllegroEntryPointType.WywolaniaMetod):
                        return "https://api.allegro.pl/";
                    case (AllegroEntryPointType.RejestracjaAplikacji):
                        return "https://apps.developer.allegro.pl/";
                    case (AllegroEntryPointType.Autoryzacja):
                        return "https://allegro.pl/auth/oauth/";
                }
            }
            // For an unmatched type, callers end up passing only a relative path to new
            // Uri(string), which throws UriFormatException.
            return "";
        }

        /// <summary>
        /// Starts the device flow. The device_code in the result is not stored here, and
        /// AuthGetAccessToken reads it from ConfigMain instead.
        /// </summary>
        public static ResponseAllegroAuthDevice AuthGetDeviceCode(Session session)
        {
            string clientId = ConfigMain.GetAllegroClientId(session);
            string clientSecret = ConfigMain.GetAllegroClientSecret(session);

            string entryPoint = GetEntryPoint(session, AllegroEntryPointType.Autoryzacja);
            var url = entryPoint + "device";

            // The credentials are encoded as "id:secret" in base64. For example, "abc" and "xyz"
            // become "abc:xyz", which encodes to "YWJjOnh5eg==".
            byte[] byteArray = Encoding.UTF8.GetBytes(clientId + ":" + clientSecret);
            var base64ClientData = Convert.ToBase64String(byteArray);

            var response = makeRequest(session, url, AllegroRequestMethod.POST, null, base64ClientData, clientId);
            checkAllegroError(response);

            return JsonConvert.DeserializeObject<ResponseAllegroAuthDevice>(response);
        }

        public static ResponseAllegroAuthToken AuthGetAccessToken(Session session)
        {
            string clientId = ConfigMain.GetAllegroClientId(session);
            string clientSecret = ConfigMain.GetAllegroClientSecret(session);
            string deviceCode = ConfigMain.GetAllegroDeviceCode(session);

            string entryPoint = GetEntryPoint(session, AllegroEntryPointType.Autoryzacja);
            // The grant type and device code go in the query string with an empty POST body, and
            // the code is appended without URL encoding.
            var url = entryPoint + "token?grant_type=urn:ietf:params:oauth:grant-type:device_code&device_code=" + deviceCode;

            byte[] byteArray = Encoding.UTF8.GetBytes(clientId + ":" + clientSecret);
            var base64ClientData = Convert.ToBase64String(byteArray);

            var response = makeRequest(session, url, AllegroRequestMethod.POST, null, base64ClientData);
            checkAllegroError(response);

            return JsonConvert.DeserializeObject<ResponseAllegroAuthToken>(response);
        }

        /// <summary>
        /// Passes Basic credentials, so makeRequest does not trigger another refresh. The caller,
        /// for example makeRequest, saves the returned token.
        /// </summary>
        public static ResponseAllegroAuthToken AuthRefreshAccessToken(Session session)
        {
            string clientId = ConfigMain.GetAllegroClientId(session);
            string clientSecret = ConfigMain.GetAllegroClientSecret(session);

            string entryPoint = GetEntryPoint(session, AllegroEntryPointType.Autoryzacja);

            // Requires a token previously saved through JsonTools. If there is none, tokenOld is
            // null and reading refresh_token throws.
            var tokenOld = JsonTools.GetAllegroTokenFromEnovaJson(session);

            var url = entryPoint + "token?grant_type=refresh_token&refresh_token=" + tokenOld.refresh_token ;

            byte[] byteArray = Encoding.UTF8.GetBytes(clientId + ":" + clientSecret);
            var base64ClientData = Convert.ToBase64String(byteArray);

            var response = makeRequest(session, url, AllegroRequestMethod.POST, null, base64ClientData);
            checkAllegroError(response);

            return JsonConvert.DeserializeObject<ResponseAllegroAuthToken>(response);
        }

        public static ResponseAllegroGetOrderCarrier[] GetOrderCarriers(Session session)
        {
            string entryPoint = GetEntryPoint(session, AllegroEntryPointType.WywolaniaMetod);
            var url = entryPoint + "order/carriers";

            var response = makeRequest(session, url, AllegroRequestMethod.GET);
            checkAllegroError(response);

            var res = JsonConvert.DeserializeObject<ResponseAllegroGetOrderCarriers>(response);

            // Sorts carriers by name, ordinal or culture per LINQ's default string comparer,
            // before returning them.
            return res.carriers.OrderBy(c => c.name).ToArray();
        }

        public static ResponseAllegroPostParcelTrackingNumber PostOrderCheckoutFormShipments(Session session, string orderId, object body)
        {
            string entryPoint = GetEntryPoint(session, AllegroEntryPointType.WywolaniaMetod);
            // orderId is inserted into the path unchanged, and the body is serialized as JSON by
            // makeRequest.
            var url = entryPoint + "order/checkout-forms/" + orderId + "/shipments";

            var response = makeRequest(session, url, AllegroRequestMethod.POST, body);
            checkAllegroError(response);

            return JsonConvert.DeserializeObject<ResponseAllegroPostParcelTrackingNumber>(response);
        }

        /// <summary>
        /// Detects the OAuth error shape with error and error_description. Text that is not JSON,
        /// or JSON without error, is swallowed and leads to no exception.
        /// </summary>
        private static void checkAllegroErrorAuth(string response, int enovaId = 0)
        {
            ResponseAllegroErrorAuth responseObject = null;
            try
            {
                responseObject = JsonConvert.DeserializeObject<ResponseAllegroErrorAuth>(response);
            }
            catch
            {
                responseObject = null;
            }

            if (responseObject?.error != null)
            {
                // A zero enovaId adds nothing to the message. Every call in this class uses the
                // default of 0.
                string enovaIdInfo = enovaId == 0 ? "" : $"\r\nEnova ID: {enovaId}";
                throw new Exception(responseObject.error + " " + responseObject.error_description + enovaIdInfo);
            }
        }

        /// <summary>
        /// Checks the OAuth shape first and then the errors array. The full array is logged through
        /// Tools.SaveEnovaError, but only the first error's code and userMessage reach the thrown
        /// message.
        /// </summary>
        private static void checkAllegroError(string response, int enovaId = 0)
        {
            checkAllegroErrorAuth(response, enovaId);

            ResponseAllegroErrors responseObject = null;
            try
            {
                responseObject = JsonConvert.DeserializeObject<ResponseAllegroErrors>(response);
            }
            catch
            {
                responseObject = null;
            }        

            // A missing or empty errors array makes this comparison false, so the response passes.
            if (responseObject?.errors?.Length > 0)
            {
                Tools.SaveEnovaError(new WithoutStackException(JsonConvert.SerializeObject(responseObject)));
                string enovaIdInfo = enovaId == 0 ? "" : $"\r\nEnova ID: {enovaId}";
                throw new Exception(responseObject.errors[0].code + ": " + responseObject.errors[0].userMessage + enovaIdInfo);
            }
        }
    }
}
