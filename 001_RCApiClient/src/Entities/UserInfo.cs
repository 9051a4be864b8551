/*
 * Profile of the signed-in user, with nested location, terms-and-conditions and password details.
 * Optional values such as role, company, modification time and time zone are nullable, so fields
 * missing from the JSON stay null instead of becoming zero. Collections missing from the reply
 * also stay null rather than empty, so readers must check for null before enumerating them.
 */
using System;
using System.Collections.Generic;

namespace RC.ApiClient.Entities
{
    public class UserInfo
    {
        public int UserId { get; set; }
        public string Email { get; set; }
        public string Name { get; set; }
        public int? RoleId { get; set; }
        public string RoleName { get; set; }
        /// <summary>
        /// This field is not nullable, so a missing value deserializes to DateTime.MinValue.
        /// </summary>
        public DateTime CreatedAt { get; set; }
        public DateTime? ModifiedAt { get; set; }
        public string ProfilePhotoUri { get; set; }
        public Location Location { get; set; }
        public bool EmailVerified { get; set; }
        public int? CompanyId { get; set; }
        public string CompanyName { get; set; }
        public int? CompanyOwnerUserId { get; set; }
        /// <summary>
        /// Permissions and assigned regions arrive as bare integer ids.
        /// </summary>
        public IEnumerable<int> Permissions { get; set; }
        public bool AboveCompanyAccess { get; set; }
        public bool SendUpdates { get; set; }
        public IEnumerable<int> AssignedRegions { get; set; }
        public DateTime? UnverifiedUserAllowedUntil { get; set; }
        public bool UserVerificationPending { get; set; }
        public IEnumerable<string> TranslationLanguagesIds { get; set; }
        public TermsAndConditions TermsAndConditions { get; set; }
        public PasswordInfo PasswordInfo { get; set; }
    }

    public class PasswordInfo
    {
        /// <summary>
        /// This field is not nullable, so a missing value becomes DateTime.MinValue.
        /// </summary>
        public DateTime PasswordLastChangedAt { get; set; }
    }

    public class TermsAndConditions
    {
        public bool DisplayPopup { get; set; }
        public bool MustAcceptMessage { get; set; }
        public int TcRevision { get; set; }
        public int RcTcRevision { get; set; }
    }

    public class Location
    {
        public int? CountryId { get; set; }
        public string IsoCode { get; set; }
        public string State { get; set; }
        public string Town { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string ZipCode { get; set; }
        public string Gps { get; set; }
        public int? TimeZoneId { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
    }
}
