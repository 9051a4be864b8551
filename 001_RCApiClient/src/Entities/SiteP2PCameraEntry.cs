/*
 * Camera entry that can be linked to a recorder and channel, with an OnlyViaNvr flag.
 */
using Newtonsoft.Json;

namespace RC.ApiClient.Entities
{
    public class SiteP2PCameraEntry : P2PDeviceBase
    {
        public int? NvrId { get; set; }
        public short? NvrChannelNo { get; set; }
        public bool OnlyViaNvr { get; set; }
    }
}
