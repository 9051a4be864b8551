using NorneDex.Desktop;
using NorneDex.Desktop.Entities;
using System;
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

        /// <summary>The shown dialog content of that name, once the dialog has painted it.</summary>
        public static T Dialog<T>(Control form, string name) where T : Control
        {
            Ui.WaitFor(() => form.Controls.Find(name, true).Any(c => c.Visible));
            return Ui.Run(() => (T)form.Controls.Find(name, true).Last(c => c.Visible));
        }

        public static void Close(Form form) => Ui.Run(() => form.Dispose());
    }
}
