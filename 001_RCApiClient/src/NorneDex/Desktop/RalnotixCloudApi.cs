using Newtonsoft.Json;
using RC.ApiClient;
using RC.ApiClient.Entities;
using Rest.Net;
using Rest.Net.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace NorneDex.Desktop
{
    /// <summary>
    /// Wraps one RestClient for the cloud API. A successful login installs the authenticator on the
    /// client, so every later call carries a bearer token.
    /// </summary>
    public class RalnotixCloudApi
    {
        /// <summary>
        /// HTTP 422. HttpStatusCode has no named member for it, so the number is cast where it is
        /// compared.
        /// </summary>
        private const int UnprocessableEntity = 422;
        private readonly RestClient _restClient;

        /// <summary>
        /// Camel-case property names, used only when reading the body in
        /// ExecuteWebApiRequestWithDetails.
        /// </summary>
        private static readonly JsonSerializerSettings _jsSettings = new JsonSerializerSettings
        {
            ContractResolver = new Newtonsoft.Json.Serialization.CamelCasePropertyNamesContractResolver()
        };
        public RalnotixCloudApi(string url)
        {
            _restClient = new RestClient(url);
        }

        /// <summary>
        /// Login using refresh token
        /// </summary>
        /// <param name="refreshToken">refresh token</param>
        /// <param name="fingerprint">HW token</param>
        /// <returns>null if failed to login</returns>
        public async Task<AuthResponse> Login(string refreshToken, string fingerprint = "")
        {
            try
            {
                // Empty username and password, so the authenticator takes the refresh-token path.
                // Any exception, including a null BaseUrl, ends up as a null result.
                RalnotixAuthenticator authenticator = new RalnotixAuthenticator(_restClient.BaseUrl.AbsoluteUri, fingerprint, null, null, refreshToken);
                return await Login(authenticator);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Login using username & password
        /// </summary>
        /// <param name="username">The user Email</param>
        /// <param name="password">The user password</param>
        /// <returns>null if failed to login</returns>
        public async Task<AuthResponse> Login(string username, string password, string fingerprint = "")
        {
            try
            {
                // No refresh token is passed, so the authenticator posts the credentials to
                // /auth/login.
                RalnotixAuthenticator authenticator = new RalnotixAuthenticator(_restClient.BaseUrl.AbsoluteUri, fingerprint, username, password);
                return await Login(authenticator);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieve the information of the logged-in user
        /// </summary>
        /// <returns>Null if the request failed</returns> 
        public async Task<UserInfo> GetUserInformation()
        {
            try
            {
                // The third argument asks the client to authenticate the request. If no login
                // succeeded, Authentication is null and the call goes out without a token.
                return (await _restClient.GetAsync<UserInfo>("ic/user/info", "response", true)).Data;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieve the sites for the logged-in user, that contain devices that can be accessed via P2P protocol.
        /// </summary>
        /// <returns></returns>
        public async Task<List<SiteWithCamerasEntry>> GetSitesWithP2P()
        {
            try
            {
                // On failure this returns an empty list, not null, so callers can enumerate the
                // result without a null check.
                return (await _restClient.GetAsync<List<SiteWithCamerasEntry>>("wuws/camera/GetAll", "response", true)).Data;
            }
            catch (Exception)
            {
                return new List<SiteWithCamerasEntry>();
            }
        }

        /// <summary>
        /// Authenticate with a cloud site
        /// </summary>
        /// <param name="siteId"></param>
        /// <param name="pinCode"></param>
        /// <returns></returns>
        public async Task<SiteAuthResponse> LoginToSite(int siteId, string pinCode)
        {
            try
            {
                // The PIN is sent with a fixed language "en" and siteOrigin 1. The SessionId
                // returned is what the P2P session calls expect as siteSessionToken.
                return (await _restClient.PostAsync<SiteAuthResponse>($"wuws/site/{siteId}/Login", new { PinCode = pinCode, languageId = "en", siteOrigin = 1 }, "response", true)).Data;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Get connection to an IPC/DVR P2P session
        /// </summary>
        /// <param name="siteId"></param>
        /// <param name="deviceId"></param>
        /// <param name="siteSessionToken"></param>
        /// <returns></returns>
        public async Task<P2PAuthResponse> GetIpcP2PSession(int siteId, int deviceId, string siteSessionToken)
        {
            try
            {
                // Cameras use the "camera/.../NewP2PSession" route, while recorders use
                // "nvr/.../p2pSession" below. Keep the two apart.
                return (await _restClient.PostAsync<P2PAuthResponse>($"wuws/site/{siteId}/camera/{deviceId}/NewP2PSession", new { siteSessionToken = siteSessionToken }, "response", true)).Data;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Get connection to an NVR P2P session
        /// </summary>
        /// <param name="siteId"></param>
        /// <param name="deviceId"></param>
        /// <param name="siteSessionToken"></param>
        /// <returns></returns>
        public async Task<P2PAuthResponse> GetNvrP2PSession(int siteId, int deviceId, string siteSessionToken)
        {
            try
            {
                return (await _restClient.PostAsync<P2PAuthResponse>($"wuws/site/{siteId}/nvr/{deviceId}/p2pSession", new { siteSessionToken = siteSessionToken }, "response", true)).Data;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Request password reset via email
        /// </summary>
        /// <param name="email">The user email</param>
        /// <param name="langId">The language of the email</param>
        /// <returns></returns>
        public async Task<ResetPasswordResponse> ResetPasswordAsync(string email, string langId)
        {
            try
            {
                // This call throws WebApiException on any non-2xx HTTP status, and the catch below
                // turns that into InternalError. The branches that follow only look at the status
                // carried in the response body.
                var res = await ExecuteWebApiRequestWithDetails<object>(HttpMethod.Put, "ic/user/PasswordReset", new PasswordResetViewModel
                {
                    Email = email,
                    LangId = langId,
                    AppId = "eu-ralnotix"
                });

                if (res.Status == HttpStatusCode.OK)
                    return new ResetPasswordResponse
                    {
                        RecoveryResult = PasswordRecoveryResult.NoError
                    };
                else if (res.Status == (HttpStatusCode)UnprocessableEntity)
                {
                    // "0" is also the default ErrorTextCodeID, so a 422 body with no code maps to
                    // InvalidModelState.
                    if (res.ErrorTextCodeID == "0")
                    {
                        return new ResetPasswordResponse
                        {
                            RecoveryResult = PasswordRecoveryResult.InvalidModelState
                        };
                    }
                    else if (res.ErrorTextCodeID == "36")
                    {
                        return new ResetPasswordResponse
                        {
                            RecoveryResult = PasswordRecoveryResult.InvalidAppId
                        };
                    }
                } 
                // A 422 with any other code, and any other body status, falls through to this
                // generic Error.
                return new ResetPasswordResponse
                {
                    RecoveryResult = PasswordRecoveryResult.Error
                };
            }
            catch
            {
                return new ResetPasswordResponse
                {
                    RecoveryResult = PasswordRecoveryResult.InternalError
                };
            }
        }


        /// <summary>
        /// The authenticator is installed only when the response has no error text, no error code
        /// and a non-blank access token. Otherwise it is cleared, so a failed login never leaves
        /// the previous user's authenticator in place.
        /// </summary>
        private async Task<AuthResponse> Login(RalnotixAuthenticator authenticator)
        {
            var result = await authenticator.Login();
            //if in case login failed _resClient.Authentication => null so all calls will be unauthorzed
            if (string.IsNullOrEmpty(result?.ErrorText) &&
                string.IsNullOrEmpty(result?.ErrorTextCodeId) &&
                result?.Response != null &&
                !string.IsNullOrWhiteSpace(result?.Response?.AccessToken))
                _restClient.Authentication = authenticator;
            else
                _restClient.Authentication = null;

            return result;
        }


        /// <summary>
        /// Make a web API request that can deserialize to a specific error type.
        /// Throws a WebApiException when the HTTP status is not successful or the response cannot be deserialized.
        /// Use ApiErrorDetailedResponse.Status to check the status reported in the response body.
        /// </summary>
        private async Task<ApiErrorDetailedResponse<T>> ExecuteWebApiRequestWithDetails<T>(HttpMethod methodType, string method, object methodParams = null, bool logNotOkResponse = true)
        {
            // Encode body as JSON string
            var body = new StringContent(JsonConvert.SerializeObject(methodParams), Encoding.UTF8, "application/json");

            // Make the client request
            var request = new RestRequest(method, methodType);
            request.SetContent(body);
            // ResponseHeadersRead returns as soon as the headers arrive, so the body is read
            // separately below.
            var response = await _restClient.ExecuteAsync<HttpCompletionOption>(request, HttpCompletionOption.ResponseHeadersRead);

            // Throw on unsuccessful status
            if (response.StatusCode < HttpStatusCode.OK || response.StatusCode > (HttpStatusCode)299)
            {
                string msg = $"WebApi call to {methodType} {method} failed: " +
                    $"StatusCode={response.StatusCode} {response.OriginalHttpResponseMessage.ReasonPhrase}";

                throw new WebApiException(msg)
                {
                    StatusCode = response.StatusCode,
                    Headers = response.OriginalHttpResponseMessage.Headers
                        .Select(x => new KeyValuePair<string, string>(x.Key, x.Value.FirstOrDefault())).ToList(),
                    Content = await response.OriginalHttpResponseMessage.Content.ReadAsStringAsync()
                };
            }

            try
            {
                // A null or empty body deserializes to null, and ret.Status then throws a
                // NullReferenceException. That exception is rethrown here as WebApiException.
                var ret = JsonConvert.DeserializeObject<ApiErrorDetailedResponse<T>>(await response.OriginalHttpResponseMessage.Content.ReadAsStringAsync(), _jsSettings);

                if (ret.Status == (HttpStatusCode)UnprocessableEntity)
                    LogValidationError(method, methodType, ret);

                return ret;
            }
            catch (Exception ex)
            {
                throw new WebApiException("Unable to deserialize WebApi response", ex) { StatusCode = response.StatusCode };
            }
        }

        /// <summary>
        /// Builds a single line listing each validation error's code, field and text. When there
        /// are no errors, only the header text is built.
        /// </summary>
        private void LogValidationError<T>(string method, HttpMethod methodType, ApiErrorDetailedResponse<T> response)
        {
            var sb = new StringBuilder($"Failure on {methodType} '{method}' due to validation errors:");
            if (response.ValidationErrors?.Count > 0)
                foreach (var vErr in response.ValidationErrors)
                    sb.AppendFormat(" {{CodeId='{0}', Field='{1}', Text='{2}'}}",
                        vErr.ErrorTextCodeID,
                        vErr.Field,
                        vErr.ErrorText);
        }

    }
}
