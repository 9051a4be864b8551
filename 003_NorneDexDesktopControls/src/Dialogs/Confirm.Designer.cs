namespace NorneDex.Desktop.Controls.Dialogs
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using NorneDex.Desktop.Controls.Common;

    partial class Confirm
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components;

        private Panel pnlButtons;
        private GradientButton BtnYes;
        private GradientButton BtnNo;
        private Label LblMessage;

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
            this.BtnYes = new GradientButton();
            this.BtnNo = new GradientButton();
            this.LblMessage = new Label();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.BtnYes);
            this.pnlButtons.Controls.Add(this.BtnNo);
            this.pnlButtons.Location = new System.Drawing.Point(80, 145);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(340, 50);
            this.pnlButtons.TabIndex = 1;
            // 
            // BtnYes
            // 
            this.BtnYes.Border3d = false;
            this.BtnYes.Border3dSize = 2;
            this.BtnYes.ColorDisabled = Color.Gray;
            this.BtnYes.ColorOff1 = Color.FromArgb(12, 160, 198);
            this.BtnYes.ColorOff2 = Color.FromArgb(12, 160, 198);
            this.BtnYes.ColorOn1 = Color.FromArgb(12, 160, 198);
            this.BtnYes.ColorOn2 = Color.FromArgb(12, 160, 198);
            this.BtnYes.Font = new Font("Lato", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.BtnYes.ForeColor = Color.White;
            this.BtnYes.ImageDisabled = null;
            this.BtnYes.Location = new System.Drawing.Point(3, 3);
            this.BtnYes.Name = "BtnYes";
            this.BtnYes.Radius = 3;
            this.BtnYes.Shadow = false;
            this.BtnYes.ShadowColor = Color.Black;
            this.BtnYes.ShadowShift = 2;
            this.BtnYes.Size = new System.Drawing.Size(140, 44);
            this.BtnYes.StretchImage = false;
            this.BtnYes.TabIndex = 0;
            this.BtnYes.Text = "Yes";
            this.BtnYes.UseVisualStyleBackColor = true;
            this.BtnYes.Click += new System.EventHandler(this.BtnYes_Click);
            // 
            // BtnNo
            // 
            this.BtnNo.Border3d = false;
            this.BtnNo.Border3dSize = 2;
            this.BtnNo.ColorDisabled = Color.Gray;
            this.BtnNo.ColorOff1 = Color.FromArgb(12, 160, 198);
            this.BtnNo.ColorOff2 = Color.FromArgb(12, 160, 198);
            this.BtnNo.ColorOn1 = Color.FromArgb(12, 160, 198);
            this.BtnNo.ColorOn2 = Color.FromArgb(12, 160, 198);
            this.BtnNo.Font = new Font("Lato", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.BtnNo.ForeColor = Color.White;
            this.BtnNo.ImageDisabled = null;
            this.BtnNo.Location = new System.Drawing.Point(197, 3);
            this.BtnNo.Name = "BtnNo";
            this.BtnNo.Radius = 3;
            this.BtnNo.Shadow = false;
            this.BtnNo.ShadowColor = Color.Black;
            this.BtnNo.ShadowShift = 2;
            this.BtnNo.Size = new System.Drawing.Size(140, 44);
            this.BtnNo.StretchImage = false;
            this.BtnNo.TabIndex = 1;
            this.BtnNo.Text = "No";
            this.BtnNo.UseVisualStyleBackColor = true;
            this.BtnNo.Click += new System.EventHandler(this.BtnNo_Click);
            // 
            // LblMessage
            // 
            this.LblMessage.Font = new Font("Lato", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LblMessage.ForeColor = Color.FromArgb(142, 144, 148);
            this.LblMessage.Location = new System.Drawing.Point(40, 35);
            this.LblMessage.Name = "LblMessage";
            this.LblMessage.Size = new System.Drawing.Size(420, 100);
            this.LblMessage.TabIndex = 0;
            this.LblMessage.Text = "Message text";
            // 
            // Confirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.LblMessage);
            this.Name = "Confirm";
            this.Size = new System.Drawing.Size(500, 220);
            this.Resize += new System.EventHandler(this.Confirm_Resize);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
