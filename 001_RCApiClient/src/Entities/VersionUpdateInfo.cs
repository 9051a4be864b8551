/*
 * Describes an available release, with notes, a critical flag and a download link. VersionsHistory
 * holds entries of the same type, so the structure can nest.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RC.ApiClient.Entities
{
    public class VersionUpdateInfo
    {
        public string VersionName { get; set; }
        public string ReleaseNotes { get; set; }
        public bool IsCritical { get; set; }
        public string ProductName { get; set; }
        public string DeviceType { get; set; }
        public string DownloadURL { get; set; }
        public string GroupID { get; set; }
        public List<VersionUpdateInfo> VersionsHistory { get; set; }
    }
}
