/*
 * Runs the login screen. The constructor applies translated texts and right-to-left positions.
 * Load restores a remembered username and encrypted refresh token and may start an automatic
 * login. The Login button, both Enter keys and the automatic path all go through Login, which a
 * one-slot semaphore runs one call at a time. Login authenticates, loads user information, sites
 * and environments into Context, and then switches MainForm to MissionControl; on failure it picks
 * a message from the response status. ChangeLoginState switches between a small spinner on the
 * button for manual logins and a full overlay for remembered logins.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GoogleAnalytics;
using NLog;
using RC.ApiClient;
using RC.ApiClient.Entities;
using NorneDex.Desktop.Controls.Common;
using NorneDex.Desktop.Controls.Dialogs;
using NorneDex.Desktop.Entities;
using NorneDex.Desktop.Helpers;
using NorneDex.Desktop.Properties;

namespace NorneDex.Desktop.Controls.Screens
{
    public partial class LoginScreen : UserControl
    {
        /// <summary>
        /// One NLog logger per class, shared by every instance.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Spinner drawn over the Login button during a manual login; ShowLoader creates it and
        /// HideLoader disposes it and resets it to null.
        /// </summary>
        private CircularProgressBar _circularProgress;
        /// <summary>
        /// Large spinner on pnlRememberedLogin during an automatic login, paired with
        /// _loadingLabel; RemoveRememberedLoginLoader clears both.
        /// </summary>
        private CircularProgressBar _circularProgress2;
        private Label _loadingLabel;
        /// <summary>
        /// Starts false to match the designer's Password = true; LblShowPassword_Click applies the
        /// opposite state before flipping it.
        /// </summary>
        private bool _passwordShown = false;

        public LoginScreen()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it overwrites the texts and positions the
            // designer just assigned.
            InitializeTranslation();

            // Every repaint also re-centers the two containers, so they follow the background when
            // the control is resized.
            backgroundImage.Paint += BackgroundImage_Paint;
        }

        private void InitializeTranslation()
        {
            LoginButton.Text = Properties.Strings.Controls_Screens_LoginScreen_LoginButton;
            WelcomeLabel.Text = Properties.Strings.Controls_Screens_LoginScreen_Welcome;
            EmailLabel.Text = Properties.Strings.Controls_Screens_LoginScreen_Email;
            PasswordLabel.Text = Properties.Strings.Controls_Screens_LoginScreen_Password;
            txtUsername.HintText = Properties.Strings.Controls_Screens_LoginScreen_Email;
            txtPassword.HintText = Properties.Strings.Controls_Screens_LoginScreen_Password;
            cbRemember.Text = Properties.Strings.Controls_Screens_LoginScreen_RememberMe;
            LoginFailedLabel.Text = Properties.Strings.Controls_Screens_LoginScreen_LoginFailedMessage;
            LinkLabelForgotPassword.Text = Properties.Strings.Controls_Screens_LoginScreen_ForgotPassword;

            // Mirrors the layout for right-to-left languages. Example with container width 308:
            // the checkbox (width 160) goes to 308-160-7=141 in RTL, and the link (width 130) goes
            // to 308-130-5=173 in LTR, which matches its designer position.
            lblShowPassword.Left = Context.Rtl ? 20 : 266;
            cbRemember.Left = Context.Rtl ? loginFormContainer.Width - cbRemember.Width - 7 : 7;
            LinkLabelForgotPassword.Left = Context.Rtl ? 5 : loginFormContainer.Width - LinkLabelForgotPassword.Width - 5;

            // Shows the name of the saved language code instead of the designer's default text.
            var language = new Language(Context.UserSettings.LanguageCode);
            LanguageLabel.Text = language.LanguageName;
        }

        private async void LoginScreen_Load(object sender, EventArgs e)
        {
            // The helper instance is not stored; only its constructor is called with the form and
            // the background image.
            new FormDragableHelper(ParentForm, backgroundImage);

            lblVersion.Text = $"v{Context.AppVersionWithBits}";
            SetTextboxBlurWhenClickingOutsideField();

            // Two separate remembered states: FingerprintHash holds the encrypted refresh token
            // written by PersistRememberMe, while RememberedUsername only pre-fills the field.
            // Either one ticks the checkbox.
            var rememberedLogin = !string.IsNullOrWhiteSpace(Context.UserSettings.FingerprintHash);
            var rememberedUsername = !string.IsNullOrWhiteSpace(Context.UserSettings.RememberedUsername);

            if (rememberedUsername)
            {
                txtUsername.Text = Context.UserSettings.RememberedUsername;
            }

            cbRemember.Checked = rememberedLogin | rememberedUsername;

            if (rememberedLogin)
            {
                // The overlay is docked at the top and stops short of the bottom row: 364 - 13*2 =
                // 338 px, leaving the last 26 px where the version label sits.
                pnlRememberedLogin.Height = loginFormContainer.Height - lblVersion.Height * 2;
                ShowRememberedLoginLoader();
            }
            else
            {
                pnlRememberedLogin.Hide();
            }

            // This is awaited, so the password focus and the automatic login run only after the
            // page view call completes.
            await Context.Analytics.TrackPageview("login", "Login Page", Context.UserSettings.Fingerprint, null, Context.ScreenResolution,
                $"{FindForm().Width}x{FindForm().Height}", null, Context.ColorDepth, "en", SessionControl.None);

            if (rememberedUsername)
                txtPassword.Focus();

            // Passing true makes Login use the stored refresh token and the overlay loader instead
            // of the textboxes and button spinner.
            if (rememberedLogin)
                await Login(true);
        }

        /// <summary>
        /// Clicks on these non-input controls go to MainForm.BlurFocus so that the textboxes lose
        /// focus. Controls not listed here don't get this handler.
        /// </summary>
        private void SetTextboxBlurWhenClickingOutsideField()
        {
            backgroundImage.Click += BlurFocus;
            loginFormContainer.Click += BlurFocus;
            titleLogoContainer.Click += BlurFocus;
            ralnotixLogo.Click += BlurFocus;
            WelcomeLabel.Click += BlurFocus;
            EmailLabel.Click += BlurFocus;
            PasswordLabel.Click += BlurFocus;
            lblVersion.Click += BlurFocus;
        }

        /// <summary>
        /// Draws the card centered at an offset of (175, 250). First a pale 350x500 rounded
        /// rectangle, then a darker 350x400 one 100 px lower. Last, a pale 30 px band at y+90
        /// covers the darker shape's rounded top corners, which keeps the seam straight. At
        /// 998x674, x=324 and y=87.
        /// </summary>
        private void BackgroundImage_Paint(object sender, PaintEventArgs e)
        {
            var x = backgroundImage.Width / 2 - 175;
            var y = backgroundImage.Height / 2 - 250;
            var graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            var paleGray = Color.FromArgb(33, 41, 51);
            var regular = Color.FromArgb(29, 33, 41);

            using (SolidBrush pg = new SolidBrush(paleGray))
            {
                using (SolidBrush r = new SolidBrush(regular))
                {
                    graphics.FillRoundedRectangle(pg, x, y, 350, 500, 10);

                    graphics.FillRoundedRectangle(r, x, y + 100, 350, 400, 10);
                    graphics.FillRectangle(pg, x, y + 90, 350, 30);
                }
            }

            // With the 998 width and y=87, the title goes to left 499-102=397, top 107, and the
            // form goes to top 217, left 499-154=345.
            titleLogoContainer.Left = (backgroundImage.Width / 2) - (titleLogoContainer.Width / 2);
            titleLogoContainer.Top = y + 20;

            loginFormContainer.Top = y + 130;
            loginFormContainer.Left = (backgroundImage.Width / 2) - (loginFormContainer.Width / 2);
        }

        /// <summary>
        /// The dialog is shown without waiting, and the choice arrives through LanguageSelected.
        /// The analytics event therefore fires right after Show, not after a language is picked.
        /// </summary>
        private async void LanguageSelection_Click(object sender, EventArgs e)
        {
            Logger.Info("User clicked language selection button");
            var languageSelectionScreen = new LanguageSelection();
            languageSelectionScreen.LanguageSelected += LanguageSelected;
            var dlg = new Dialog(ParentForm, languageSelectionScreen);
            dlg.Show();
            await Context.Analytics.TrackEvent("Buttons", "Click", "Login Set Language", null, Context.UserSettings.Fingerprint, Context.UserInformation?.UserId.ToString());
        }

        /// <summary>
        /// Does nothing without a parent form; otherwise MainForm changes the UI language and the
        /// label shows the new name.
        /// </summary>
        private void LanguageSelected(Language language)
        {
            if (ParentForm == null)
            {
                return;
            }

            var mainForm = (MainForm)ParentForm;
            mainForm.ChangeUiLanguage(language.LanguageCode);
            LanguageLabel.Text = language.LanguageName;
        }

        private void BlurFocus(object sender, EventArgs e)
        {
            var mainForm = (MainForm)ParentForm;
            mainForm.BlurFocus();
        }

        /// <summary>
        /// Only acts while the button is enabled, so an Enter press during a manual login (when
        /// ChangeLoginState has disabled the button) is ignored.
        /// </summary>
        private async void TxtUsername_EnterKeyPressed(object sender, EventArgs e)
        {
            if (LoginButton.Enabled)
            {
                Logger.Debug("Login button was pressed");
                await Context.Analytics.TrackEvent("Buttons", "Click", "Login", null, Context.UserSettings.Fingerprint);
                await Login();
            }
        }

        /// <summary>
        /// Same guard as the username field; both Enter handlers and the button lead to the same
        /// Login call.
        /// </summary>
        private async void TxtPassword_EnterKeyPressed(object sender, EventArgs e)
        {
            if (LoginButton.Enabled)
            {
                Logger.Debug("Login button was pressed");
                await Context.Analytics.TrackEvent("Buttons", "Click", "Login", null, Context.UserSettings.Fingerprint);
                await Login();
            }
        }

        /// <summary>
        /// A disabled button raises no Click, so this needs no Enabled check.
        /// </summary>
        private async void LoginButton_Click(object sender, EventArgs e)
        {
            Logger.Debug("Login button was pressed");
            await Context.Analytics.TrackEvent("Buttons", "Click", "Login", null, Context.UserSettings.Fingerprint);
            await Login();
        }

        private void HideLanguageSelection()
        {
            LanguageLabel.Hide();
            GlobeImage.Hide();
        }

        private void ShowLanguageSelection()
        {
            LanguageLabel.Show();
            GlobeImage.Show();
        }

        /// <summary>
        /// A second call waits on the semaphore until the first one finishes and then runs; it is
        /// not dropped. rememberedLogin picks both the credential source and which loader
        /// ChangeLoginState toggles.
        /// </summary>
        private async Task Login(bool rememberedLogin = false)
        {
            await _loginSemaphore.WaitAsync();

            try
            {
                HideLanguageSelection();
                ChangeLoginState(false, rememberedLogin);
                Logger.Info("Attemping to login user " + txtUsername.Text);

                AuthResponse authResponse;

                if (rememberedLogin)
                {
                    // The key is Fingerprint, the same pairing PersistRememberMe uses when it
                    // encrypts the token.
                    var cipher = new Cipher();
                    var refreshToken = cipher.Decrypt(Context.UserSettings.FingerprintHash, Context.UserSettings.Fingerprint);
                    authResponse = await Context.RalnotixApi.Login(refreshToken, Context.UserSettings.Fingerprint);
                }
                else
                {
                    // Username and password are trimmed before sending, so leading or trailing
                    // spaces are never part of the credentials.
                    authResponse = await Context.RalnotixApi.Login(txtUsername.Text.Trim(), txtPassword.Text.Trim(), Context.UserSettings.Fingerprint);
                }

                // Success needs both status 200 and a payload. A 200 with a null Response falls
                // through to the final else and shows the wrong-user-or-password message.
                if (authResponse?.Status == 200 && authResponse?.Response != null)
                {
                    Logger.Info("User " + txtUsername.Text + " sucesssfuly logged in");
                    Logger.Info("Retrieving user information");
                    var userInformation = await Context.RalnotixApi.GetUserInformation();
                    Context.UserInformation = userInformation;

                    if (Context.UserInformation == null)
                    {
                        Logger.Error("Unable to obtain user information");
                        LoginFailedLabel.Text = Properties.Strings.Controls_Screens_Login_UserInformationError;
                        LoginFailedLabel.Visible = true;
                        ChangeLoginState(true, rememberedLogin);
                        return;
                    }

                    // Only users without AboveCompanyAccess get in. Others fall through to the
                    // failure path, where a 200 status again gives the wrong-user-or-password
                    // text. Remember-me is saved only after this check passes.
                    if (!userInformation.AboveCompanyAccess)
                    {
                        await PersistRememberMe(txtUsername.Text, authResponse);

                        Logger.Info("Retrieving sites list");
                        // Sites come from the API and environments from the local Db, keyed by the
                        // user's email. Both are stored on Context before the state change so the
                        // next screen can read them.
                        var sites = await Context.RalnotixApi.GetSitesWithP2P();
                        Context.Sites = sites;
                        Logger.Debug($"Retrieved {sites.Count} sites");
                        Logger.Info("Retrieving environments list");
                        var environments = await Context.Db.GetUserEnvironments(Context.UserInformation.Email);
                        Context.Environments = environments;
                        Logger.Debug($"Retrieved {environments.Count} environments");
                        Logger.Debug("Loading main view");
                        var mainForm = (MainForm)ParentForm;
                        mainForm.ChangeState(MainForm.State.MissionControl);
                        await Context.Analytics.TrackEvent("Login", "Login Attempt", "Successful", null, Context.UserSettings.Fingerprint, Context.UserInformation.UserId.ToString());
                        return;
                    }

                    Logger.Warn("User " + txtUsername.Text + " was refused to login because his role is not allowed");
                }

                // Resets both collections to empty, so nothing loaded for an earlier user stays on
                // Context.
                Context.Sites = new System.Collections.Generic.List<SiteWithCamerasEntry>();
                Context.Environments = new System.Collections.Generic.Dictionary<string, NorneDexEnvironment>();
                Logger.Warn("User " + txtUsername.Text + " was refused to login");
                await Context.Analytics.TrackEvent("Login", "Login Attempt", "Failure", null, Context.UserSettings.Fingerprint);

                // Null means no answer from the server, and 403 means the account is locked. A 401
                // counts as an expired session only for remembered logins: the stored token is
                // cleared and saved, so the next Load won't retry. Every other status, including
                // 401 on a manual login, shows the credentials message.
                if (authResponse == null)
                {
                    LoginFailedLabel.Text = Properties.Strings.Controls_Screens_Login_ServerCommunicationProblem;
                }
                else if (authResponse.Status == 403)
                {
                    LoginFailedLabel.Text = Properties.Strings.Controls_Screens_Login_AccountLocked;
                }
                else if (rememberedLogin && authResponse.Status == 401)
                {
                    LoginFailedLabel.Text = Properties.Strings.Controls_Screens_Login_SessionExpired;
                    Context.UserSettings.FingerprintHash = null;
                    await UserSettings.SaveSettings(Context.UserSettings);
                }
                else
                {
                    LoginFailedLabel.Text = Properties.Strings.Controls_Screens_Login_WrongUserOrPassword;
                }

                LoginFailedLabel.Visible = true;
                ShowLanguageSelection();
                ChangeLoginState(true, rememberedLogin);
            }
            catch (Exception ex)
            {
                // Covers failures from decryption, API calls, the Db or the settings save; each
                // shows the generic error and re-enables the inputs.
                Logger.Fatal(ex, "Error occured while trying to log in");
                LoginFailedLabel.Text = Properties.Strings.Controls_Screens_Login_LoginError;
                LoginFailedLabel.Visible = true;
                ChangeLoginState(true, rememberedLogin);
            }
            finally
            {
                // Released in finally, so exceptions and early returns never block later logins.
                _loginSemaphore.Release();
            }
        }

        /// <summary>
        /// enabled=false means busy. For a remembered login the busy overlay already exists from
        /// Load, so only re-enabling acts on it. The button is disabled before ShowLoader so that
        /// the spinner takes ColorDisabled.
        /// </summary>
        private void ChangeLoginState(bool enabled, bool rememberedLogin = false)
        {
            if (rememberedLogin)
            {
                if (enabled)
                    RemoveRememberedLoginLoader();
            }
            else
            {
                if (enabled)
                {
                    LoginButton.Text = Properties.Strings.Controls_Screens_LoginScreen_LoginButton;
                    HideLoader();
                    LoginButton.Enabled = true;
                }
                else
                {
                    LoginButton.Enabled = false;
                    ShowLoader();
                    LoginButton.Text = Properties.Strings.Controls_Screens_Login_LoginInProgress;
                    LoginFailedLabel.Hide();
                }
            }
        }

        /// <summary>
        /// When ticked, stores the encrypted refresh token and the username (unless it is empty).
        /// When unticked, only RememberedUsername is blanked. Settings are saved in both cases.
        /// </summary>
        private async Task PersistRememberMe(string username, AuthResponse authResponse)
        {
            if (cbRemember.Checked)
            {
                var cipher = new Cipher();
                Context.UserSettings.FingerprintHash = cipher.Encrypt(authResponse.Response.RefreshToken, Context.UserSettings.Fingerprint);
                if (!string.IsNullOrEmpty(username))
                {
                    Context.UserSettings.RememberedUsername = username;
                }
            }
            else
            {
                Context.UserSettings.RememberedUsername = string.Empty;
            }

            await UserSettings.SaveSettings(Context.UserSettings);
        }

        private void ShowLoader()
        {
            // A 30x30 spinner 20 px in from the button's left edge and centered vertically: 232 +
            // 51/2 - 15 = 242. Its colors follow the button's current enabled state.
            _circularProgress = new CircularProgressBar
            {
                Size = new System.Drawing.Size(30, 30),
                OuterMargin = -4,
                OuterWidth = 4,
                ProgressWidth = 4,
                ProgressColor = LoginButton.Enabled ? LoginButton.ColorOff1 : LoginButton.ColorDisabled,
                OuterColor = Color.FromArgb(217, 217, 217),
                BackColor = LoginButton.Enabled ? LoginButton.ColorOff1 : LoginButton.ColorDisabled,
                InnerColor = LoginButton.Enabled ? LoginButton.ColorOff1 : LoginButton.ColorDisabled,
                Location = new System.Drawing.Point(LoginButton.Left + 20, LoginButton.Top + LoginButton.Height / 2 - 15)
            };

            loginFormContainer.Controls.Add(_circularProgress);
            _circularProgress.BringToFront();
        }

        private void HideLoader()
        {
            // The field is reset to null so the next ShowLoader builds a new spinner.
            loginFormContainer.Controls.Remove(_circularProgress);
            _circularProgress.Dispose();
            _circularProgress = null;
        }

        private void ShowRememberedLoginLoader()
        {
            HideLanguageSelection();
            pnlRememberedLogin.Show();
            pnlRememberedLogin.BringToFront();

            // Half the panel width: 308/2 = 154, placed at (77, 47). The label is 114 wide and
            // centered inside the ring at X = 77 + 20 = 97, Y = 47 + 77 - 15 = 109.
            var progressSize = pnlRememberedLogin.Width / 2;

            _circularProgress2 = new CircularProgressBar
            {
                Size = new System.Drawing.Size(progressSize, progressSize),
                OuterMargin = -7,
                OuterWidth = 7,
                ProgressWidth = 7,
                ProgressColor = Color.FromArgb(151, 151, 151),
                OuterColor = Color.FromArgb(217, 217, 217),
                BackColor = Color.Transparent,
                InnerColor = Color.Transparent,
                Location = new System.Drawing.Point(progressSize / 2, progressSize / 2 - 30)
            };

            var labelWidth = _circularProgress2.Width - 40;
            var labelHeight = 30;

            _loadingLabel = new Label
            {
                Text = Properties.Strings.Controls_Screens_Login_LoginInProgress,
                BackColor = Color.Transparent,
                AutoSize = false,
                TextAlign = ContentAlignment.MiddleCenter,
                Size = new System.Drawing.Size(labelWidth, labelHeight),
                Location = new System.Drawing.Point(_circularProgress2.Location.X + (progressSize - labelWidth) / 2, _circularProgress2.Location.Y + _circularProgress2.Height / 2 - labelHeight / 2),
                Font = new System.Drawing.Font("Lato", 12F)
            };

            pnlRememberedLogin.Controls.Add(_circularProgress2);
            pnlRememberedLogin.Controls.Add(_loadingLabel);
            _circularProgress2.BringToFront();
            _loadingLabel.BringToFront();
        }

        /// <summary>
        /// Shows the language selection again and empties the overlay; the null-conditional Dispose
        /// tolerates a call when no spinner exists.
        /// </summary>
        public void RemoveRememberedLoginLoader()
        {
            ShowLanguageSelection();
            pnlRememberedLogin.Hide();
            pnlRememberedLogin.Controls.Remove(_circularProgress2);
            pnlRememberedLogin.Controls.Remove(_loadingLabel);
            _circularProgress2?.Dispose();
            _circularProgress2 = null;
            _loadingLabel = null;
        }

        /// <summary>
        /// Records the new state as 1 or 0. Load's assignment to Checked also raises this event
        /// when it changes the value.
        /// </summary>
        private async void CbRemember_CheckedChanged(object sender, EventArgs e)
        {
            await Context.Analytics.TrackEvent("Buttons", "Click", "Login - Remember me", cbRemember.Checked ? 1 : 0, Context.UserSettings.Fingerprint);
        }

        /// <summary>
        /// Typing in either field hides the last failure message.
        /// </summary>
        private void TxtUsername_KeyPress(object sender, KeyPressEventArgs e)
        {
            LoginFailedLabel.Hide();
        }

        private void TxtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            LoginFailedLabel.Hide();
        }

        /// <summary>
        /// Applies the old value first: when the text is hidden (false), Password becomes false and
        /// the struck-eye icon shows. Invalidate forces the custom textbox to redraw.
        /// </summary>
        private void LblShowPassword_Click(object sender, EventArgs e)
        {
            lblShowPassword.Image = _passwordShown ? Resources.Icon_Eye : Resources.Icon_EyeStriked;
            txtPassword.Password = _passwordShown;
            txtPassword.Invalidate();
            _passwordShown = !_passwordShown;
        }

        private void TxtPassword_TextChanged(object sender, EventArgs e)
        {
            // The eye icon appears only for real input; a Text equal to HintText counts as empty.
            lblShowPassword.Visible = !string.IsNullOrEmpty(txtPassword.Text) && txtPassword.Text != txtPassword.HintText;
        }

        /// <summary>
        /// A count of 1 lets only one Login run at a time.
        /// </summary>
        private readonly SemaphoreSlim _loginSemaphore = new SemaphoreSlim(1);

        private async void LinkLabelForgotPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Logger.Info("User clicked Forgot Password link");
            var forgotPassword = new ForgotPassword();

            // Awaited as a modal dialog and disposed after it closes; the analytics event follows
            // the close.
            using (var dlg = new Dialog(ParentForm, forgotPassword, forgotPassword.FocusControl))
            {
                await dlg.ShowDialogAsync();
            }
            
            await Context.Analytics.TrackEvent("Buttons", "Click", "Forgot Password", null, Context.UserSettings.Fingerprint, Context.UserInformation?.UserId.ToString());
        }
    }
}
