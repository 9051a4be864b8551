/*
 * Bearer-token authentication hook for the REST client. SetRequestAuthentication logs in lazily
 * when no token is held or the stored expiry has passed, then attaches the token to the request.
 * Login posts the refresh token if one is held, and otherwise posts the username and password. On
 * success it stores the new access token, refresh token and adjusted expiry; on failure it clears
 * all three, so the next login falls back to the credential route.
 */
using Newtonsoft.Json;
using RC.ApiClient.Entities;
using Rest.Net;
using Rest.Net.Http;
using Rest.Net.Interfaces;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace RC.ApiClient
{
    internal class RalnotixAuthenticator : IAuthentication
    {
        private readonly string _issuer;
        private readonly string _username;
        private readonly string _password;

        private string _token;
        private string _refreshToken;
        private string _fingerprint;
        /// <summary>
        /// Starts at MinValue, so the expiry check counts as passed until a login succeeds.
        /// </summary>
        private DateTime _tokenExpiration = DateTime.MinValue;        

        public RalnotixAuthenticator(string issuer, string fingerprint, string username, string password, string refreshToken = null)
        {
            _issuer = issuer;
            _username = username;
            _password = password;
            _refreshToken = refreshToken;
            _fingerprint = fingerprint;
        }

        public async Task SetRequestAuthentication(IRestRequest request)
        {
            if (_token == null || DateTime.UtcNow > _tokenExpiration)
                await Login();

            request.SetAuthentication(AuthenticationMethod.Bearer, _token);
        }

        public async Task<AuthResponse> Login()
        {
            // Each login builds a fresh client that carries the device headers set below.
            var client = new RestClient(_issuer);

            // IntPtr.Size is 8 in a 64-bit process, so such a process reports "Windows 64-bit".
            var bitness = "32-bit";
            if (IntPtr.Size == 8)
                bitness = "64-bit";

            client.AddHeader("X-RC-DevFingerprint", _fingerprint);
            client.AddHeader("X-RC-DevName", Environment.MachineName);
            client.AddHeader("X-RC-DevPlatform", $"Windows {bitness}");
            client.AddHeader("X-RC-DevApp", "NorneDex Desktop");

            IRestResponse<AuthResponse> response = null;
            //If a refresh token exists, we should use it instead of asking the user to login
            if (!string.IsNullOrEmpty(_refreshToken))
            {
                // Sent unauthenticated. The refresh token goes in the query string URL-encoded.
                response = await client.PostAsync<AuthResponse>("/auth/tokenrefresh?refreshToken=" + Uri.EscapeDataString(_refreshToken), null, false);
            }
            else
                response = await client.PostAsync<AuthResponse>("/auth/login", new // If we have no refresh token, login with the user credentials
                {
                    username = _username,
                    password = _password
                },
                false);

            //Handle response
            if (response?.Data?.Response != null && !string.IsNullOrEmpty(response.Data.Response.AccessToken))
            {
                _token = response.Data.Response.AccessToken;
                // Replaced by the reply's refresh token. If the reply has none it becomes null,
                // and the next login uses credentials.
                _refreshToken = response.Data.Response.RefreshToken;
                // SetRequestAuthentication compares this against UtcNow. For example, an expiry of
                // 12:00 triggers a renewal once 11:59 has passed.
                _tokenExpiration = response.Data.Response.ExpiresAt.AddMinutes(-1); //Add safety 1 minute
            }
            else
            {
                // With the token null, the next request logs in again, through credentials because
                // the refresh token is also cleared.
                _token = null;
                _refreshToken = null;
                _tokenExpiration = DateTime.MinValue;
            }

            // Returns the reply body on success and failure alike, so callers can read its error
            // text and attempt counters.
            return response.Data;
        }
    }
}
