/*
 * Wraps update info. LatestVersion stays true unless a caller sets it.
 */
namespace RC.ApiClient.Entities
{
    public class VersionUpdateResponse
    {
        public VersionUpdateInfo UpdateInfo { get; set; }
        public bool LatestVersion { get; set; } = true;
    }
}
