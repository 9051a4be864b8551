/*
 * Event data telling handlers whether site-list or camera settings changed.
 */
using System;

namespace NorneDex.Desktop.Controls.Dialogs
{
    public class SettingsAppliedEventArgs : EventArgs
    {
        public bool SitesListSettingsChanged { get; set; }
        public bool CamerasSettingsChanged { get; set; }
    }
}
