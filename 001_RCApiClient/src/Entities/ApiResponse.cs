/*
 * Generic envelope holding an HTTP status, an optional sub-status and the payload. A null
 * sub-status is left out of the serialized JSON.
 */
using Newtonsoft.Json;
using System.Net;

namespace RC.ApiClient.Entities
{
    public class ApiResponse<T>
    {
        public HttpStatusCode Status { get; set; }
        [JsonProperty("subStatusCode", NullValueHandling = NullValueHandling.Ignore)]
        public int? SubStatusCode { get; set; }

        public T Response { get; set; }
    }
}
