// Stand-in for the Rest.Net library (not served by any registry): a small REST client over
// HttpClient and Newtonsoft.Json with only the members that RCApiClient calls.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rest.Net.Interfaces;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace Rest.Net
{
    public enum AuthenticationMethod
    {
        Bearer
    }

    public class RestRequest : IRestRequest
    {
        public RestRequest(string resource, HttpMethod method)
        {
            Resource = resource;
            Method = method;
        }

        public string Resource { get; }
        public HttpMethod Method { get; }
        public HttpContent Content { get; private set; }
        public AuthenticationHeaderValue Authorization { get; set; }

        public void SetContent(HttpContent content) => Content = content;
    }

    public class RestResponse<T> : IRestResponse<T>
    {
        public T Data { get; set; }
        public HttpStatusCode StatusCode { get; set; }
        public HttpResponseMessage OriginalHttpResponseMessage { get; set; }
    }

    /// <summary>
    /// Sends requests relative to BaseUrl. Replies of any status are returned, never thrown, and
    /// their JSON body is read into Data (from the property named by rootElement when one is given).
    /// </summary>
    public class RestClient
    {
        private static readonly JsonSerializer Serializer = JsonSerializer.Create(new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Utc });
        private readonly HttpClient _httpClient = new HttpClient();

        public RestClient(string baseUrl)
        {
            // An unparsable URL leaves BaseUrl null; the first request then fails.
            Uri.TryCreate(baseUrl, UriKind.Absolute, out var uri);
            BaseUrl = uri;
        }

        public Uri BaseUrl { get; }

        public IAuthentication Authentication { get; set; }

        /// <summary>Adds a header to every request of this client.</summary>
        public void AddHeader(string name, string value) => _httpClient.DefaultRequestHeaders.TryAddWithoutValidation(name, value);

        public Task<IRestResponse<T>> GetAsync<T>(string resource, string rootElement, bool authenticate) =>
            SendAsync<T>(new RestRequest(resource, HttpMethod.Get), rootElement, authenticate);

        public Task<IRestResponse<T>> PostAsync<T>(string resource, object body, bool authenticate) =>
            PostAsync<T>(resource, body, null, authenticate);

        public Task<IRestResponse<T>> PostAsync<T>(string resource, object body, string rootElement, bool authenticate)
        {
            var request = new RestRequest(resource, HttpMethod.Post);
            if (body != null)
                request.SetContent(new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json"));
            return SendAsync<T>(request, rootElement, authenticate);
        }

        /// <summary>
        /// Sends the request as it is and leaves the body unread for the caller (Data stays default).
        /// </summary>
        public async Task<IRestResponse<T>> ExecuteAsync<T>(IRestRequest request, HttpCompletionOption completionOption)
        {
            var message = await SendAsync(request, completionOption);
            return new RestResponse<T> { StatusCode = message.StatusCode, OriginalHttpResponseMessage = message };
        }

        private async Task<IRestResponse<T>> SendAsync<T>(IRestRequest request, string rootElement, bool authenticate)
        {
            if (authenticate && Authentication != null)
                await Authentication.SetRequestAuthentication(request);

            var message = await SendAsync(request, HttpCompletionOption.ResponseContentRead);
            var response = new RestResponse<T> { StatusCode = message.StatusCode, OriginalHttpResponseMessage = message };
            var body = await message.Content.ReadAsStringAsync();
            try
            {
                var token = string.IsNullOrWhiteSpace(body) ? null : JToken.Parse(body);
                if (rootElement != null)
                    token = (token as JObject)?.GetValue(rootElement, StringComparison.OrdinalIgnoreCase);
                if (token != null && token.Type != JTokenType.Null)
                    response.Data = token.ToObject<T>(Serializer);
            }
            catch (JsonException)
            {
                // A body that is not the expected JSON leaves Data at its default.
            }
            return response;
        }

        private Task<HttpResponseMessage> SendAsync(IRestRequest request, HttpCompletionOption completionOption)
        {
            var url = BaseUrl.AbsoluteUri.TrimEnd('/') + "/" + request.Resource.TrimStart('/');
            var message = new HttpRequestMessage(request.Method, url) { Content = request.Content };
            message.Headers.Authorization = request.Authorization;
            return _httpClient.SendAsync(message, completionOption);
        }
    }
}
