using System.Text.RegularExpressions;

namespace NorneDex.Desktop.Helpers
{
    public static class CommonValidators
    {
        /// <summary>
        /// True for text of the form name@domain.tld with no spaces.
        /// </summary>
        public static bool IsValidEmail(string email) =>
            email != null && Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s.]+$");
    }
}
