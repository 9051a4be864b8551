using System;

namespace NorneDex.Desktop.Entities
{
    /// <summary>
    /// A site login made with its PIN. SessionId is the site session token of the P2P session
    /// calls; the PIN is kept encrypted with the fingerprint.
    /// </summary>
    public class SiteSession
    {
        public int SiteId { get; set; }
        public string SessionId { get; set; }
        /// <summary>UTC.</summary>
        public DateTime SessionExpiration { get; set; }
        public string PIN { get; set; }
    }
}
