/*
 * Runs the SportTracks OAuth 2 sign-in. The authorization address sends the user to sign in, and
 * the code that comes back is traded for a refresh token. That refresh token is then traded for an
 * access token, which reads the user's name. Both trades go through RequestToken, which posts the
 * client id and secret from Settings.Default together with Strava.RedirectUrl. Answers are checked
 * and parsed by Strava.ReadJson, so a refused request throws HttpRequestException.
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
    /// Links a rider profile to a SportTracks account: the sign-in page, the code for a refresh
    /// token, a refresh token for an access token, and the athlete's name. The address, client id
    /// and secret are settings.
    /// </summary>
    public static class SportTracks
    {
        public sealed class Token
        {
            public string AccessToken { get; set; }

            public string RefreshToken { get; set; }
        }

        public static string GetAuthorizationUrl()
        {
            return Settings.Default.SportTracksBaseUrl + "/oauth2/authorize?client_id=" + Uri.EscapeDataString(Settings.Default.SportTracksClientId)
                + "&response_type=code&redirect_uri=" + Uri.EscapeDataString(Strava.RedirectUrl) + "&state=";
        }

        public static async Task<string> GetRefreshToken(string code)
        {
            // The access token from this exchange is dropped, so callers get one from
            // RefreshAccessToken.
            return (await RequestToken("authorization_code", "code", code)).RefreshToken;
        }

        public static Task<Token> RefreshAccessToken(string refreshToken)
        {
            // grantName is the form field that carries the grant, which lets one helper serve both
            // grant types.
            return RequestToken("refresh_token", "refresh_token", refreshToken);
        }

        public static async Task<string> GetAthleteName(string accessToken)
        {
            using (HttpClient client = new HttpClient())
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                JsonElement user = await Strava.ReadJson(await client.GetAsync(Settings.Default.SportTracksBaseUrl + "/api/v2/user"));
                // A missing name property makes GetProperty throw KeyNotFoundException.
                return user.GetProperty("name").GetString();
            }
        }

        private static async Task<Token> RequestToken(string grantType, string grantName, string grant)
        {
            using (HttpClient client = new HttpClient())
            {
                HttpResponseMessage response = await client.PostAsync(Settings.Default.SportTracksBaseUrl + "/oauth2/token", new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    { "client_id", Settings.Default.SportTracksClientId },
                    { "client_secret", Settings.Default.SportTracksClientSecret },
                    { "grant_type", grantType },
                    { grantName, grant },
                    { "redirect_uri", Strava.RedirectUrl },
                }));
                JsonElement token = await Strava.ReadJson(response);
                // Both fields are required: an answer missing either one makes GetProperty throw
                // KeyNotFoundException, even on a refresh.
                return new Token { AccessToken = token.GetProperty("access_token").GetString(), RefreshToken = token.GetProperty("refresh_token").GetString() };
            }
        }
    }
}
