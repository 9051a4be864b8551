using CloudApi;
using NorneDex.Desktop;
using NorneDex.Desktop.Controls.Common;
using NorneDex.Desktop.Controls.Screens;
using NorneDex.Desktop.Entities;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Starts the program as Program.Main does, with the cloud URL of its settings set first.
    /// </summary>
    public static class App
    {
        /// <summary>
        /// Starts from the default settings, keeping the machine's fingerprint and remembered login,
        /// or, with keepSettings, from all the saved ones.
        /// </summary>
        public static MainForm Start(string cloudUrl, Action<UserSettings> editSettings = null, bool keepSettings = false)
        {
            var saved = UserSettings.LoadSettings();
            var settings = keepSettings ? saved : new UserSettings { Fingerprint = saved.Fingerprint, FingerprintHash = saved.FingerprintHash, RememberedUsername = saved.RememberedUsername };
            settings.CloudApiUrl = cloudUrl;
            editSettings?.Invoke(settings);
            UserSettings.SaveSettings(settings).Wait();
            return Ui.Run(() =>
            {
                Program.LoadContext();
                var form = new MainForm();
                form.Show();
                return form;
            });
        }

        public static void TypeAndLogin(MainForm form, string email, string password, bool remember = false)
        {
            var screen = Ui.Run(() => form.Controls.OfType<LoginScreen>().Single());
            Ui.Run(() =>
            {
                Ui.Find<RoundTextbox>(screen, "txtUsername").Text = email;
                Ui.Find<RoundTextbox>(screen, "txtPassword").Text = password;
                Ui.Find<CheckBox>(screen, "cbRemember").Checked = remember;
                Ui.Click(Ui.Find<GradientButton>(screen, "LoginButton"));
            });
        }

        /// <summary>Starts the program and logs in as the data file's first user.</summary>
        public static MainForm LogIn(CloudServer server, Action<UserSettings> editSettings = null, bool keepSettings = false)
        {
            var form = Start(server.BaseUrl, s =>
            {
                s.FingerprintHash = null;
                if (!keepSettings)
                    s.DownloadDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
                editSettings?.Invoke(s);
            }, keepSettings);
            TypeAndLogin(form, "anna@example.com", "Camera#2026");
            Ui.WaitFor(() => form.MissionControlScreen != null);
            return form;
        }

        /// <summary>The shown dialog content of that name, once the dialog has painted it.</summary>
        public static T Dialog<T>(Control form, string name) where T : Control
        {
            Ui.WaitFor(() => form.Controls.Find(name, true).Any(c => c.Visible));
            return Ui.Run(() => (T)form.Controls.Find(name, true).Last(c => c.Visible));
        }

        /// <summary>True once the dialog holding the content was taken off its window.</summary>
        public static bool Closed(Control content) => content.Parent?.Parent?.Parent == null;

        public static void Close(Form form) => Ui.Run(() => form.Dispose());
    }
}
