/*
 * Peer-to-peer session grant: a uid, a token, a timeout and an optional channel. AuthType is 19
 * unless the reply sets it.
 */
using Newtonsoft.Json;

namespace RC.ApiClient.Entities
{
    public class P2PAuthResponse
    {
        public string P2pUid { get; set; }
        public string AuthenticationToken { get; set; }
        public int P2pSessionTimeOut { get; set; }
        public int AuthType { get; set; } = 19;
        public int? ChannelNo { get; set; }
    }
}
