namespace NorneDex.Desktop.Entities.Enums
{
    /// <summary>
    /// The state of a stream slot. Disconnected is 0, so a new slot starts free.
    /// </summary>
    public enum ConnectionStatus
    {
        Disconnected,
        Connecting,
        Connected
    }
}
