using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using NorneDex.Desktop.Controls.Custom;
using NorneDex.Desktop.Entities;

namespace NorneDex.Desktop.Controls.Screens
{
    public class MissionControlScreen : UserControl
    {
        public StreamingSplitView StreamingSplitView { get; } = new StreamingSplitView();
        public Dictionary<int, SiteSession> SiteSessions { get; } = new Dictionary<int, SiteSession>();
        public Timeline TimeLine { get; } = new Timeline();
        public Task StopAllStreamsAndDisconnectAllClients() => Task.CompletedTask;
        public void PopulateSitesTree() { }
        public void AdjustSplitViewDialogButton() { }
        public void StopPlayingRecording() { }
    }
}
