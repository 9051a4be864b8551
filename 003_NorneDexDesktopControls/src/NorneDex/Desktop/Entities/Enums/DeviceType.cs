using System;

namespace NorneDex.Desktop.Entities.Enums
{
    /// <summary>
    /// Device kinds in the sites list, also used as a filter. None is 0, meaning "no filter given".
    /// </summary>
    [Flags]
    public enum DeviceType
    {
        None = 0,
        IPC = 1,
        NVR = 2,
        /// <summary>A camera reached through a recorder channel.</summary>
        NVRIPC = 4,
        All = IPC | NVR | NVRIPC,
        /// <summary>The playback list, where a device is picked to play back: every kind.</summary>
        DoubleClick = All | 8
    }
}
