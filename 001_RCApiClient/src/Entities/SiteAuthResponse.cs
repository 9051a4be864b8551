/*
 * Site login result: a session id, its expiry time and a CpId value.
 */
using Newtonsoft.Json;
using System;

namespace RC.ApiClient.Entities
{
    public class SiteAuthResponse
    {
        public string SessionId { get; set; }
        public DateTime ExpiresAt { get; set; }
        public string CpId { get; set; }
    }
}
