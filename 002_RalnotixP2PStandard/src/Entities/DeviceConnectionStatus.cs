/*
 * Device connection state, where Disconnected is zero, so a new value starts disconnected.
 */
namespace Ralnotix.P2P.Standard.Entities
{
    public enum DeviceConnectionStatus
    {
        Disconnected,
        Connected,
    }
}
