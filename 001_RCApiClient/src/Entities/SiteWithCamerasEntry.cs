/*
 * A site listed for peer-to-peer access: its id and name, whether a PIN is required, its recorders
 * and cameras, and an IsMaster flag.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RC.ApiClient.Entities
{
    public class SiteWithCamerasEntry
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public bool RequirePin { get; set; }
        public IEnumerable<Nvr> Nvrs { get; set; }
        public IEnumerable<SiteP2PCameraEntry> Cameras { get; set; }
        public bool IsMaster { get; set; }
    }
}
