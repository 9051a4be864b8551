/*
 * Dialog content that shows the product title and a localized version line, with one OK button.
 * The constructor builds the controls and then replaces the designer placeholder texts with
 * localized ones. Clicking OK logs, awaits an analytics event and then hides the parent Dialog.
 */
using System;
using System.Drawing;
using NorneDex.Desktop.Controls.Common;
using NorneDex.Desktop.Interfaces;
using NorneDex.Desktop.Properties;

namespace NorneDex.Desktop.Controls.Dialogs
{
    /// <summary>
    /// About user control.
    /// </summary>
    public class About : System.Windows.Forms.UserControl, IDialogContent
    {
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblVersion;
        private GradientButton btnOk;
        private System.Windows.Forms.Label lblTitle;

        public DialogBase DialogBase { get; set; } = new DialogBase { Title = Strings.Controls_Dialogs_About_Title };

        public About()
        {
            this.InitializeComponent();

            // Must run after InitializeComponent, which creates the labels and button and sets the
            // placeholder texts that this overwrites.
            this.InitializeTranslation();
        }

        private void InitializeTranslation()
        {
            this.btnOk.Text = Strings.Controls_Dialogs_About_OK;

            this.lblVersion.Text = $"{Strings.Controls_Dialogs_About_Version} {Context.AppVersionWithBits}";
        }

        private async void BtnOk_Click(object sender, EventArgs e)
        {
            logger.Info("About was released by the user");

            // The dialog stays visible until the tracking task completes; the cast below throws if
            // this control is not hosted directly in a Dialog.
            await Context.Analytics.TrackEvent("Buttons", "Click", "About OK", userId: Context.UserInformation?.UserId.ToString(), fingerprint: Context.UserSettings.Fingerprint);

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
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnOk = new GradientButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new Font("Lato", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = Color.FromArgb(142, 144, 148);
            this.lblVersion.Location = new Point(0, 74);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(352, 18);
            this.lblVersion.TabIndex = 12;
            this.lblVersion.Text = "Version: ";
            this.lblVersion.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnOk
            // 
            this.btnOk.Border3d = false;
            this.btnOk.Border3dSize = 2;
            this.btnOk.ColorDisabled = Color.Gray;
            this.btnOk.ColorOff1 = Color.FromArgb(12, 160, 198);
            this.btnOk.ColorOff2 = Color.FromArgb(12, 160, 198);
            this.btnOk.ColorOn1 = Color.FromArgb(12, 160, 198);
            this.btnOk.ColorOn2 = Color.FromArgb(12, 160, 198);
            this.btnOk.ForeColor = Color.White;
            this.btnOk.ImageDisabled = null;
            this.btnOk.Location = new Point(110, 129);
            this.btnOk.Name = "btnOk";
            this.btnOk.Radius = 3;
            this.btnOk.Shadow = false;
            this.btnOk.ShadowColor = Color.Black;
            this.btnOk.ShadowShift = 2;
            this.btnOk.Size = new Size(140, 44);
            this.btnOk.StretchImage = false;
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.BtnOk_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(0, 22);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(352, 37);
            this.lblTitle.TabIndex = 14;
            this.lblTitle.Text = "NorneDex Desktop";
            this.lblTitle.TextAlign = ContentAlignment.TopCenter;
            // 
            // About
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblVersion);
            this.Name = "About";
            this.Size = new Size(352, 192);
            this.ResumeLayout(false);
        }
    }
}
