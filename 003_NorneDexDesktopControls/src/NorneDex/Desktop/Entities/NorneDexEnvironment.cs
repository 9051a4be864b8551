using System;
using System.Collections.Generic;
using NorneDex.Desktop.Entities.Enums;

namespace NorneDex.Desktop.Entities
{
    /// <summary>
    /// A saved layout (a favourite): the grid, which stream sits in which slot, and the site
    /// sessions those streams were opened with.
    /// </summary>
    public class NorneDexEnvironment
    {
        public SplitView SplitView { get; set; }
        public List<Tuple<int, StreamConnectionInfo>> LiveStreams { get; set; }
        public Dictionary<int, SiteSession> SiteSessions { get; set; }
    }
}
