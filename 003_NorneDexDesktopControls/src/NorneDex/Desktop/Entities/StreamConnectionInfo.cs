using NorneDex.Desktop.Entities.Enums;
using Ralnotix.P2P.Standard.Entities;

namespace NorneDex.Desktop.Entities
{
    /// <summary>
    /// What a stream slot needs to connect to a device channel over P2P. Saved layouts store it as
    /// JSON.
    /// </summary>
    public class StreamConnectionInfo
    {
        public int SiteId { get; set; }
        public string DeviceName { get; set; }
        public DeviceType DeviceType { get; set; }
        public string Uid { get; set; }
        public string Token { get; set; }
        public int AuthType { get; set; }
        public int ChannelId { get; set; }
        public RealPlayType RealPlayType { get; set; }
    }
}
