using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using NorneDex.Desktop.Controls.Custom;
using NorneDex.Desktop.Controls.Screens;
using NorneDex.Desktop.Entities;
using RC.ApiClient.Entities;

namespace NorneDex.Desktop
{
    /// <summary>
    /// The borderless main window: the title bar on top and the current screen, login or mission
    /// control, below it.
    /// </summary>
    public class MainForm : Form
    {
        public enum State
        {
            Login,
            MissionControl
        }

        private TitleBar _titleBar;
        private Control _screen;
        private State _state;

        public MainForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(1280, 800);
            BackColor = Color.FromArgb(29, 33, 41);
            Text = "NorneDex Desktop";
            ChangeState(State.Login);
        }

        public MissionControlScreen MissionControlScreen => _screen as MissionControlScreen;

        /// <summary>
        /// Shows a new screen for the state: the login screen, with the title bar's app buttons
        /// hidden and the signed-in user forgotten, or the mission control screen with them shown.
        /// </summary>
        public void ChangeState(State state)
        {
            _state = state;
            var previous = _screen;
            if (_titleBar == null)
            {
                _titleBar = new TitleBar { Dock = DockStyle.Top };
                Controls.Add(_titleBar);
            }

            if (state == State.Login)
            {
                Context.UserInformation = null;
                Context.Sites = new List<SiteWithCamerasEntry>();
                Context.Environments = new Dictionary<string, NorneDexEnvironment>();
                _titleBar.HideAppButtons();
                _screen = new LoginScreen();
            }
            else
            {
                var missionControlScreen = new MissionControlScreen(_titleBar);
                _screen = missionControlScreen;
                _titleBar.ShowAppButtons(missionControlScreen);
            }

            _screen.Dock = DockStyle.Fill;
            Controls.Add(_screen);
            // The filling screen must be first in z-order so the docked title bar keeps its place.
            _screen.BringToFront();
            // Only removed: the caller is often the previous screen itself, still running.
            if (previous != null)
                Controls.Remove(previous);
            (previous as MissionControlScreen)?.StopAllStreamsAndDisconnectAllClients();
        }

        /// <summary>
        /// Saves the language, switches the UI culture and layout direction, and rebuilds the title
        /// bar and the current screen in it.
        /// </summary>
        public void ChangeUiLanguage(string languageCode)
        {
            Context.UserSettings.LanguageCode = languageCode;
            UserSettings.SaveSettings(Context.UserSettings);
            Program.ApplyLanguage(languageCode);
            Controls.Remove(_titleBar);
            _titleBar.Dispose();
            _titleBar = null;
            ChangeState(_state);
        }

        /// <summary>
        /// Takes the focus off the text boxes, so they show their hints again.
        /// </summary>
        public void BlurFocus() => ActiveControl = null;

        /// <summary>
        /// Applies the Settings dialog's changes: a new language, else the sites tree and the stream
        /// titles of the mission control screen.
        /// </summary>
        public void SettingsChanged(bool? sitesListSettingsChanged, bool? camerasSettingsChanged)
        {
            if (Context.UserSettings.LanguageCode != CultureInfo.CurrentUICulture.Name)
            {
                ChangeUiLanguage(Context.UserSettings.LanguageCode);
                return;
            }
            if (sitesListSettingsChanged == true)
                MissionControlScreen?.PopulateSitesTree();
            if (camerasSettingsChanged == true)
                MissionControlScreen?.StreamingSplitView.UpdateStreamsTitles();
        }
    }
}
