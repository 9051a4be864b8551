/*
 * Password reset request that adds an email, marked required and email-formatted, with at most 80
 * characters.
 */
using System.ComponentModel.DataAnnotations;

namespace RC.ApiClient.Entities
{
    public class PasswordResetViewModel : OverEmailContinuationBase
    {
        [Required, EmailAddress, MaxLength(80)]
        public string Email { get; set; }
    }
}
