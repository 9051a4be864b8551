/*
 * Exercises the title bar of the logged-in main window: the settings dialog, the update check,
 * About, the profile photo, logout, and moving or maximizing the window. Each test starts its own
 * `TestServer`, logs in through `App` and checks both the controls and what was persisted, such as
 * the settings file, the cache folder, uploaded logs and downloaded installers. The private
 * helpers find a title-bar control, open Settings, press its save button, and read or close the
 * `Error` message dialog. Tree and grid checks come from `MissionControlTests`.
 */
using NorneDex.Desktop;
using NorneDex.Desktop.Controls.Common;
using NorneDex.Desktop.Controls.Custom;
using NorneDex.Desktop.Controls.Dialogs;
using NorneDex.Desktop.Controls.Screens;
using NorneDex.Desktop.Entities;
using NorneDex.Desktop.Entities.Enums;
using NorneDex.Desktop.Helpers;
using NorneDex.Desktop.Properties;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Tests.MissionControlTests;

namespace Tests
{
    public class TitleBarTests
    {
        /// <summary>
        /// Searches the whole form by control name, so it finds any control, not just title-bar
        /// items.
        /// </summary>
        private static T TitleBarItem<T>(MainForm form, string name) where T : Control => Ui.Run(() => Ui.Find<T>(form, name));

        private static Settings OpenSettings(MainForm form)
        {
            Ui.Run(() => Ui.Click(TitleBarItem<PictureBox>(form, "settingsImage")));
            return App.Dialog<Settings>(form, "Settings");
        }

        private static void Apply(Settings settings) => Ui.Run(() => Ui.Click(Ui.Find<GradientButton>(settings, "btnSaveSettings")));

        private static string Message(MainForm form)
        {
            var message = App.Dialog<Error>(form, "Error");
            return Ui.Run(() => Ui.Find<Label>(message, "lblErrorMessage").Text);
        }

        /// <summary>
        /// Waits until the dialog has closed, so the next step begins with no message dialog open.
        /// </summary>
        private static void CloseMessage(MainForm form)
        {
            var message = App.Dialog<Error>(form, "Error");
            Ui.Run(() => Ui.Click(Ui.Find<GradientButton>(message, "btnOK")));
            Ui.WaitFor(() => App.Closed(message));
        }

        /// <summary>Reads a file that may still be open for writing.</summary>
        private static string ReadShared(string file)
        {
            try
            {
                using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    return reader.ReadToEnd();
            }
            catch (IOException)
            {
                return "";
            }
        }

        [Fact]
        public void SettingsShowTheSavedValuesAndApplyRebuildsTheTreeTheTitlesAndTheLanguage()
        {
            using (var server = TestServer.Start())
            {
                var form = App.LogIn(server);
                OpenStreams(form, "Entrance");
                var settings = OpenSettings(form);
                // The dialog opens showing the current `Context` values; the control name
                // `txtDicrectory` is used as the form declares it.
                Assert.Equal(Context.UserSettings.DownloadDirectory, Ui.Run(() => Ui.Find<RoundTextbox>(settings, "txtDicrectory").Text));
                Assert.Equal("en-US", Ui.Run(() => Ui.Find<ComboBox>(settings, "cmbLanguage").SelectedValue));
                Assert.False(Ui.Run(() => Ui.Find<CheckBox>(settings, "cbHideEmptySites").Checked));

                Ui.Run(() =>
                {
                    Ui.Find<CheckBox>(settings, "cbHideEmptySites").Checked = true;
                    Ui.Find<CheckBox>(settings, "cbShowIpc").Checked = true;
                    Ui.Find<CheckBox>(settings, "cbShowSiteNameInCameraWindow").Checked = true;
                });
                Apply(settings);
                // Applying rebuilds the tree, and hiding empty sites removes the site with no
                // devices.
                Ui.WaitFor(() => !Roots(form).Contains("Empty Kiosk"));
                Assert.True(UserSettings.LoadSettings().HideEmptySites);
                // With IPC shown, the camera also appears directly under its site.
                Assert.Contains("Entrance", Ui.Run(() => Node(form, "Head Office").Nodes.Cast<TreeNode>().Select(n => n.Text).ToList()));
                // Slot 0 holds the stream opened above; its window now shows a label with the site
                // name.
                Ui.WaitFor(() => Ui.Descendants(Slot(form, 0)).OfType<Label>().Any(l => l.Text == "Head Office"));

                var before = Ui.Run(() => form.MissionControlScreen);
                settings = OpenSettings(form);
                Ui.Run(() => Ui.Find<ComboBox>(settings, "cmbLanguage").SelectedValue = "he-IL");
                Apply(settings);
                // A language change replaces the mission control screen with a new instance, so
                // the wait compares references with the one saved before.
                Ui.WaitFor(() => form.MissionControlScreen != before);
                Assert.True(Context.Rtl);
                App.Close(form);
            }
        }

        [Fact]
        public void AMissingFolderIsRefusedAndTheStartOptionsAreUsedAtTheNextLogin()
        {
            using (var server = TestServer.Start())
            {
                var form = App.LogIn(server);
                var settings = OpenSettings(form);
                var folder = Ui.Run(() => Ui.Find<RoundTextbox>(settings, "txtDicrectory"));
                var saved = Ui.Run(() => folder.Text);
                // A folder that does not exist is refused: the message names the path, and after
                // it closes the box shows the saved folder again.
                Ui.Run(() => folder.Text = "/no/such/folder");
                Apply(settings);
                Assert.Equal(Strings.Controls_Dialogs_Settings_DirectoryDoesNotExist.Replace("[DirectoryName]", "/no/such/folder"), Message(form));
                CloseMessage(form);
                Ui.WaitFor(() => folder.Text == saved);

                Ui.Run(() => Ui.Click(Ui.Find<GradientButton>(settings, "btnInitialGrid")));
                var grid = App.Dialog<SplitViewSelection>(form, "SplitViewSelection");
                Ui.Run(() =>
                {
                    // Picking 9 in the grid dialog shows "9" in the settings label; at the next
                    // login it shows up as the `ThreeByThree` view.
                    Ui.Click(Ui.Find<GradientButton>(grid, "btnSplitTo9"));
                    Ui.Click(Ui.Find<GradientButton>(grid, "btnSaveSettings"));
                });
                Ui.WaitFor(() => Ui.Find<Label>(settings, "lblGridView").Text == "9");
                Ui.Run(() =>
                {
                    Ui.Find<ComboBox>(settings, "cmbInitialScreen").SelectedValue = Tab.Playback;
                    // The value 1 equals `DayOfWeek.Monday`, which the date selector shows after
                    // the next login.
                    Ui.Find<ComboBox>(settings, "cmbFirstDayOfWeek").SelectedValue = 1;
                });
                Apply(settings);
                // The test waits until the file holds the change before closing, because the next
                // login reads that file.
                Ui.WaitFor(() => UserSettings.LoadSettings().InitialScreen == Tab.Playback);
                App.Close(form);

                // `keepSettings: true` keeps the saved file, so the start options apply at this
                // login.
                form = App.LogIn(server, keepSettings: true);
                Assert.Equal(Tab.Playback, Context.ActiveTab);
                Assert.Equal(SplitView.ThreeByThree, Ui.Run(() => Grid(form).CurrentView));
                Assert.Equal(DayOfWeek.Monday, Ui.Run(() => Ui.Find<DateSelector>(form.MissionControlScreen, "DateSelector").FirstDayOfWeek));
                App.Close(form);
            }
        }

        [Fact]
        public void TheCacheAndLogsAreMeasuredClearedAndTheLogsSent()
        {
            using (var server = TestServer.Start())
            {
                // Log uploads go to the test server's logs route, where the uploaded files can be
                // read back.
                var form = App.LogIn(server, s => s.LogsUploadUrl = server.BaseUrl + "logs/");
                var cache = Context.AppDataFolder + @"\cache";
                if (Directory.Exists(cache))
                    Directory.Delete(cache, true);
                Directory.CreateDirectory(cache);
                // 524288 bytes is 0.5 × 1024 × 1024, shown as "0.500 MB".
                File.WriteAllBytes(Path.Combine(cache, "IPC-ENTRANCE-01.jpg"), new byte[524288]);
                Directory.CreateDirectory(LogsUploader.LogsFolder);
                File.WriteAllText(Path.Combine(LogsUploader.LogsFolder, "old.log"), "a log line");

                var settings = OpenSettings(form);
                Ui.WaitFor(() => Ui.Find<Label>(settings, "lblCacheSize2").Text == "0.500 MB");
                // The content scrolls with the dialog's bar, down to Clear logs.
                var bar = Ui.Run(() => Ui.Find<ScrollBar>(settings, "vScrollBar"));
                // In WinForms, Maximum - LargeChange + 1 is the largest value a user can scroll a
                // bar to. Raising `OnScroll` with it scrolls the content to its end.
                Ui.Run(() => Ui.Raise(bar, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, bar.Value = bar.Maximum - bar.LargeChange + 1)));
                var content = Ui.Run(() => Ui.Find<Panel>(settings, "ContentContainer"));
                // The Clear logs button's top-left corner must map into the visible client area of
                // the content panel.
                Assert.True(Ui.Run(() => content.ClientRectangle.Contains(content.PointToClient(Ui.Find<Control>(settings, "BtnClearLogs").PointToScreen(Point.Empty)))));
                Ui.Run(() => Ui.Click(Ui.Find<Control>(settings, "btnClearCache")));
                // Clearing the cache blanks the size label and removes the cache folder itself.
                Ui.WaitFor(() => Ui.Find<Label>(settings, "lblCacheSize2").Text == "");
                Assert.False(Directory.Exists(cache));

                Ui.Run(() => Ui.Click(Ui.Find<Control>(settings, "BtnSendLogs")));
                Assert.Equal(Strings.Controls_Screens_Settings_UploadingLogsDoneMessage, Message(form));
                CloseMessage(form);
                // The server stores each uploaded log under the fingerprint, an underscore and the
                // file name. After the upload succeeds, the local copy is gone.
                Assert.Equal("a log line", File.ReadAllText(Path.Combine(server.UploadsFolder, Context.UserSettings.Fingerprint + "_old.log")));
                Assert.False(File.Exists(Path.Combine(LogsUploader.LogsFolder, "old.log")));

                File.WriteAllText(Path.Combine(LogsUploader.LogsFolder, "old.log"), "a log line");
                // A URL with nothing listening on it makes the upload fail with the error message.
                Context.UserSettings.LogsUploadUrl = TestServer.DownUrl + "logs/";
                Ui.Run(() => Ui.Click(Ui.Find<Control>(settings, "BtnSendLogs")));
                Assert.Equal(Strings.Controls_Screens_Settings_UploadingLogsError, Message(form));
                CloseMessage(form);
                // Clear logs deletes the log file that the failed upload left for it.
                Ui.Run(() => Ui.Click(Ui.Find<Control>(settings, "BtnClearLogs")));
                Assert.False(File.Exists(Path.Combine(LogsUploader.LogsFolder, "old.log")));
                App.Close(form);
            }
        }

        [Fact]
        public void TheUpdateCheckOffersANewerVersionAndDownloadsItOrSaysItIsLatestOrFailed()
        {
            // The second server reports the running version as the latest one. Pointing the check
            // at it should then yield the "running latest" message.
            using (var server = TestServer.Start())
            using (var same = TestServer.Start(data => data["latestVersions"][0]["versionName"] = Context.AppVersion))
            {
                var form = App.LogIn(server, s => s.AusServerUrl = server.BaseUrl);
                var settings = OpenSettings(form);
                Ui.Run(() => Ui.Click(Ui.Find<GradientButton>(settings, "btnCheckForUpdates")));
                var update = App.Dialog<SoftwareUpdate>(form, "SoftwareUpdate");
                Assert.Contains("2.0.0", Ui.Run(() => Ui.Find<Label>(update, "lblUpdateMessage").Text));
                var notes = Ui.Run(() => Ui.Find<Label>(update, "lblUpdateReleaseNotes"));
                Assert.Contains("Faster live view", Ui.Run(() => notes.Text));
                // The release-notes label is at least as tall as its wrapped text needs and ends
                // within its parent.
                Assert.True(Ui.Run(() => notes.Height >= notes.GetPreferredSize(new Size(notes.Width, 0)).Height && notes.Bottom <= notes.Parent.Height));
                Ui.Run(() => Ui.Click(Ui.Find<GradientButton>(update, "btnUpdate")));
                Assert.True(Ui.Run(() => Ui.Find<ProgressBar>(update, "pbDownload").Visible));
                var temp = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Vendorco", "NorneDexDesktop", "temp");
                // Polls the temp folder until an .msi file starts with the text the server serves.
                // `ReadShared` lets it read while the download is still being written.
                Ui.WaitOnTestThread(() => Directory.Exists(temp) && Directory.GetFiles(temp, "*.msi").Any(f => ReadShared(f).StartsWith("Placeholder installer")));
                Ui.Run(() => Ui.Click(Ui.Find<GradientButton>(update, "btnCancel")));

                Context.UserSettings.AusServerUrl = same.BaseUrl;
                Ui.Run(() => Ui.Click(Ui.Find<GradientButton>(settings, "btnCheckForUpdates")));
                Assert.Equal(Strings.Controls_Dialogs_Settings_RunningLatestVersion, Message(form));
                CloseMessage(form);

                // With the server down, the check fails, and the message's [NewLine] marker
                // becomes a real line break.
                Context.UserSettings.AusServerUrl = TestServer.DownUrl;
                Ui.Run(() => Ui.Click(Ui.Find<GradientButton>(settings, "btnCheckForUpdates")));
                Assert.Equal(Strings.Controls_Dialogs_Settings_CheckingForUpdatesFailedMessage.Replace("[NewLine]", Environment.NewLine), Message(form));
                App.Close(form);
            }
        }

        [Fact]
        public void AboutShowsTheVersionAndTheProfilePhotoAndTooltipShowTheUser()
        {
            using (var server = TestServer.Start())
            {
                var form = App.LogIn(server);
                var photo = TitleBarItem<PictureBox>(form, "profileImage");
                // The photo counts as shown once its image is loaded, its width is 30 and a
                // `Region` clips it.
                Ui.WaitFor(() => photo.Image != null && photo.Width == 30 && photo.Region != null);
                var titleBar = TitleBarItem<TitleBar>(form, "TitleBar");
                // The expected text is the tooltip that the title bar attaches to the photo
                // through `_profilePhotoToolTip`.
                Assert.Equal("Anna Berg, Administrator (Example Security)", Ui.Run(() => Ui.Field<ToolTip>(titleBar, "_profilePhotoToolTip").GetToolTip(photo)));

                Ui.Run(() => Ui.Click(TitleBarItem<PictureBox>(form, "infoImage")));
                var about = App.Dialog<About>(form, "About");
                // The version label joins the localized prefix and `AppVersionWithBits` with one
                // space.
                Assert.Equal($"{Strings.Controls_Dialogs_About_Version} {Context.AppVersionWithBits}", Ui.Run(() => Ui.Find<Label>(about, "lblVersion").Text));
                App.Close(form);
            }
        }

        [Fact]
        public void LogoutAsksThenStopsTheStreamsForgetsTheTokenAndShowsTheLogin()
        {
            using (var server = TestServer.Start())
            {
                // Stores an encrypted token in the settings, so the test can check that logout
                // clears it.
                var form = App.LogIn(server, s => s.FingerprintHash = new Cipher().Encrypt("token", s.Fingerprint));
                OpenStreams(form, "Entrance");
                var grid = Grid(form);

                Logout Confirm()
                {
                    Ui.Run(() => Ui.Click(TitleBarItem<PictureBox>(form, "logoutImage")));
                    return App.Dialog<Logout>(form, "Logout");
                }
                // At the default window size a click at the centre of each title-bar button finds that button.
                Control At(Control parent, Point screen) => parent.GetChildAtPoint(parent.PointToClient(screen), GetChildAtPointSkip.Invisible) is Control child ? At(child, screen) : parent;
                // Each control inside a title-panel child whose name ends in "Container" must
                // itself be the deepest control at its centre, so nothing covers it.
                Ui.Run(() => Assert.All(Ui.Find<Panel>(form, "titlePanel").Controls.Cast<Control>().Where(c => c.Name.EndsWith("Container")).SelectMany(c => c.Controls.Cast<Control>()),
                    button => Assert.Same(button, At(form, button.PointToScreen(new Point(button.Width / 2, button.Height / 2))))));
                var logout = Confirm();
                // Cancel leaves the session and the mission control screen as they were.
                Ui.Run(() => Ui.Click(Ui.Find<GradientButton>(logout, "btnCancel")));
                Ui.WaitFor(() => App.Closed(logout));
                Assert.NotNull(Ui.Run(() => form.MissionControlScreen));

                logout = Confirm();
                Ui.Run(() => Ui.Click(Ui.Find<GradientButton>(logout, "btnLogout")));
                // Confirming returns to the login screen after the streams stop, the stored token
                // is cleared and the user information is gone.
                Ui.WaitFor(() => form.Controls.OfType<LoginScreen>().Any());
                Assert.Equal(0, Ui.Run(() => grid.StreamsPlaying));
                Assert.Null(UserSettings.LoadSettings().FingerprintHash);
                Assert.Null(Context.UserInformation);
                App.Close(form);
            }
        }

        [Fact]
        public void TheWindowMovesAndMaximizes()
        {
            using (var server = TestServer.Start())
            {
                // With no stored token the app starts on the login screen, whose background serves
                // as the first drag handle.
                var form = App.Start(server.BaseUrl, s => s.FingerprintHash = null);
                void Drag(Control handle)
                {
                    var start = Ui.Run(() => form.Location);
                    Ui.Run(() =>
                    {
                        // Between the press and the move, the cursor and the event coordinates
                        // both shift by (40, 25). The form must move by exactly that amount, which
                        // the assert checks.
                        Cursor.Position = new Point(300, 300);
                        Ui.Raise(handle, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                        Cursor.Position = new Point(340, 325);
                        Ui.Raise(handle, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 45, 30, 0));
                        Ui.Raise(handle, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 45, 30, 0));
                    });
                    Assert.Equal(new Point(start.X + 40, start.Y + 25), Ui.Run(() => form.Location));
                }
                Drag(Ui.Run(() => Ui.Find<PictureBox>(form.Controls.OfType<LoginScreen>().Single(), "backgroundImage")));
                App.TypeAndLogin(form, "anna@example.com", "Camera#2026");
                Ui.WaitFor(() => form.MissionControlScreen != null);
                var titlePanel = TitleBarItem<Panel>(form, "titlePanel");
                Drag(titlePanel);

                // Mono under Xvfb keeps no window state, so the maximize and restore are seen by
                // the size cap they set.
                Ui.Run(() => form.MaximumSize = Size.Empty);
                Ui.Run(() => Ui.Click(TitleBarItem<PictureBox>(form, "imgWindowSize")));
                Assert.Equal(Ui.Run(() => Screen.FromControl(form).WorkingArea.Size), Ui.Run(() => form.MaximumSize));
                Ui.Run(() => form.MaximumSize = Size.Empty);
                // Double-clicking the title panel must set the same working-area cap as the size
                // button.
                Ui.Run(() => Ui.Raise(titlePanel, "OnDoubleClick", EventArgs.Empty));
                Assert.Equal(Ui.Run(() => Screen.FromControl(form).WorkingArea.Size), Ui.Run(() => form.MaximumSize));

                App.Close(form);
            }
        }
    }
}
