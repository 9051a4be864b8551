/*
 * Shape of a login reply. The outer object carries error details and login-attempt counters as
 * plain values. The nested object holds the access token, its expiry and the refresh token that
 * the authenticator stores.
 */
using Newtonsoft.Json;
using System;

namespace RC.ApiClient.Entities
{
    public class AuthResponse
    {
        public string ValidationErrors { get; set; }

        public int CurrentLoginAttempt { get; set; }
        public int MaxLoginAttempts { get; set; }
        public string ErrorText { get; set; }
        public string ErrorTextCodeId { get; set; }
        /// <summary>
        /// A plain int here, unlike the HttpStatusCode used by the generic envelope.
        /// </summary>
        public int Status { get; set; }

        public OAuthResponse Response { get; set; }
    }

    public class OAuthResponse
    {
        public string AccessToken { get; set; }
        public DateTime ExpiresAt { get; set; }
        public string TokenType { get; set; }
        public string RefreshToken { get; set; }
    }
}
