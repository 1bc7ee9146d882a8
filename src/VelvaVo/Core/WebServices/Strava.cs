/*
 * Runs the Strava OAuth sign-in. The authorization address asks for view_private and write access,
 * and the code that comes back is posted to the token endpoint. The access token it yields reads
 * the athlete's first and last name. SportTracks shares ReadJson and borrows RedirectUrl.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading.Tasks;
using VelvaVo.Properties;

namespace VelvaVo.Core.WebServices
{
    /// <summary>
    /// Links a rider profile to a Strava account: the sign-in page, the code-for-token exchange and
    /// the athlete's name. The address, client id and secret are settings.
    /// </summary>
    public static class Strava
    {
        /// <summary>
        /// Both services' sign-in addresses and the SportTracks token request use this value, so
        /// changing it changes both services.
        /// </summary>
        public const string RedirectUrl = "http://localhost:1901";

        public static string GetAuthorizationUrl()
        {
            return Settings.Default.StravaBaseUrl + "/oauth/authorize?client_id=" + Uri.EscapeDataString(Settings.Default.StravaClientId)
                + "&response_type=code&redirect_uri=" + Uri.EscapeDataString(RedirectUrl) + "&scope=view_private,write";
        }

        public static async Task<string> GetAccessToken(string code)
        {
            using (HttpClient client = new HttpClient())
            {
                HttpResponseMessage response = await client.PostAsync(Settings.Default.StravaBaseUrl + "/oauth/token", new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    { "client_id", Settings.Default.StravaClientId },
                    { "client_secret", Settings.Default.StravaClientSecret },
                    { "code", code },
                    { "grant_type", "authorization_code" },
                }));
                // Only access_token is read, and the rest of the answer is dropped.
                return (await ReadJson(response)).GetProperty("access_token").GetString();
            }
        }

        public static async Task<string> GetAthleteName(string accessToken)
        {
            using (HttpClient client = new HttpClient())
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                JsonElement athlete = await ReadJson(await client.GetAsync(Settings.Default.StravaBaseUrl + "/api/v3/athlete"));
                // If either name is a JSON null, GetString returns null, which concatenates as
                // empty text on its side of the space.
                return athlete.GetProperty("firstname").GetString() + " " + athlete.GetProperty("lastname").GetString();
            }
        }

        /// <summary>
        /// The JSON body of a successful answer; a refused one throws HttpRequestException.
        /// </summary>
        internal static async Task<JsonElement> ReadJson(HttpResponseMessage response)
        {
            // Checking the status first keeps an error body from reaching the JSON parser.
            response.EnsureSuccessStatusCode();
            // A body that is not valid JSON throws JsonException.
            return JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;
        }
    }
}
