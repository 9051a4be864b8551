// Stand-in for the Rest.Net library: the interfaces RCApiClient implements and reads.
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Rest.Net.Interfaces
{
    /// <summary>Adds credentials to a request before the client sends it.</summary>
    public interface IAuthentication
    {
        Task SetRequestAuthentication(IRestRequest request);
    }

    public interface IRestRequest
    {
        string Resource { get; }
        HttpMethod Method { get; }
        HttpContent Content { get; }
        AuthenticationHeaderValue Authorization { get; set; }
    }

    public interface IRestResponse<T>
    {
        T Data { get; }
        HttpStatusCode StatusCode { get; }
        HttpResponseMessage OriginalHttpResponseMessage { get; }
    }
}

namespace Rest.Net.Http
{
    using Rest.Net.Interfaces;

    public static class RestRequestExtensions
    {
        /// <summary>Sets the Authorization header; a null value sends the scheme alone.</summary>
        public static void SetAuthentication(this IRestRequest request, AuthenticationMethod method, string value) =>
            request.Authorization = new AuthenticationHeaderValue(method.ToString(), value);
    }
}
