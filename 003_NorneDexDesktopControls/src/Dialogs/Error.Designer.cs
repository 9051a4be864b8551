namespace NorneDex.Desktop.Controls.Dialogs
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using NorneDex.Desktop.Controls.Common;

    partial class Error
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components;

        private GradientButton btnOK;
        private Label lblErrorMessage;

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
            lblErrorMessage = new Label();
            btnOK = new GradientButton();
            this.SuspendLayout();
            // 
            // lblErrorMessage
            // 
            this.lblErrorMessage.Font = new Font("Lato", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblErrorMessage.ForeColor = Color.FromArgb(142, 144, 148);
            this.lblErrorMessage.Location = new System.Drawing.Point(25, 35);
            this.lblErrorMessage.Name = "lblErrorMessage";
            this.lblErrorMessage.Size = new System.Drawing.Size(375, 85);
            this.lblErrorMessage.TabIndex = 0;
            this.lblErrorMessage.Text = "Error message";
            // 
            // btnOK
            // 
            this.btnOK.Border3d = false;
            this.btnOK.Border3dSize = 2;
            this.btnOK.ColorDisabled = Color.Gray;
            this.btnOK.ColorOff1 = Color.FromArgb(12, 160, 198);
            this.btnOK.ColorOff2 = Color.FromArgb(12, 160, 198);
            this.btnOK.ColorOn1 = Color.FromArgb(12, 160, 198);
            this.btnOK.ColorOn2 = Color.FromArgb(12, 160, 198);
            this.btnOK.Font = new Font("Lato", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.ImageDisabled = null;
            this.btnOK.Location = new System.Drawing.Point(140, 132);
            this.btnOK.Name = "btnOK";
            this.btnOK.Radius = 3;
            this.btnOK.Shadow = false;
            this.btnOK.ShadowColor = Color.Black;
            this.btnOK.ShadowShift = 2;
            this.btnOK.Size = new System.Drawing.Size(140, 44);
            this.btnOK.StretchImage = false;
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // Error
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblErrorMessage);
            this.Controls.Add(this.btnOK);
            this.Name = "Error";
            this.Size = new System.Drawing.Size(420, 200);
            this.Resize += new System.EventHandler(this.Error_Resize);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
