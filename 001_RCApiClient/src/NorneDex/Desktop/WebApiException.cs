/*
 * Exception that carries an HTTP failure's status code, response headers and body; no constructor
 * takes them, so callers set these properties after construction.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace NorneDex.Desktop
{
    public class WebApiException : Exception
    {
        public WebApiException() { }

        public WebApiException(string message) : base(message) { }

        public WebApiException(string message, Exception innerException)
            : base(message, innerException) { }

        public HttpStatusCode StatusCode { get; set; }

        public IList<KeyValuePair<string, string>> Headers { get; set; }

        public string Content { get; set; }

        /// <summary>
        /// Prints only the status code, leaving out the message, headers, content and inner
        /// exception.
        /// </summary>
        public override string ToString() => $"WUWSApiException: StatusCode={StatusCode}";
    }
}
