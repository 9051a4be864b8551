/*
 * Success response whose status is always OK. A payload can be passed to the constructor or to
 * FromResult, which simply calls that constructor.
 */
using Newtonsoft.Json;
using System.Net;

namespace RC.ApiClient.Entities
{
    public class ApiOkResponse<T> : ApiResponse<T>
    {
        public ApiOkResponse() : base()
        {
            Status = HttpStatusCode.OK;
        }

        public ApiOkResponse(T t) : base()
        {
            Status = HttpStatusCode.OK;
            Response = t;
        }

        public static ApiOkResponse<T> FromResult(T t)
        {
            return new ApiOkResponse<T>(t);
        }
    }
}
