namespace NorneDex.Desktop.Entities.Enums
{
    /// <summary>
    /// The title-bar tabs; also the initial screen of the settings.
    /// </summary>
    public enum Tab
    {
        LiveView,
        Playback
    }
}
