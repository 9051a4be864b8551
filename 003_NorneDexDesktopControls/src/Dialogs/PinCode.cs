/*
 * Asks the user for a site's PIN code, sends it with the site id to the API, and reports a new
 * session on success. The constructor stores the site name and event args, builds the controls,
 * applies translated texts and disables the login button. Load hooks the Enter key and records a
 * pageview. LoginToSite uses a flag to stop overlapping attempts and shows a spinner during the
 * request. On success it builds a session holding the PIN encrypted with the user fingerprint,
 * sets the dialog result to OK and invokes PinCodeEntered; on failure it shows an error and clears
 * the box.
 */
#region Imports

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GoogleAnalytics;
using NLog;
using RC.ApiClient.Entities;
using NorneDex.Desktop.Controls.Common;
using NorneDex.Desktop.Controls.Custom;
using NorneDex.Desktop.Entities;
using NorneDex.Desktop.Helpers;
using NorneDex.Desktop.Interfaces;
using NorneDex.Desktop.Properties;

#endregion

namespace NorneDex.Desktop.Controls.Dialogs
{
    public class PinCode : UserControl, IDialogContent
    {
        #region Properties

        public delegate void PinEnteredHandler(SiteSession siteSession);

        /// <summary>
        /// Invoked directly after a successful login, so a caller must assign it before the user
        /// can log in.
        /// </summary>
        public PinEnteredHandler PinCodeEntered { get; set; }

        /// <summary>
        /// The handlers report the outcome through this object's DialogResult: Cancel from the
        /// cancel button, OK after a successful login.
        /// </summary>
        public DialogBase DialogBase { get; set; } = new DialogBase { Title = Strings.Controls_Dialogs_PinCode_Title };
        public readonly Control FocusControl;

        #endregion

        #region Fields

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly string _siteName;

        private readonly SiteItemEventArgs _args;

        /// <summary>
        /// True while a login request is in flight; LoginToSite returns at once while it is set, so
        /// the Enter key and a click cannot start two requests.
        /// </summary>
        private bool _loggingIn;

        private IContainer components;
        private GradientButton btnLoginToSite;
        private RoundTextbox txtPinCode;
        private Label lblSitePinDescription;
        private GradientButton btnCancel;
        private CircularProgressBar loader;
        private Label lblLoginFailed;

        #endregion

        public PinCode(string siteName, SiteItemEventArgs args)
        {
            Logger.Info(string.Format("Asking user to enter his PIN code for site {0} with id {1}", siteName, args.SiteId));
            _siteName = siteName;
            _args = args;

            InitializeComponent();

            InitializeTranslation();

            // The box starts empty, so login stays disabled until TxtPinCode_TextChanged sees
            // input.
            btnLoginToSite.Enabled = false;

            FocusControl = this.txtPinCode;
        }

        private void InitializeTranslation()
        {
            lblSitePinDescription.Text = Strings.Controls_Dialogs_PinCode_EnterPinMessage;
            txtPinCode.HintText = Strings.Controls_Dialogs_PinCode_PinCode;
            lblLoginFailed.Text = Strings.Controls_Dialogs_PinCode_WrongPinMessage;
            btnLoginToSite.Text = Strings.Controls_Dialogs_PinCode_LoginButton;
            btnCancel.Text = Strings.Controls_Dialogs_PinCode_CancelButton;

            if (Context.Rtl)
            {
                // In right-to-left layouts the spinner moves from its designer position x = 285 to
                // x = 30.
                loader.Left = 30;
            }
        }

        #region Event Handlers

        private async void PinCodeDialog_Load(object sender, EventArgs e)
        {
            // Enter only triggers a login while the login button is enabled.
            txtPinCode.EnterKeyPressed += TxtPinCode_EnterKeyPressed;
            await Context.Analytics.TrackPageview(
                "login_to_site",
                "Site Login (Enter PIN Code)",
                Context.UserSettings.Fingerprint,
                Context.UserInformation?.UserId.ToString(),
                Context.ScreenResolution,
                string.Format("{0}x{1}", Width, Height),
                null,
                Context.ColorDepth,
                "en",
                SessionControl.Start);
            // Focus moves to the PIN box only after the awaited pageview call returns.
            txtPinCode.Focus();
        }

        private void TxtPinCode_EnterKeyPressed(object sender, EventArgs e)
        {
            // The button's enabled state serves as the input check and as a busy check, since
            // LoginToSite disables it during a request.
            if (btnLoginToSite.Enabled)
                LoginToSite();
        }

        private void BtnLoginToSite_Click(object sender, EventArgs e)
        {
            LoginToSite();
        }

        private async void BtnCancel_Click(object sender, EventArgs e)
        {
            Logger.Info($"Login to site {_siteName} ({_args.SiteId}) was cancled by the user");
            await Context.Analytics.TrackEvent("Buttons", "Click", "Site Cancel Login", null, Context.UserSettings.Fingerprint, Context.UserInformation?.UserId.ToString());
            DialogBase.DialogResult = DialogResult.Cancel;
        }

        private void TxtPinCode_TextChanged(object sender, EventArgs e)
        {
            // Input equal to the hint text counts as empty, so a box showing only "PIN Code" keeps
            // login disabled while "1234" enables it.
            this.btnLoginToSite.Enabled = this.txtPinCode.Text.Length > 0 && this.txtPinCode.Text != this.txtPinCode.HintText;
        }

        #endregion

        #region Helper Methods

        private async void LoginToSite()
        {
            if (_loggingIn) return;
            
            _loggingIn = true;

            await Context.Analytics.TrackEvent("Buttons", "Click", "Site Login", null, Context.UserSettings.Fingerprint, Context.UserInformation?.UserId.ToString());
            // Disabling the button also makes the Enter handler ignore key presses until the
            // response arrives.
            btnLoginToSite.Enabled = false;

            loader.Show();

            // Try to authenticate
            SiteAuthResponse siteAuthResponse = await Context.RalnotixApi.LoginToSite(_args.SiteId, txtPinCode.Text);

            loader.Hide();
            // Re-enabled before the result is checked, so it applies to both success and failure.
            btnLoginToSite.Enabled = true;

            if (siteAuthResponse != null)
            {
                // Yay..
                Logger.Info($"User successfuly authnticated for site {_siteName} ({_args.SiteId})");
                await Context.Analytics.TrackEvent("Site Login", "Site Login Attempt", "Success", null, Context.UserSettings.Fingerprint, Context.UserInformation?.UserId.ToString());
                var cipher = new Cipher();
                // The expiry is stored in UTC, and the PIN is kept only in encrypted form, keyed
                // by the user fingerprint.
                var session = new SiteSession
                {
                    SessionId = siteAuthResponse.SessionId,
                    SessionExpiration = siteAuthResponse.ExpiresAt.ToUniversalTime(),
                    SiteId = _args.SiteId,
                    PIN = cipher.Encrypt(txtPinCode.Text, Context.UserSettings.Fingerprint)
                };

                // Back to the previous page :)
                DialogBase.DialogResult = DialogResult.OK;

                // The dialog result is set before the callback receives the session.
                PinCodeEntered(session);
            }
            else
            {
                // Pfff...
                Logger.Info($"Login to site {_siteName} ({_args.SiteId}) failed!");
                await Context.Analytics.TrackEvent("Site Login", "Site Login Attempt", "Failure", null, Context.UserSettings.Fingerprint, Context.UserInformation?.UserId.ToString());
                // Nothing in this class hides the label again, so it stays visible during later
                // attempts.
                lblLoginFailed.Show();

                // Clear the PIN code textbox
                txtPinCode.Text = string.Empty;
            }
            
            // Cleared after either branch so the user can try again.
            _loggingIn = false;
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The English texts set here are replaced by InitializeTranslation, which the constructor
        /// runs right after this method; the spinner starts hidden until a request begins.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSitePinDescription = new Label();
            this.loader = new CircularProgressBar();
            this.btnCancel = new GradientButton();
            this.btnLoginToSite = new GradientButton();
            this.txtPinCode = new RoundTextbox();
            this.lblLoginFailed = new Label();
            this.SuspendLayout();

            // lblSitePinDescription
            this.lblSitePinDescription.Font = new Font("Lato Semibold", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSitePinDescription.ForeColor = Color.FromArgb(142, 144, 148);
            this.lblSitePinDescription.Location = new Point(23, 30);
            this.lblSitePinDescription.Name = "lblSitePinDescription";
            this.lblSitePinDescription.Size = new Size(300, 18);
            this.lblSitePinDescription.TabIndex = 0;
            this.lblSitePinDescription.Text = "Please enter your site's PIN code number";

            // loader
            this.loader.AnimationSpeed = 100;
            this.loader.BackColor = Color.FromArgb(34, 43, 54);
            this.loader.BottomText = null;
            this.loader.BottomTextMargin = new Padding(0, 25, 0, 0);
            this.loader.Font = new Font("Microsoft Sans Serif", 72F, FontStyle.Bold);
            this.loader.ForeColor = Color.FromArgb(64, 64, 64);
            this.loader.InnerColor = Color.FromArgb(34, 43, 54);
            this.loader.InnerMargin = 2;
            this.loader.InnerWidth = -1;
            this.loader.Location = new Point(285, 60);
            this.loader.MarqueeAnimationSpeed = 500;
            this.loader.Name = "loader";
            this.loader.OuterColor = Color.FromArgb(12, 160, 198);
            this.loader.OuterMargin = -3;
            this.loader.OuterWidth = 3;
            this.loader.ProgressColor = Color.White;
            this.loader.ProgressWidth = 3;
            this.loader.SecondaryFont = new Font("Microsoft Sans Serif", 36F);
            this.loader.Size = new Size(34, 34);
            this.loader.StartAngle = 270;
            this.loader.Style = ProgressBarStyle.Marquee;
            this.loader.SubscriptColor = Color.FromArgb(166, 166, 166);
            this.loader.SubscriptMargin = new Padding(10, -35, 0, 0);
            this.loader.SubscriptText = ".23";
            this.loader.SuperscriptColor = Color.FromArgb(166, 166, 166);
            this.loader.SuperscriptMargin = new Padding(10, 35, 0, 0);
            this.loader.SuperscriptText = "°C";
            this.loader.TabIndex = 2;
            this.loader.TextMargin = new Padding(8, 8, 0, 0);
            this.loader.Value = 45;
            this.loader.Visible = false;

            // btnCancel
            this.btnCancel.Border3d = false;
            this.btnCancel.Border3dSize = 2;
            this.btnCancel.ColorDisabled = Color.Gray;
            this.btnCancel.ColorOff1 = Color.FromArgb(51, 63, 77);
            this.btnCancel.ColorOff2 = Color.FromArgb(51, 63, 77);
            this.btnCancel.ColorOn1 = Color.FromArgb(51, 63, 77);
            this.btnCancel.ColorOn2 = Color.FromArgb(51, 63, 77);
            this.btnCancel.Font = new Font("Lato", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.ImageDisabled = null;
            this.btnCancel.Location = new Point(183, 142);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Radius = 3;
            this.btnCancel.Shadow = false;
            this.btnCancel.ShadowColor = Color.Black;
            this.btnCancel.ShadowShift = 2;
            this.btnCancel.Size = new Size(140, 44);
            this.btnCancel.StretchImage = false;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.BtnCancel_Click);

            // btnLoginToSite
            this.btnLoginToSite.Border3d = false;
            this.btnLoginToSite.Border3dSize = 2;
            this.btnLoginToSite.ColorDisabled = Color.Gray;
            this.btnLoginToSite.ColorOff1 = Color.FromArgb(12, 160, 198);
            this.btnLoginToSite.ColorOff2 = Color.FromArgb(12, 160, 198);
            this.btnLoginToSite.ColorOn1 = Color.FromArgb(12, 160, 198);
            this.btnLoginToSite.ColorOn2 = Color.FromArgb(12, 160, 198);
            this.btnLoginToSite.Font = new Font("Lato", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnLoginToSite.ForeColor = Color.White;
            this.btnLoginToSite.ImageDisabled = null;
            this.btnLoginToSite.Location = new Point(23, 142);
            this.btnLoginToSite.Name = "btnLoginToSite";
            this.btnLoginToSite.Radius = 3;
            this.btnLoginToSite.Shadow = false;
            this.btnLoginToSite.ShadowColor = Color.Black;
            this.btnLoginToSite.ShadowShift = 2;
            this.btnLoginToSite.Size = new Size(140, 44);
            this.btnLoginToSite.StretchImage = false;
            this.btnLoginToSite.TabIndex = 4;
            this.btnLoginToSite.Text = "Login";
            this.btnLoginToSite.UseVisualStyleBackColor = true;
            this.btnLoginToSite.Click += new EventHandler(this.BtnLoginToSite_Click);

            // txtPinCode
            this.txtPinCode.AllowShowPassword = false;
            this.txtPinCode.ForeColor = Color.White;
            this.txtPinCode.HintText = "PIN Code";
            this.txtPinCode.HintTextColor = Color.FromArgb(104, 104, 104);
            this.txtPinCode.Image = null;
            this.txtPinCode.Location = new Point(23, 58);
            this.txtPinCode.Name = "txtPinCode";
            this.txtPinCode.Password = true;
            this.txtPinCode.Radius = 3;
            this.txtPinCode.ShowClearTextIcon = false;
            this.txtPinCode.Size = new Size(300, 40);
            this.txtPinCode.TabIndex = 1;
            this.txtPinCode.TextboxColor = Color.FromArgb(34, 43, 54);
            this.txtPinCode.TextChanged += new EventHandler(this.TxtPinCode_TextChanged);

            // lblLoginFailed
            this.lblLoginFailed.Font = new Font("Lato Semibold", 9.749999F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblLoginFailed.ForeColor = Color.Red;
            this.lblLoginFailed.Location = new Point(23, 108);
            this.lblLoginFailed.Name = "lblLoginFailed";
            this.lblLoginFailed.Size = new Size(300, 16);
            this.lblLoginFailed.TabIndex = 3;
            this.lblLoginFailed.Text = "Wrong PIN code!";
            this.lblLoginFailed.Visible = false;

            // PinCode
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblLoginFailed);
            this.Controls.Add(this.loader);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLoginToSite);
            this.Controls.Add(this.lblSitePinDescription);
            this.Controls.Add(this.txtPinCode);
            this.Name = "PinCode";
            this.Size = new Size(346, 209);
            this.Load += new EventHandler(this.PinCodeDialog_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
