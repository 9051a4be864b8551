/*
 * Dialog content asking the user to confirm logging out, with Log out and Cancel buttons. Both
 * handlers await an analytics event before acting, so the dialog stays open until tracking
 * finishes. Log out then raises LogoutConfirmed, while Cancel only logs. Either way the parent is
 * hidden last, and it must be a Dialog for that cast to succeed.
 */
using System;
using System.Drawing;
using NorneDex.Desktop.Controls.Common;
using NorneDex.Desktop.Interfaces;
using NorneDex.Desktop.Properties;

namespace NorneDex.Desktop.Controls.Dialogs
{
    /// <summary>
    /// Logout user control.
    /// </summary>
    public class Logout : System.Windows.Forms.UserControl, IDialogContent
    {
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        private System.ComponentModel.IContainer components;
        private GradientButton btnCancel;
        private GradientButton btnLogout;
        private System.Windows.Forms.Label lblLogout;

        /// <summary>
        /// Raised with a null EventArgs after the logout click is tracked and before the dialog
        /// hides; with no handler attached, the click only tracks and hides.
        /// </summary>
        public EventHandler LogoutConfirmed { get; set; }

        public DialogBase DialogBase { get; set; } = new DialogBase { Title = Strings.Controls_Dialogs_Logout_Title };

        public Logout()
        {
            InitializeComponent();

            // Replaces the designer placeholder texts, so it has to follow InitializeComponent.
            this.InitializeTranslation();
        }

        private void InitializeTranslation()
        {
            this.lblLogout.Text = Strings.Controls_Dialogs_Logout_Message;
            this.btnLogout.Text = Strings.Controls_Dialogs_Logout_LogoutButton;
            this.btnCancel.Text = Strings.Controls_Dialogs_Logout_CancelButton;
        }

        private async void BtnCancel_Click(object sender, EventArgs e)
        {
            logger.Info("Logout was cancled by the user");
            // A missing UserInformation yields a null userId rather than an exception.
            await Context.Analytics.TrackEvent("Buttons", "Click", "Cancel Logout", userId: Context.UserInformation?.UserId.ToString(), fingerprint: Context.UserSettings.Fingerprint);
            ((Dialog)this.Parent).Hide();
        }

        private async void BtnLogout_Click(object sender, EventArgs e)
        {
            await Context.Analytics.TrackEvent("Buttons", "Click", "Logout", userId: Context.UserInformation?.UserId.ToString(), fingerprint: Context.UserSettings.Fingerprint);
            this.LogoutConfirmed?.Invoke(this, null);
            ((Dialog)this.Parent).Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblLogout = new System.Windows.Forms.Label();
            this.btnCancel = new GradientButton();
            this.btnLogout = new GradientButton();
            this.SuspendLayout();
            // 
            // lblLogout
            // 
            this.lblLogout.AutoSize = true;
            this.lblLogout.Font = new Font("Lato", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLogout.ForeColor = Color.FromArgb(142, 144, 148);
            this.lblLogout.Location = new Point(39, 36);
            this.lblLogout.Name = "lblLogout";
            this.lblLogout.Size = new Size(369, 18);
            this.lblLogout.TabIndex = 12;
            this.lblLogout.Text = "Are you sure you want to log out of NorneDex Desktop?";
            // 
            // btnCancel
            // 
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
            this.btnCancel.Location = new Point(257, 95);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Radius = 3;
            this.btnCancel.Shadow = false;
            this.btnCancel.ShadowColor = Color.Black;
            this.btnCancel.ShadowShift = 2;
            this.btnCancel.Size = new Size(140, 44);
            this.btnCancel.StretchImage = false;
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
            // 
            // btnLogout
            // 
            this.btnLogout.Border3d = false;
            this.btnLogout.Border3dSize = 2;
            this.btnLogout.ColorDisabled = Color.Gray;
            this.btnLogout.ColorOff1 = Color.FromArgb(12, 160, 198);
            this.btnLogout.ColorOff2 = Color.FromArgb(12, 160, 198);
            this.btnLogout.ColorOn1 = Color.FromArgb(12, 160, 198);
            this.btnLogout.ColorOn2 = Color.FromArgb(12, 160, 198);
            this.btnLogout.Font = new Font("Lato", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnLogout.ForeColor = Color.White;
            this.btnLogout.ImageDisabled = null;
            this.btnLogout.Location = new Point(88, 95);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Radius = 3;
            this.btnLogout.Shadow = false;
            this.btnLogout.ShadowColor = Color.Black;
            this.btnLogout.ShadowShift = 2;
            this.btnLogout.Size = new Size(140, 44);
            this.btnLogout.StretchImage = false;
            this.btnLogout.TabIndex = 13;
            this.btnLogout.Text = "Log out";
            this.btnLogout.UseVisualStyleBackColor = true;
            this.btnLogout.Click += new EventHandler(this.BtnLogout_Click);
            // 
            // Logout
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLogout);
            this.Controls.Add(this.lblLogout);
            this.Name = "Logout";
            this.Size = new Size(492, 177);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
