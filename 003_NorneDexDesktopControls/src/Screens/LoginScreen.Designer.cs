namespace NorneDex.Desktop.Controls.Screens
{
    partial class LoginScreen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginScreen));
            this.backgroundImage = new System.Windows.Forms.PictureBox();
            this.titleLogoContainer = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.WelcomeLabel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ralnotixLogo = new System.Windows.Forms.PictureBox();
            this.loginFormContainer = new System.Windows.Forms.Panel();
            this.LinkLabelForgotPassword = new System.Windows.Forms.LinkLabel();
            this.LanguageLabel = new System.Windows.Forms.Label();
            this.GlobeImage = new System.Windows.Forms.PictureBox();
            this.lblShowPassword = new System.Windows.Forms.Label();
            this.pnlRememberedLogin = new System.Windows.Forms.Panel();
            this.LoginFailedLabel = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.cbRemember = new System.Windows.Forms.CheckBox();
            this.LoginButton = new Controls.Common.GradientButton();
            this.txtPassword = new Controls.Common.RoundTextbox();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.txtUsername = new Controls.Common.RoundTextbox();
            this.EmailLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundImage)).BeginInit();
            this.titleLogoContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ralnotixLogo)).BeginInit();
            this.loginFormContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GlobeImage)).BeginInit();
            this.SuspendLayout();
            // 
            // backgroundImage
            // 
            this.backgroundImage.BackColor = System.Drawing.Color.Transparent;
            this.backgroundImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backgroundImage.Image = ((System.Drawing.Image)(resources.GetObject("backgroundImage.Image")));
            this.backgroundImage.Location = new System.Drawing.Point(0, 0);
            this.backgroundImage.Name = "backgroundImage";
            this.backgroundImage.Size = new System.Drawing.Size(998, 674);
            this.backgroundImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.backgroundImage.TabIndex = 0;
            this.backgroundImage.TabStop = false;
            // 
            // titleLogoContainer
            // 
            this.titleLogoContainer.BackColor = System.Drawing.Color.FromArgb(33, 41, 51);
            this.titleLogoContainer.Controls.Add(this.panel1);
            this.titleLogoContainer.Controls.Add(this.ralnotixLogo);
            this.titleLogoContainer.Location = new System.Drawing.Point(435, 129);
            this.titleLogoContainer.Name = "titleLogoContainer";
            this.titleLogoContainer.Size = new System.Drawing.Size(204, 101);
            this.titleLogoContainer.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(33, 41, 51);
            this.panel1.Controls.Add(this.WelcomeLabel);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(0, 53);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(207, 39);
            this.panel1.TabIndex = 0;
            // 
            // WelcomeLabel
            // 
            this.WelcomeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WelcomeLabel.ForeColor = System.Drawing.Color.FromArgb(234, 236, 237);
            this.WelcomeLabel.Location = new System.Drawing.Point(0, 8);
            this.WelcomeLabel.Name = "WelcomeLabel";
            this.WelcomeLabel.Size = new System.Drawing.Size(204, 25);
            this.WelcomeLabel.TabIndex = 0;
            this.WelcomeLabel.Text = "Welcome";
            this.WelcomeLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(243, 117, 100);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(207, 3);
            this.panel2.TabIndex = 1;
            // 
            // ralnotixLogo
            // 
            this.ralnotixLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.ralnotixLogo.Image = ((System.Drawing.Image)(resources.GetObject("ralnotixLogo.Image")));
            this.ralnotixLogo.Location = new System.Drawing.Point(0, 0);
            this.ralnotixLogo.Name = "ralnotixLogo";
            this.ralnotixLogo.Size = new System.Drawing.Size(204, 40);
            this.ralnotixLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ralnotixLogo.TabIndex = 0;
            this.ralnotixLogo.TabStop = false;
            // 
            // loginFormContainer
            // 
            this.loginFormContainer.BackColor = System.Drawing.Color.FromArgb(29, 33, 41);
            this.loginFormContainer.Controls.Add(this.LinkLabelForgotPassword);
            this.loginFormContainer.Controls.Add(this.LanguageLabel);
            this.loginFormContainer.Controls.Add(this.GlobeImage);
            this.loginFormContainer.Controls.Add(this.lblShowPassword);
            this.loginFormContainer.Controls.Add(this.pnlRememberedLogin);
            this.loginFormContainer.Controls.Add(this.LoginFailedLabel);
            this.loginFormContainer.Controls.Add(this.lblVersion);
            this.loginFormContainer.Controls.Add(this.cbRemember);
            this.loginFormContainer.Controls.Add(this.LoginButton);
            this.loginFormContainer.Controls.Add(this.txtPassword);
            this.loginFormContainer.Controls.Add(this.PasswordLabel);
            this.loginFormContainer.Controls.Add(this.txtUsername);
            this.loginFormContainer.Controls.Add(this.EmailLabel);
            this.loginFormContainer.Location = new System.Drawing.Point(359, 248);
            this.loginFormContainer.Name = "loginFormContainer";
            this.loginFormContainer.Size = new System.Drawing.Size(308, 364);
            this.loginFormContainer.TabIndex = 1;
            // 
            // LinkLabelForgotPassword
            // 
            this.LinkLabelForgotPassword.ActiveLinkColor = System.Drawing.Color.FromArgb(12, 160, 198);
            this.LinkLabelForgotPassword.AutoEllipsis = true;
            this.LinkLabelForgotPassword.LinkColor = System.Drawing.Color.FromArgb(12, 160, 198);
            this.LinkLabelForgotPassword.Location = new System.Drawing.Point(173, 185);
            this.LinkLabelForgotPassword.Name = "LinkLabelForgotPassword";
            this.LinkLabelForgotPassword.Size = new System.Drawing.Size(130, 17);
            this.LinkLabelForgotPassword.TabIndex = 7;
            this.LinkLabelForgotPassword.TabStop = true;
            this.LinkLabelForgotPassword.Text = "Forgot Password";
            this.LinkLabelForgotPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LinkLabelForgotPassword.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelForgotPassword_LinkClicked);
            // 
            // LanguageLabel
            // 
            this.LanguageLabel.AutoSize = true;
            this.LanguageLabel.ForeColor = System.Drawing.Color.White;
            this.LanguageLabel.Location = new System.Drawing.Point(23, 342);
            this.LanguageLabel.Name = "LanguageLabel";
            this.LanguageLabel.Size = new System.Drawing.Size(72, 13);
            this.LanguageLabel.TabIndex = 10;
            this.LanguageLabel.Text = "English (USA)";
            this.LanguageLabel.Click += new System.EventHandler(this.LanguageSelection_Click);
            // 
            // GlobeImage
            // 
            this.GlobeImage.Image = global::NorneDex.Desktop.Properties.Resources.Icon_Global;
            this.GlobeImage.Location = new System.Drawing.Point(2, 340);
            this.GlobeImage.Name = "GlobeImage";
            this.GlobeImage.Size = new System.Drawing.Size(18, 17);
            this.GlobeImage.TabIndex = 8;
            this.GlobeImage.TabStop = false;
            this.GlobeImage.Click += new System.EventHandler(this.LanguageSelection_Click);
            // 
            // lblShowPassword
            // 
            this.lblShowPassword.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblShowPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShowPassword.ForeColor = System.Drawing.Color.DimGray;
            this.lblShowPassword.Image = global::NorneDex.Desktop.Properties.Resources.Icon_Eye;
            this.lblShowPassword.Location = new System.Drawing.Point(266, 147);
            this.lblShowPassword.Name = "lblShowPassword";
            this.lblShowPassword.Size = new System.Drawing.Size(28, 20);
            this.lblShowPassword.TabIndex = 5;
            this.lblShowPassword.Visible = false;
            this.lblShowPassword.Click += new System.EventHandler(this.LblShowPassword_Click);
            // 
            // pnlRememberedLogin
            // 
            this.pnlRememberedLogin.BackColor = System.Drawing.Color.FromArgb(29, 33, 41);
            this.pnlRememberedLogin.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRememberedLogin.Location = new System.Drawing.Point(0, 0);
            this.pnlRememberedLogin.Name = "pnlRememberedLogin";
            this.pnlRememberedLogin.Size = new System.Drawing.Size(308, 10);
            this.pnlRememberedLogin.TabIndex = 0;
            this.pnlRememberedLogin.Visible = false;
            // 
            // LoginFailedLabel
            // 
            this.LoginFailedLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoginFailedLabel.ForeColor = System.Drawing.Color.FromArgb(205, 68, 96);
            this.LoginFailedLabel.Location = new System.Drawing.Point(1, 290);
            this.LoginFailedLabel.Name = "LoginFailedLabel";
            this.LoginFailedLabel.Size = new System.Drawing.Size(306, 43);
            this.LoginFailedLabel.TabIndex = 9;
            this.LoginFailedLabel.Text = "Username or Password are incorrect. Login failed. Please try again";
            this.LoginFailedLabel.Visible = false;
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Location = new System.Drawing.Point(145, 342);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVersion.Size = new System.Drawing.Size(158, 13);
            this.lblVersion.TabIndex = 11;
            this.lblVersion.Text = "Version";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbRemember
            // 
            this.cbRemember.AutoEllipsis = true;
            this.cbRemember.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbRemember.ForeColor = System.Drawing.Color.FromArgb(234, 236, 237);
            this.cbRemember.Location = new System.Drawing.Point(7, 185);
            this.cbRemember.Name = "cbRemember";
            this.cbRemember.Size = new System.Drawing.Size(160, 18);
            this.cbRemember.TabIndex = 6;
            this.cbRemember.Text = "Remember me";
            this.cbRemember.UseVisualStyleBackColor = true;
            this.cbRemember.CheckedChanged += new System.EventHandler(this.CbRemember_CheckedChanged);
            // 
            // LoginButton
            // 
            this.LoginButton.Border3d = false;
            this.LoginButton.Border3dSize = 2;
            this.LoginButton.ColorDisabled = System.Drawing.Color.Gray;
            this.LoginButton.ColorOff1 = System.Drawing.Color.FromArgb(12, 160, 198);
            this.LoginButton.ColorOff2 = System.Drawing.Color.FromArgb(12, 160, 198);
            this.LoginButton.ColorOn1 = System.Drawing.Color.FromArgb(12, 160, 198);
            this.LoginButton.ColorOn2 = System.Drawing.Color.FromArgb(12, 160, 198);
            this.LoginButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoginButton.ForeColor = System.Drawing.Color.White;
            this.LoginButton.ImageDisabled = null;
            this.LoginButton.Location = new System.Drawing.Point(3, 232);
            this.LoginButton.Name = "LoginButton";
            this.LoginButton.Radius = 5;
            this.LoginButton.Shadow = false;
            this.LoginButton.ShadowColor = System.Drawing.Color.Black;
            this.LoginButton.ShadowShift = 2;
            this.LoginButton.Size = new System.Drawing.Size(300, 51);
            this.LoginButton.StretchImage = false;
            this.LoginButton.TabIndex = 8;
            this.LoginButton.Text = "Login";
            this.LoginButton.UseVisualStyleBackColor = true;
            this.LoginButton.Click += new System.EventHandler(this.LoginButton_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.AllowShowPassword = false;
            this.txtPassword.ForeColor = System.Drawing.Color.FromArgb(29, 33, 41);
            this.txtPassword.HintText = "Password";
            this.txtPassword.HintTextColor = System.Drawing.Color.FromArgb(29, 33, 41);
            this.txtPassword.Image = null;
            this.txtPassword.Location = new System.Drawing.Point(3, 136);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Password = true;
            this.txtPassword.Radius = 5;
            this.txtPassword.ShowClearTextIcon = false;
            this.txtPassword.Size = new System.Drawing.Size(300, 40);
            this.txtPassword.TabIndex = 4;
            this.txtPassword.TextboxColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.txtPassword.EnterKeyPressed += new System.EventHandler(this.TxtPassword_EnterKeyPressed);
            this.txtPassword.TextChanged += new System.EventHandler(this.TxtPassword_TextChanged);
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtPassword_KeyPress);
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PasswordLabel.ForeColor = System.Drawing.Color.FromArgb(234, 236, 237);
            this.PasswordLabel.Location = new System.Drawing.Point(3, 103);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(295, 24);
            this.PasswordLabel.TabIndex = 3;
            this.PasswordLabel.Text = "Password";
            // 
            // txtUsername
            // 
            this.txtUsername.AllowShowPassword = false;
            this.txtUsername.ForeColor = System.Drawing.Color.FromArgb(29, 33, 41);
            this.txtUsername.HintText = "Email";
            this.txtUsername.HintTextColor = System.Drawing.Color.FromArgb(29, 33, 41);
            this.txtUsername.Image = null;
            this.txtUsername.Location = new System.Drawing.Point(3, 36);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Password = false;
            this.txtUsername.Radius = 5;
            this.txtUsername.ShowClearTextIcon = false;
            this.txtUsername.Size = new System.Drawing.Size(300, 40);
            this.txtUsername.TabIndex = 2;
            this.txtUsername.TextboxColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.txtUsername.EnterKeyPressed += new System.EventHandler(this.TxtUsername_EnterKeyPressed);
            this.txtUsername.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtUsername_KeyPress);
            // 
            // EmailLabel
            // 
            this.EmailLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EmailLabel.ForeColor = System.Drawing.Color.FromArgb(234, 236, 237);
            this.EmailLabel.Location = new System.Drawing.Point(3, 3);
            this.EmailLabel.Name = "EmailLabel";
            this.EmailLabel.Size = new System.Drawing.Size(295, 24);
            this.EmailLabel.TabIndex = 1;
            this.EmailLabel.Text = "Email";
            // 
            // LoginScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.loginFormContainer);
            this.Controls.Add(this.titleLogoContainer);
            this.Controls.Add(this.backgroundImage);
            this.Name = "LoginScreen";
            this.Size = new System.Drawing.Size(998, 674);
            this.Load += new System.EventHandler(this.LoginScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.backgroundImage)).EndInit();
            this.titleLogoContainer.ResumeLayout(false);
            this.titleLogoContainer.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ralnotixLogo)).EndInit();
            this.loginFormContainer.ResumeLayout(false);
            this.loginFormContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GlobeImage)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.PictureBox backgroundImage;
        private System.Windows.Forms.Panel titleLogoContainer;
        private System.Windows.Forms.PictureBox ralnotixLogo;
        private System.Windows.Forms.Label WelcomeLabel;
        private System.Windows.Forms.Panel loginFormContainer;
        private Controls.Common.RoundTextbox txtPassword;
        private System.Windows.Forms.Label PasswordLabel;
        private Controls.Common.RoundTextbox txtUsername;
        private System.Windows.Forms.Label EmailLabel;
        private Controls.Common.GradientButton LoginButton;
        private System.Windows.Forms.CheckBox cbRemember;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label LoginFailedLabel;
        private System.Windows.Forms.Panel pnlRememberedLogin;
        private System.Windows.Forms.Label lblShowPassword;
        private System.Windows.Forms.PictureBox GlobeImage;
        private System.Windows.Forms.Label LanguageLabel;
        private System.Windows.Forms.LinkLabel LinkLabelForgotPassword;
    }
}
