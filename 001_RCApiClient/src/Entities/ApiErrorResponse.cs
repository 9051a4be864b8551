/*
 * Base for failure responses. Without arguments the status defaults to InternalServerError;
 * otherwise the caller gives the status, and the sub-status stays null if omitted.
 */
using Newtonsoft.Json;
using System.Net;

namespace RC.ApiClient.Entities
{
    public class ApiErrorResponse<T> : ApiResponse<T>
    {
        public ApiErrorResponse()
        {
            Status = HttpStatusCode.InternalServerError;
        }

        public ApiErrorResponse(HttpStatusCode errorStatus, int? subStatusCode = null)
        {
            this.Status = errorStatus;
            this.SubStatusCode = subStatusCode;
        }
    }
}
