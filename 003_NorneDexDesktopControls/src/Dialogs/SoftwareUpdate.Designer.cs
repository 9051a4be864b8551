using NorneDex.Desktop.Controls.Common;

namespace NorneDex.Desktop.Controls.Dialogs
{
    partial class SoftwareUpdate
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUpdateMessage = new System.Windows.Forms.Label();
            this.lblUpdateReleaseNotes = new System.Windows.Forms.Label();
            this.panelVersionMessage = new System.Windows.Forms.Panel();
            this.panelReleaseNotes = new System.Windows.Forms.Panel();
            this.lblQuestion = new System.Windows.Forms.Label();
            this.btnLater = new NorneDex.Desktop.Controls.Common.GradientButton();
            this.btnCancel = new NorneDex.Desktop.Controls.Common.GradientButton();
            this.btnUpdate = new NorneDex.Desktop.Controls.Common.GradientButton();
            this.pbDownload = new System.Windows.Forms.ProgressBar();
            this.panelDownloadAndInstall = new System.Windows.Forms.Panel();
            this.panelVersionMessage.SuspendLayout();
            this.panelReleaseNotes.SuspendLayout();
            this.panelDownloadAndInstall.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUpdateMessage
            // 
            this.lblUpdateMessage.Font = new System.Drawing.Font("Lato", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(144)))), ((int)(((byte)(148)))));
            this.lblUpdateMessage.Location = new System.Drawing.Point(18, 11);
            this.lblUpdateMessage.Name = "lblUpdateMessage";
            this.lblUpdateMessage.Size = new System.Drawing.Size(433, 18);
            this.lblUpdateMessage.TabIndex = 5;
            this.lblUpdateMessage.Text = "NorneDex Desktop x.x.x is available to install.";
            // 
            // lblUpdateReleaseNotes
            // 
            this.lblUpdateReleaseNotes.AutoSize = true;
            this.lblUpdateReleaseNotes.Font = new System.Drawing.Font("Lato", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateReleaseNotes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(144)))), ((int)(((byte)(148)))));
            this.lblUpdateReleaseNotes.Location = new System.Drawing.Point(15, 11);
            this.lblUpdateReleaseNotes.MaximumSize = new System.Drawing.Size(436, 0);
            this.lblUpdateReleaseNotes.Name = "lblUpdateReleaseNotes";
            this.lblUpdateReleaseNotes.Size = new System.Drawing.Size(436, 18);
            this.lblUpdateReleaseNotes.TabIndex = 15;
            this.lblUpdateReleaseNotes.Text = "This update includes the following:";
            // 
            // panelVersionMessage
            // 
            this.panelVersionMessage.Controls.Add(this.lblUpdateMessage);
            this.panelVersionMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVersionMessage.Location = new System.Drawing.Point(0, 0);
            this.panelVersionMessage.Name = "panelVersionMessage";
            this.panelVersionMessage.Size = new System.Drawing.Size(467, 40);
            this.panelVersionMessage.TabIndex = 16;
            // 
            // panelReleaseNotes
            // 
            this.panelReleaseNotes.AutoSize = true;
            this.panelReleaseNotes.Controls.Add(this.lblUpdateReleaseNotes);
            this.panelReleaseNotes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelReleaseNotes.Location = new System.Drawing.Point(0, 40);
            this.panelReleaseNotes.Name = "panelReleaseNotes";
            this.panelReleaseNotes.Size = new System.Drawing.Size(467, 29);
            this.panelReleaseNotes.TabIndex = 17;
            this.panelReleaseNotes.Visible = false;
            // 
            // lblQuestion
            // 
            this.lblQuestion.Font = new System.Drawing.Font("Lato", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuestion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(144)))), ((int)(((byte)(148)))));
            this.lblQuestion.Location = new System.Drawing.Point(15, 11);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(436, 18);
            this.lblQuestion.TabIndex = 12;
            this.lblQuestion.Text = "Would you like to download and install it?";
            // 
            // btnLater
            // 
            this.btnLater.Border3d = false;
            this.btnLater.Border3dSize = 2;
            this.btnLater.ColorDisabled = System.Drawing.Color.Gray;
            this.btnLater.ColorOff1 = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(63)))), ((int)(((byte)(77)))));
            this.btnLater.ColorOff2 = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(63)))), ((int)(((byte)(77)))));
            this.btnLater.ColorOn1 = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(63)))), ((int)(((byte)(77)))));
            this.btnLater.ColorOn2 = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(63)))), ((int)(((byte)(77)))));
            this.btnLater.Font = new System.Drawing.Font("Lato", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLater.ForeColor = System.Drawing.Color.White;
            this.btnLater.ImageDisabled = null;
            this.btnLater.Location = new System.Drawing.Point(258, 57);
            this.btnLater.Name = "btnLater";
            this.btnLater.Radius = 3;
            this.btnLater.Shadow = false;
            this.btnLater.ShadowColor = System.Drawing.Color.Black;
            this.btnLater.ShadowShift = 2;
            this.btnLater.Size = new System.Drawing.Size(140, 44);
            this.btnLater.StretchImage = false;
            this.btnLater.TabIndex = 14;
            this.btnLater.Text = "Later";
            this.btnLater.UseVisualStyleBackColor = true;
            this.btnLater.Click += new System.EventHandler(this.BtnLater_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Border3d = false;
            this.btnCancel.Border3dSize = 2;
            this.btnCancel.ColorDisabled = System.Drawing.Color.Gray;
            this.btnCancel.ColorOff1 = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(63)))), ((int)(((byte)(77)))));
            this.btnCancel.ColorOff2 = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(63)))), ((int)(((byte)(77)))));
            this.btnCancel.ColorOn1 = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(63)))), ((int)(((byte)(77)))));
            this.btnCancel.ColorOn2 = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(63)))), ((int)(((byte)(77)))));
            this.btnCancel.Font = new System.Drawing.Font("Lato", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.ImageDisabled = null;
            this.btnCancel.Location = new System.Drawing.Point(160, 57);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Radius = 3;
            this.btnCancel.Shadow = false;
            this.btnCancel.ShadowColor = System.Drawing.Color.Black;
            this.btnCancel.ShadowShift = 2;
            this.btnCancel.Size = new System.Drawing.Size(140, 44);
            this.btnCancel.StretchImage = false;
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Border3d = false;
            this.btnUpdate.Border3dSize = 2;
            this.btnUpdate.ColorDisabled = System.Drawing.Color.Gray;
            this.btnUpdate.ColorOff1 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.btnUpdate.ColorOff2 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.btnUpdate.ColorOn1 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.btnUpdate.ColorOn2 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.btnUpdate.Font = new System.Drawing.Font("Lato", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.ForeColor = System.Drawing.Color.White;
            this.btnUpdate.ImageDisabled = null;
            this.btnUpdate.Location = new System.Drawing.Point(67, 57);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Radius = 3;
            this.btnUpdate.Shadow = false;
            this.btnUpdate.ShadowColor = System.Drawing.Color.Black;
            this.btnUpdate.ShadowShift = 2;
            this.btnUpdate.Size = new System.Drawing.Size(140, 44);
            this.btnUpdate.StretchImage = false;
            this.btnUpdate.TabIndex = 10;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.BtnUpdate_Click);
            // 
            // pbDownload
            // 
            this.pbDownload.Location = new System.Drawing.Point(18, 28);
            this.pbDownload.Name = "pbDownload";
            this.pbDownload.Size = new System.Drawing.Size(417, 23);
            this.pbDownload.TabIndex = 13;
            this.pbDownload.Visible = false;
            // 
            // panelDownloadAndInstall
            // 
            this.panelDownloadAndInstall.Controls.Add(this.pbDownload);
            this.panelDownloadAndInstall.Controls.Add(this.btnUpdate);
            this.panelDownloadAndInstall.Controls.Add(this.btnCancel);
            this.panelDownloadAndInstall.Controls.Add(this.btnLater);
            this.panelDownloadAndInstall.Controls.Add(this.lblQuestion);
            this.panelDownloadAndInstall.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDownloadAndInstall.Location = new System.Drawing.Point(0, 69);
            this.panelDownloadAndInstall.Name = "panelDownloadAndInstall";
            this.panelDownloadAndInstall.Size = new System.Drawing.Size(467, 114);
            this.panelDownloadAndInstall.TabIndex = 18;
            // 
            // SoftwareUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.panelDownloadAndInstall);
            this.Controls.Add(this.panelReleaseNotes);
            this.Controls.Add(this.panelVersionMessage);
            this.Name = "SoftwareUpdate";
            this.Size = new System.Drawing.Size(467, 184);
            this.panelVersionMessage.ResumeLayout(false);
            this.panelReleaseNotes.ResumeLayout(false);
            this.panelDownloadAndInstall.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblUpdateMessage;
        private System.Windows.Forms.Label lblUpdateReleaseNotes;
        private System.Windows.Forms.Panel panelVersionMessage;
        private System.Windows.Forms.Panel panelReleaseNotes;
        private System.Windows.Forms.Label lblQuestion;
        private GradientButton btnLater;
        private GradientButton btnCancel;
        private GradientButton btnUpdate;
        private System.Windows.Forms.ProgressBar pbDownload;
        private System.Windows.Forms.Panel panelDownloadAndInstall;
    }
}
