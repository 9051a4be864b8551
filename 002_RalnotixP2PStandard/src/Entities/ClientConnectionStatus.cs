/*
 * Client connection state, where Diconnected is zero and therefore the default value.
 */
namespace Ralnotix.P2P.Standard.Entities
{
    public enum ClientConnectionStatus
    {
        Diconnected,
        Connected,
    }
}
