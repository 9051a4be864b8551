using System;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using NorneDex.Desktop.Entities.Enums;

namespace NorneDex.Desktop.Entities
{
    /// <summary>
    /// The user's settings, kept as JSON in the application data folder. The defaults are values
    /// the Settings dialog's lists accept.
    /// </summary>
    public class UserSettings
    {
        private static readonly object FileLock = new object();

        /// <summary>
        /// Identifies this machine: the analytics client id, the device fingerprint sent at login
        /// and the key of the remembered refresh token and site PINs.
        /// </summary>
        public string Fingerprint { get; set; }
        /// <summary>The remembered refresh token, encrypted with the fingerprint.</summary>
        public string FingerprintHash { get; set; }
        public string RememberedUsername { get; set; }
        public string LanguageCode { get; set; } = "en-US";
        public string DownloadDirectory { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public bool AllowMultipleInstances { get; set; }
        public bool HideEmptySites { get; set; }
        public bool ShowIpcInSitesList { get; set; }
        /// <summary>0 is Sunday, 1 is Monday.</summary>
        public int FirstDayOfWeek { get; set; }
        public Tab InitialScreen { get; set; } = Tab.LiveView;
        public SplitView SplitViewSelection { get; set; } = SplitView.TwoByTwo;
        public bool EnableStreamCaching { get; set; } = true;
        public bool AutoChangeSplitView { get; set; } = true;
        public bool AskToRestoreLiveViewStreams { get; set; } = true;
        public bool AskToCancelRecordDownload { get; set; } = true;
        public bool ShowSiteNameInCameraWindow { get; set; }
        /// <summary>True sorts the sites by creation (Id), false by name.</summary>
        public bool SitesListSortModeId { get; set; } = true;
        public bool SitesListSortOrderAsc { get; set; } = true;
        /// <summary>Milliseconds between the timeline's scroll steps while an arrow is held.</summary>
        public int TimelineScrollDelay { get; set; } = 30;
        public string CloudApiUrl { get; set; } = "http://127.0.0.1:5080/";
        public string AusServerUrl { get; set; } = "http://127.0.0.1:5080/";
        public string LogsUploadUrl { get; set; } = "http://127.0.0.1:5080/logs/";

        public static string SettingsFile => Path.Combine(Context.AppDataFolder, "settings.json");

        /// <summary>
        /// The saved settings, or the defaults when none are saved yet.
        /// </summary>
        public static UserSettings LoadSettings()
        {
            lock (FileLock)
                return File.Exists(SettingsFile) ? JsonConvert.DeserializeObject<UserSettings>(File.ReadAllText(SettingsFile)) : new UserSettings();
        }

        public static Task SaveSettings(UserSettings settings) => Task.Run(() =>
        {
            lock (FileLock)
            {
                Directory.CreateDirectory(Context.AppDataFolder);
                File.WriteAllText(SettingsFile, JsonConvert.SerializeObject(settings, Formatting.Indented));
            }
        });
    }
}
