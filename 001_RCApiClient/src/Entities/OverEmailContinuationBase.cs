/*
 * Fields shared by email-driven requests: an application id, and a language id limited to 16
 * characters by a validation attribute.
 */
using System.ComponentModel.DataAnnotations;

namespace RC.ApiClient.Entities
{
    public class OverEmailContinuationBase
    {
        public string AppId { get; set; }
        [MaxLength(16)]
        public string LangId { get; set; }
    }
}
