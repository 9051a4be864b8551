/*
 * Describes one failed parameter check: the field, the kind of check, a message with its code, and
 * the expected pattern.
 */
using Newtonsoft.Json;

namespace RC.ApiClient.Entities
{
    public class ApiParamterError
    {
        public string Field { get; set; }
        public ValidationType ValidationFailed { get; set; }
        public string ErrorText { get; set; }
        public string ErrorTextCodeID { get; set; }
        public string ExpectedPattern { get; set; }
    }
}
