/*
 * Error response that adds a readable message and a message code to the status-carrying base.
 * Every constructor sets the code to "0" when none is given, so "0" means no specific code rather
 * than null.
 */
using Newtonsoft.Json;
using System.Net;

namespace RC.ApiClient.Entities
{
    public class ApiErrorDescriptiveResponse<T> : ApiErrorResponse<T>
    {      
        public string ErrorText { get; set; }

        public string ErrorTextCodeID { get; set; }

        public ApiErrorDescriptiveResponse() : base()
        {
            ErrorTextCodeID = "0";
        }

        public ApiErrorDescriptiveResponse(HttpStatusCode errorStatus, string errorText = null, string errorTextCodeID = null) : base(errorStatus)
        {
            ErrorText = errorText;
            ErrorTextCodeID = errorTextCodeID ?? "0";
        }

        /// <summary>
        /// Uses the base default status of InternalServerError.
        /// </summary>
        public ApiErrorDescriptiveResponse(string errorText, string errorTextCodeID = null) : base()
        {
            ErrorText = errorText;
            ErrorTextCodeID = errorTextCodeID ?? "0";
        }
    }
}
