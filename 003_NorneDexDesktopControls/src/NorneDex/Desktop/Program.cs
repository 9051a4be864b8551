using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NLog;
using NorneDex.Desktop.Entities;

namespace NorneDex.Desktop
{
    internal static class Program
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Held open while the program runs; its lock tells a second start that one is running.
        /// </summary>
        private static FileStream _instanceLock;

        [STAThread]
        private static void Main()
        {
            LoadContext();
            if (!Context.UserSettings.AllowMultipleInstances && !TakeInstanceLock())
                return;

            // An error in a UI event handler is logged rather than stopping the program.
            Application.ThreadException += (sender, e) => Logger.Error(e.Exception, "Unhandled exception on the UI thread");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Loads the user settings into the context, with a fingerprint made once for this machine,
        /// opens the cloud API on their URL and applies their language.
        /// </summary>
        internal static void LoadContext()
        {
            var settings = UserSettings.LoadSettings();
            if (string.IsNullOrEmpty(settings.Fingerprint))
            {
                settings.Fingerprint = Guid.NewGuid().ToString("N");
                UserSettings.SaveSettings(settings).Wait();
            }

            Context.UserSettings = settings;
            Context.RalnotixApi = new RalnotixCloudApi(settings.CloudApiUrl);
            ApplyLanguage(settings.LanguageCode);
        }

        /// <summary>
        /// Makes the language the UI culture of every thread and sets the layout direction.
        /// </summary>
        internal static void ApplyLanguage(string languageCode)
        {
            var culture = new CultureInfo(languageCode);
            Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            Context.Rtl = culture.TextInfo.IsRightToLeft;
        }

        /// <summary>
        /// False when another instance holds the lock.
        /// </summary>
        private static bool TakeInstanceLock()
        {
            try
            {
                _instanceLock = new FileStream(Path.Combine(Context.AppDataFolder, "instance.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                _instanceLock.Lock(0, 1);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
