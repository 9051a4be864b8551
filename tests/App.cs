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
        public static MainForm Start(string cloudUrl, Action<UserSettings> editSettings = null)
        {
            var settings = UserSettings.LoadSettings();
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
        public static MainForm LogIn(CloudServer server, Action<UserSettings> editSettings = null)
        {
            var form = Start(server.BaseUrl, s =>
            {
                s.FingerprintHash = null;
                s.DownloadDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
                editSettings?.Invoke(s);
            });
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

        public static void Close(Form form) => Ui.Run(() => form.Dispose());
    }
}
