/*
 * Drives the login screen of the running MainForm: wrong, locked and accepted logins, an
 * unreachable server, the remembered login across restarts, the forgot-password dialog, the
 * language switch and the password eye. Most tests start the form with FingerprintHash cleared, so
 * no saved login is replayed. They act on controls through the Ui helpers on the UI thread, poll
 * for the expected state and close the form.
 */
using NorneDex.Desktop;
using NorneDex.Desktop.Controls.Common;
using NorneDex.Desktop.Controls.Dialogs;
using NorneDex.Desktop.Controls.Screens;
using NorneDex.Desktop.Entities;
using NorneDex.Desktop.Helpers;
using NorneDex.Desktop.Properties;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class LoginTests
    {
        private const string Email = "anna@example.com";
        private const string Password = "Camera#2026";

        /// <summary>
        /// The screen is looked up on each call because choosing a language replaces the
        /// LoginScreen instance.
        /// </summary>
        private static LoginScreen Screen(MainForm form) => Ui.Run(() => form.Controls.OfType<LoginScreen>().Single());

        private static void WaitForMessage(MainForm form, string message)
        {
            var screen = Screen(form);
            // The label is found again on each poll until it is visible with exactly the expected
            // message.
            Ui.WaitFor(() => Ui.Find<Label>(screen, "LoginFailedLabel").Visible && Ui.Find<Label>(screen, "LoginFailedLabel").Text == message);
        }

        [Fact]
        public void LoginTellsRightWrongLockedAndServerDown()
        {
            // One wrong attempt by the fixed account stays under the limit of two, so its right
            // password still logs in later. The other account is reported as locked.
            using (var server = TestServer.Start(data => data["maxLoginAttempts"] = 2))
            {
                var form = App.Start(server.BaseUrl, s => s.FingerprintHash = null);
                App.TypeAndLogin(form, Email, "wrong");
                WaitForMessage(form, Strings.Controls_Screens_Login_WrongUserOrPassword);
                App.TypeAndLogin(form, "bob@example.com", "Bob#2026");
                WaitForMessage(form, Strings.Controls_Screens_Login_AccountLocked);

                App.TypeAndLogin(form, Email, Password);
                Ui.WaitFor(() => form.MissionControlScreen != null);
                // After login the shared Context holds the user, the three sites and a non-null
                // layout list.
                Assert.Equal(Email, Context.UserInformation.Email);
                Assert.Equal(3, Context.Sites.Count);
                Assert.NotNull(Context.Environments);
                App.Close(form);
            }

            // The server is disposed by now, and DownUrl gets the communication-problem message.
            var offline = App.Start(TestServer.DownUrl, s => s.FingerprintHash = null);
            App.TypeAndLogin(offline, Email, Password);
            WaitForMessage(offline, Strings.Controls_Screens_Login_ServerCommunicationProblem);
            App.Close(offline);
        }

        [Fact]
        public void RememberMeLogsInAtTheNextStartUntilTheServerForgetsTheToken()
        {
            // One free port serves both servers, so the saved cloud URL still reaches a server
            // after the restart.
            var port = TestServer.FreePort();
            using (var server = TestServer.Start(port: port))
            {
                var form = App.Start(server.BaseUrl, s => s.FingerprintHash = null);
                App.TypeAndLogin(form, Email, Password, remember: true);
                Ui.WaitFor(() => form.MissionControlScreen != null);
                App.Close(form);
                var stored = UserSettings.LoadSettings();
                Assert.Equal(Email, stored.RememberedUsername);
                // The remembered login is saved as a FingerprintHash that decrypts with the saved
                // Fingerprint to a non-empty value.
                Assert.False(string.IsNullOrEmpty(new Cipher().Decrypt(stored.FingerprintHash, stored.Fingerprint)));

                // With all saved settings kept and nothing typed, mission control opens on its
                // own.
                var again = App.Start(server.BaseUrl, keepSettings: true);
                Ui.WaitFor(() => again.MissionControlScreen != null);
                Assert.Equal(Email, Context.UserInformation.Email);
                App.Close(again);
            }

            // The restarted server does not know the earlier token. The saved login fails with
            // SessionExpired, and the stored FingerprintHash is cleared.
            using (var restarted = TestServer.Start(port: port))
            {
                var form = App.Start(restarted.BaseUrl, keepSettings: true);
                WaitForMessage(form, Strings.Controls_Screens_Login_SessionExpired);
                Assert.Null(UserSettings.LoadSettings().FingerprintHash);
                App.Close(form);
            }
        }

        [Fact]
        public void ForgotPasswordChecksTheEmailAndSendsTheReset()
        {
            using (var server = TestServer.Start())
            {
                var form = App.Start(server.BaseUrl, s => s.FingerprintHash = null);
                var link = Ui.Run(() => Ui.Find<LinkLabel>(Screen(form), "LinkLabelForgotPassword"));
                // The link is clicked by raising OnLinkClicked with its first link.
                Ui.Run(() => Ui.Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0])));
                var dialog = App.Dialog<ForgotPassword>(form, "ForgotPassword");
                void Submit(string email) => Ui.Run(() =>
                {
                    Ui.Find<RoundTextbox>(dialog, "TextForgotPasswordEmail").Text = email;
                    Ui.Click(Ui.Find<GradientButton>(dialog, "BtnForgotPasswordSubmit"));
                });

                // A malformed address shows the invalid-email error, and an unknown one shows the
                // general error.
                Submit("not-an-email");
                Ui.WaitFor(() => Ui.Find<Label>(dialog, "LabelError").Text == Strings.Controls_Dialogs_ForgotPassword_InvalidEmailError);
                Submit("nobody@example.com");
                Ui.WaitFor(() => Ui.Find<Label>(dialog, "LabelError").Text == Strings.Controls_Dialogs_ForgotPassword_GeneralError);
                // Submitting and pressing the button again in one UI-thread run sends a second
                // click while the first request is pending. The test then expects the success
                // dialog and no progress bar left in the forgot-password dialog.
                Ui.Run(() =>
                {
                    Submit(Email);
                    Ui.Click(Ui.Find<GradientButton>(dialog, "BtnForgotPasswordSubmit"));
                });
                var success = App.Dialog<Error>(form, "Error");
                Assert.Empty(Ui.Run(() => dialog.Controls.OfType<CircularProgressBar>().ToList()));
                Assert.Equal(Strings.Controls_Dialogs_ForgotPassword_Success_Title, success.DialogBase.Title);
                // OK on the success dialog closes the forgot-password dialog with DialogResult.OK.
                Ui.Click(Ui.Find<GradientButton>(success, "btnOK"));
                Ui.WaitFor(() => dialog.DialogBase.DialogResult == DialogResult.OK);
                App.Close(form);
            }
        }

        [Fact]
        public void ChoosingHebrewSavesItAndRebuildsTheScreenRightToLeft()
        {
            // No server is needed here, so the unreachable URL is enough.
            var form = App.Start(TestServer.DownUrl, s => s.FingerprintHash = null);
            var before = Screen(form);
            Ui.Run(() => Ui.Click(Ui.Find<Label>(before, "LanguageLabel")));
            var selection = App.Dialog<LanguageSelection>(form, "LanguageSelection");
            Ui.Run(() => Ui.Click(Ui.Find<GradientButton>(selection, "he-IL")));

            // The screen is rebuilt, so the instance taken before the choice differs from the
            // current one.
            Ui.WaitFor(() => Screen(form) != before);
            // The choice turns on right-to-left in Context, saves the code in the settings and
            // switches the UI thread's culture.
            Assert.True(Context.Rtl);
            Assert.Equal("he-IL", UserSettings.LoadSettings().LanguageCode);
            Assert.Equal("he-IL", Ui.Run(() => CultureInfo.CurrentUICulture.Name));
            Assert.Equal("עברית", Ui.Run(() => Ui.Find<Label>(Screen(form), "LanguageLabel").Text));
            App.Close(form);
        }

        [Fact]
        public void TheEyeShowsAndHidesThePassword()
        {
            var form = App.Start(TestServer.DownUrl, s => s.FingerprintHash = null);
            var screen = Screen(form);
            var password = Ui.Run(() => Ui.Find<RoundTextbox>(screen, "txtPassword"));
            // The typed text lives in the inner TextBox named txtText. Its PasswordChar is '\0'
            // while the text is shown and another character while it is masked.
            var inner = Ui.Run(() => password.Controls.Find("txtText", true).OfType<TextBox>().Single());
            var eye = Ui.Run(() => Ui.Find<Label>(screen, "lblShowPassword"));
            Assert.Equal("", Ui.Run(() => password.Text));
            Ui.Run(() => password.Text = "typed");
            Assert.NotEqual('\0', Ui.Run(() => inner.PasswordChar));
            Assert.Equal(Ui.Run(() => password.ForeColor), Ui.Run(() => inner.ForeColor));
            Ui.Run(() =>
            {
                // The inner box gets focus before typing, then the test waits until the eye is
                // visible and the text masked.
                Ui.Raise(inner, "OnGotFocus", EventArgs.Empty);
                password.Text = "secret";
            });
            Ui.WaitFor(() => eye.Visible && inner.PasswordChar != '\0');

            // Each click on the eye toggles masking, first off and then on again.
            Ui.Run(() => Ui.Click(eye));
            Assert.Equal('\0', Ui.Run(() => inner.PasswordChar));
            Ui.Run(() => Ui.Click(eye));
            Assert.NotEqual('\0', Ui.Run(() => inner.PasswordChar));
            App.Close(form);
        }
    }
}
