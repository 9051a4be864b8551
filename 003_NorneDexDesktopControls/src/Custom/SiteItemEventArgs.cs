/*
 * Event data naming a site and one device on it, with an optional NvrId and ChannelId, the
 * device's type and name, and two flags, Cancel and CanConnectDirectly, that a handler can set or
 * read.
 */
using System;
using NorneDex.Desktop.Entities.Enums;

namespace NorneDex.Desktop.Controls.Custom
{
    public class SiteItemEventArgs : EventArgs
    {
        public int SiteId { get; set; }
        public int DeviceId { get; set; }
        public int? NvrId { get; set; }
        public int? ChannelId { get; set; }
        public DeviceType DeviceType { get; set; }
        public string DeviceName { get; set; }
        public bool Cancel { get; set; }
        public bool CanConnectDirectly { get; set; }
    }
}
