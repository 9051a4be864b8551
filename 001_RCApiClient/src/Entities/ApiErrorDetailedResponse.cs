using Newtonsoft.Json;
using System.Collections.Generic;

namespace RC.ApiClient.Entities
{
    /// <summary>
    /// Adds the server's validation errors and login-attempt counters to the error response.
    /// </summary>
    public class ApiErrorDetailedResponse<T> : ApiErrorDescriptiveResponse<T>
    {
        public List<ApiParamterError> ValidationErrors { get; set; }

        /// <summary>
        /// Specific custom error information for Login failure, later this can/should be changed to speciffic error field
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? CurrentLoginAttempt { get; set; }

        /// <summary>
        /// Specific custom error information for Login failure, later this can/should be changed to speciffic error field
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? MaxLoginAttempts { get; set; }
    }
}
