namespace NorneDex.Desktop.Entities.Enums
{
    /// <summary>
    /// NormalOrder shows device icons; Checkboxes, on the Playback tab, shows a checkbox per device.
    /// </summary>
    public enum ListMode
    {
        NormalOrder,
        Checkboxes
    }
}
