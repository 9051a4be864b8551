/*
 * Outcome of a password reset, given as one of five explicitly numbered results inside a response
 * object.
 */
namespace RC.ApiClient.Entities
{
    public enum PasswordRecoveryResult
    {
        NoError = 0,
        InternalError = 1,
        Error = 2,
        InvalidModelState = 3,
        InvalidAppId = 4
    }

    public class ResetPasswordResponse
    {
        public PasswordRecoveryResult RecoveryResult { get; set; }
    }
}
