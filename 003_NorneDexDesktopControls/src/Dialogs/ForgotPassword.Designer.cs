namespace NorneDex.Desktop.Controls.Dialogs
{
    partial class ForgotPassword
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
            this.BtnForgotPasswordSubmit = new NorneDex.Desktop.Controls.Common.GradientButton();
            this.BtnForgotPasswordCancel = new NorneDex.Desktop.Controls.Common.GradientButton();
            this.TextForgotPasswordEmail = new NorneDex.Desktop.Controls.Common.RoundTextbox();
            this.LabelForgotPasswordEmail = new System.Windows.Forms.Label();
            this.LabelForgotPasswordMessage = new System.Windows.Forms.Label();
            this.LabelError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BtnForgotPasswordSubmit
            // 
            this.BtnForgotPasswordSubmit.Border3d = false;
            this.BtnForgotPasswordSubmit.Border3dSize = 2;
            this.BtnForgotPasswordSubmit.ColorDisabled = System.Drawing.Color.Gray;
            this.BtnForgotPasswordSubmit.ColorOff1 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.BtnForgotPasswordSubmit.ColorOff2 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.BtnForgotPasswordSubmit.ColorOn1 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.BtnForgotPasswordSubmit.ColorOn2 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.BtnForgotPasswordSubmit.Font = new System.Drawing.Font("Lato", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnForgotPasswordSubmit.ForeColor = System.Drawing.Color.White;
            this.BtnForgotPasswordSubmit.ImageDisabled = null;
            this.BtnForgotPasswordSubmit.Location = new System.Drawing.Point(25, 216);
            this.BtnForgotPasswordSubmit.Name = "BtnForgotPasswordSubmit";
            this.BtnForgotPasswordSubmit.Radius = 3;
            this.BtnForgotPasswordSubmit.Shadow = false;
            this.BtnForgotPasswordSubmit.ShadowColor = System.Drawing.Color.Black;
            this.BtnForgotPasswordSubmit.ShadowShift = 2;
            this.BtnForgotPasswordSubmit.Size = new System.Drawing.Size(228, 44);
            this.BtnForgotPasswordSubmit.StretchImage = false;
            this.BtnForgotPasswordSubmit.TabIndex = 5;
            this.BtnForgotPasswordSubmit.Text = "Reset Password";
            this.BtnForgotPasswordSubmit.UseVisualStyleBackColor = true;
            this.BtnForgotPasswordSubmit.Click += new System.EventHandler(this.BtnForgotPasswordSubmit_Click);
            // 
            // BtnForgotPasswordCancel
            // 
            this.BtnForgotPasswordCancel.Border3d = false;
            this.BtnForgotPasswordCancel.Border3dSize = 2;
            this.BtnForgotPasswordCancel.ColorDisabled = System.Drawing.Color.Gray;
            this.BtnForgotPasswordCancel.ColorOff1 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.BtnForgotPasswordCancel.ColorOff2 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.BtnForgotPasswordCancel.ColorOn1 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.BtnForgotPasswordCancel.ColorOn2 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.BtnForgotPasswordCancel.Font = new System.Drawing.Font("Lato", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnForgotPasswordCancel.ForeColor = System.Drawing.Color.White;
            this.BtnForgotPasswordCancel.ImageDisabled = null;
            this.BtnForgotPasswordCancel.Location = new System.Drawing.Point(285, 216);
            this.BtnForgotPasswordCancel.Name = "BtnForgotPasswordCancel";
            this.BtnForgotPasswordCancel.Radius = 3;
            this.BtnForgotPasswordCancel.Shadow = false;
            this.BtnForgotPasswordCancel.ShadowColor = System.Drawing.Color.Black;
            this.BtnForgotPasswordCancel.ShadowShift = 2;
            this.BtnForgotPasswordCancel.Size = new System.Drawing.Size(140, 44);
            this.BtnForgotPasswordCancel.StretchImage = false;
            this.BtnForgotPasswordCancel.TabIndex = 6;
            this.BtnForgotPasswordCancel.Text = "Cancel";
            this.BtnForgotPasswordCancel.UseVisualStyleBackColor = true;
            this.BtnForgotPasswordCancel.Click += new System.EventHandler(this.BtnForgotPasswordCancel_Click);
            // 
            // TextForgotPasswordEmail
            // 
            this.TextForgotPasswordEmail.AllowShowPassword = false;
            this.TextForgotPasswordEmail.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.TextForgotPasswordEmail.ForeColor = System.Drawing.Color.White;
            this.TextForgotPasswordEmail.HintText = "";
            this.TextForgotPasswordEmail.HintTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.TextForgotPasswordEmail.Image = null;
            this.TextForgotPasswordEmail.Location = new System.Drawing.Point(25, 121);
            this.TextForgotPasswordEmail.Name = "TextForgotPasswordEmail";
            this.TextForgotPasswordEmail.Password = false;
            this.TextForgotPasswordEmail.Radius = 3;
            this.TextForgotPasswordEmail.ShowClearTextIcon = false;
            this.TextForgotPasswordEmail.Size = new System.Drawing.Size(400, 40);
            this.TextForgotPasswordEmail.TabIndex = 3;
            this.TextForgotPasswordEmail.TextboxColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(43)))), ((int)(((byte)(54)))));
            this.TextForgotPasswordEmail.TextChanged += new System.EventHandler(this.TextForgotPasswordEmail_TextChanged);
            // 
            // LabelForgotPasswordEmail
            // 
            this.LabelForgotPasswordEmail.Font = new System.Drawing.Font("Lato", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelForgotPasswordEmail.ForeColor = System.Drawing.Color.White;
            this.LabelForgotPasswordEmail.Location = new System.Drawing.Point(25, 96);
            this.LabelForgotPasswordEmail.Name = "LabelForgotPasswordEmail";
            this.LabelForgotPasswordEmail.Size = new System.Drawing.Size(400, 20);
            this.LabelForgotPasswordEmail.TabIndex = 2;
            this.LabelForgotPasswordEmail.Text = "Email";
            // 
            // LabelForgotPasswordMessage
            // 
            this.LabelForgotPasswordMessage.Font = new System.Drawing.Font("Lato", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelForgotPasswordMessage.ForeColor = System.Drawing.Color.White;
            this.LabelForgotPasswordMessage.Location = new System.Drawing.Point(25, 28);
            this.LabelForgotPasswordMessage.Name = "LabelForgotPasswordMessage";
            this.LabelForgotPasswordMessage.Size = new System.Drawing.Size(400, 37);
            this.LabelForgotPasswordMessage.TabIndex = 1;
            this.LabelForgotPasswordMessage.Text = "Enter your email below and we will send you password reset instructions";
            // 
            // LabelError
            // 
            this.LabelError.Font = new System.Drawing.Font("Lato", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelError.ForeColor = System.Drawing.Color.Red;
            this.LabelError.Location = new System.Drawing.Point(25, 168);
            this.LabelError.Name = "LabelError";
            this.LabelError.Size = new System.Drawing.Size(400, 34);
            this.LabelError.TabIndex = 4;
            this.LabelError.Text = "Error text";
            this.LabelError.Visible = false;
            // 
            // ForgotPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.LabelError);
            this.Controls.Add(this.LabelForgotPasswordMessage);
            this.Controls.Add(this.BtnForgotPasswordSubmit);
            this.Controls.Add(this.BtnForgotPasswordCancel);
            this.Controls.Add(this.TextForgotPasswordEmail);
            this.Controls.Add(this.LabelForgotPasswordEmail);
            this.Name = "ForgotPassword";
            this.Size = new System.Drawing.Size(450, 285);
            this.ResumeLayout(false);

        }

        #endregion

        private Common.GradientButton BtnForgotPasswordSubmit;
        private Common.GradientButton BtnForgotPasswordCancel;
        private Common.RoundTextbox TextForgotPasswordEmail;
        private System.Windows.Forms.Label LabelForgotPasswordEmail;
        private System.Windows.Forms.Label LabelForgotPasswordMessage;
        private System.Windows.Forms.Label LabelError;
    }
}
