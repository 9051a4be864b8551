/*
 * Recorder entry that adds a MAC address and a P2pUid to the shared id and name.
 */
using Newtonsoft.Json;

namespace RC.ApiClient.Entities
{
    public class Nvr : P2PDeviceBase
    {
        public string Mac { get; set; }
        public string P2pUid { get; set; }
    }
}
