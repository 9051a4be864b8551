namespace NorneDex.Desktop.Controls.Dialogs
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using NorneDex.Desktop.Controls.Common;

    partial class ConfirmWithAction
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components;

        private Panel pnlButtons;
        private GradientButton BtnOK;
        private GradientButton BtnCancel;
        private Label LblMessage;
        private Panel PanelActionProgress;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtons = new Panel();
            this.BtnOK = new GradientButton();
            this.BtnCancel = new GradientButton();
            this.LblMessage = new Label();
            this.PanelActionProgress = new Panel();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.BtnOK);
            this.pnlButtons.Controls.Add(this.BtnCancel);
            this.pnlButtons.Location = new System.Drawing.Point(80, 185);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(340, 50);
            this.pnlButtons.TabIndex = 1;
            // 
            // BtnOK
            // 
            this.BtnOK.Border3d = false;
            this.BtnOK.Border3dSize = 2;
            this.BtnOK.ColorDisabled = Color.Gray;
            this.BtnOK.ColorOff1 = Color.FromArgb(12, 160, 198);
            this.BtnOK.ColorOff2 = Color.FromArgb(12, 160, 198);
            this.BtnOK.ColorOn1 = Color.FromArgb(12, 160, 198);
            this.BtnOK.ColorOn2 = Color.FromArgb(12, 160, 198);
            this.BtnOK.Font = new Font("Lato", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.BtnOK.ForeColor = Color.White;
            this.BtnOK.ImageDisabled = null;
            this.BtnOK.Location = new System.Drawing.Point(3, 3);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Radius = 3;
            this.BtnOK.Shadow = false;
            this.BtnOK.ShadowColor = Color.Black;
            this.BtnOK.ShadowShift = 2;
            this.BtnOK.Size = new System.Drawing.Size(140, 44);
            this.BtnOK.StretchImage = false;
            this.BtnOK.TabIndex = 0;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Border3d = false;
            this.BtnCancel.Border3dSize = 2;
            this.BtnCancel.ColorDisabled = Color.Gray;
            this.BtnCancel.ColorOff1 = Color.FromArgb(12, 160, 198);
            this.BtnCancel.ColorOff2 = Color.FromArgb(12, 160, 198);
            this.BtnCancel.ColorOn1 = Color.FromArgb(12, 160, 198);
            this.BtnCancel.ColorOn2 = Color.FromArgb(12, 160, 198);
            this.BtnCancel.Font = new Font("Lato", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.BtnCancel.ForeColor = Color.White;
            this.BtnCancel.ImageDisabled = null;
            this.BtnCancel.Location = new System.Drawing.Point(197, 3);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Radius = 3;
            this.BtnCancel.Shadow = false;
            this.BtnCancel.ShadowColor = Color.Black;
            this.BtnCancel.ShadowShift = 2;
            this.BtnCancel.Size = new System.Drawing.Size(140, 44);
            this.BtnCancel.StretchImage = false;
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // LblMessage
            // 
            this.LblMessage.Font = new Font("Lato", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LblMessage.ForeColor = Color.FromArgb(142, 144, 148);
            this.LblMessage.Location = new System.Drawing.Point(50, 35);
            this.LblMessage.Name = "LblMessage";
            this.LblMessage.Size = new System.Drawing.Size(400, 135);
            this.LblMessage.TabIndex = 0;
            this.LblMessage.Text = "Message text";
            // 
            // PanelActionProgress
            // 
            this.PanelActionProgress.Font = new Font("Lato", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.PanelActionProgress.Location = new System.Drawing.Point(50, 35);
            this.PanelActionProgress.Name = "PanelActionProgress";
            this.PanelActionProgress.Size = new System.Drawing.Size(400, 200);
            this.PanelActionProgress.TabIndex = 2;
            // 
            // ConfirmWithAction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.LblMessage);
            this.Controls.Add(this.PanelActionProgress);
            this.Name = "ConfirmWithAction";
            this.Size = new System.Drawing.Size(500, 270);
            this.Resize += new System.EventHandler(this.ConfirmWithAction_Resize);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
