using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using GoogleAnalytics;
using NorneDex.Desktop.Entities;
using NorneDex.Desktop.Entities.Enums;
using RC.ApiClient.Entities;

namespace NorneDex.Desktop
{
    /// <summary>
    /// The program's shared state: the settings, the signed-in user with the account's sites and
    /// saved layouts, the selected tab, and the services every screen uses.
    /// </summary>
    public static class Context
    {
        /// <summary>
        /// The folder of the settings, saved layouts, stream cache and logs.
        /// </summary>
        public static readonly string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\RALNOTIX\NorneDexDesktop";

        public static UserSettings UserSettings { get; set; } = new UserSettings();

        public static UserInfo UserInformation { get; set; }

        public static List<SiteWithCamerasEntry> Sites { get; set; } = new List<SiteWithCamerasEntry>();

        public static Dictionary<string, NorneDexEnvironment> Environments { get; set; } = new Dictionary<string, NorneDexEnvironment>();

        public static Tab ActiveTab { get; set; }

        /// <summary>
        /// True when the UI language is written right to left.
        /// </summary>
        public static bool Rtl { get; set; }

        /// <summary>
        /// The cloud API client on the cloud URL of the settings; set when the settings are loaded.
        /// </summary>
        public static RalnotixCloudApi RalnotixApi { get; set; }

        public static Tracker Analytics { get; } = new Tracker();

        public static EnvironmentStore Db { get; } = new EnvironmentStore();

        public static string AppVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString(3);

        /// <summary>
        /// "64-bit" in a 64-bit process, else "32-bit".
        /// </summary>
        public static string Bits => Environment.Is64BitProcess ? "64-bit" : "32-bit";

        public static string AppVersionWithBits => $"{AppVersion} ({Bits})";

        public static string ScreenResolution => $"{Screen.PrimaryScreen.Bounds.Width}x{Screen.PrimaryScreen.Bounds.Height}";

        public static string ColorDepth => $"{Screen.PrimaryScreen.BitsPerPixel}-bits";
    }
}
