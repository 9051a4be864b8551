namespace NorneDex.Desktop.Controls.Dialogs {
    partial class SaveEnvironment {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.BtnSave = new NorneDex.Desktop.Controls.Common.GradientButton();
            this.BtnCancel = new NorneDex.Desktop.Controls.Common.GradientButton();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new NorneDex.Desktop.Controls.Common.RoundTextbox();
            this.lblError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BtnSave
            // 
            this.BtnSave.Border3d = false;
            this.BtnSave.Border3dSize = 2;
            this.BtnSave.ColorDisabled = System.Drawing.Color.Gray;
            this.BtnSave.ColorOff1 = System.Drawing.Color.FromArgb(12, 160, 198);
            this.BtnSave.ColorOff2 = System.Drawing.Color.FromArgb(12, 160, 198);
            this.BtnSave.ColorOn1 = System.Drawing.Color.FromArgb(12, 160, 198);
            this.BtnSave.ColorOn2 = System.Drawing.Color.FromArgb(12, 160, 198);
            this.BtnSave.Font = new System.Drawing.Font("Lato", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSave.ForeColor = System.Drawing.Color.White;
            this.BtnSave.ImageDisabled = null;
            this.BtnSave.Location = new System.Drawing.Point(83, 170);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Radius = 3;
            this.BtnSave.Shadow = false;
            this.BtnSave.ShadowColor = System.Drawing.Color.Black;
            this.BtnSave.ShadowShift = 2;
            this.BtnSave.Size = new System.Drawing.Size(140, 44);
            this.BtnSave.StretchImage = false;
            this.BtnSave.TabIndex = 0;
            this.BtnSave.Text = "Save";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Border3d = false;
            this.BtnCancel.Border3dSize = 2;
            this.BtnCancel.ColorDisabled = System.Drawing.Color.Gray;
            this.BtnCancel.ColorOff1 = System.Drawing.Color.FromArgb(12, 160, 198);
            this.BtnCancel.ColorOff2 = System.Drawing.Color.FromArgb(12, 160, 198);
            this.BtnCancel.ColorOn1 = System.Drawing.Color.FromArgb(12, 160, 198);
            this.BtnCancel.ColorOn2 = System.Drawing.Color.FromArgb(12, 160, 198);
            this.BtnCancel.Font = new System.Drawing.Font("Lato", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.ForeColor = System.Drawing.Color.White;
            this.BtnCancel.ImageDisabled = null;
            this.BtnCancel.Location = new System.Drawing.Point(277, 170);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Radius = 3;
            this.BtnCancel.Shadow = false;
            this.BtnCancel.ShadowColor = System.Drawing.Color.Black;
            this.BtnCancel.ShadowShift = 2;
            this.BtnCancel.Size = new System.Drawing.Size(140, 44);
            this.BtnCancel.StretchImage = false;
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Lato Semibold", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(142, 144, 148);
            this.lblName.Location = new System.Drawing.Point(25, 30);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(450, 18);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Enter name for the layout";
            // 
            // txtName
            // 
            this.txtName.AllowShowPassword = false;
            this.txtName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.txtName.ForeColor = System.Drawing.Color.White;
            this.txtName.HintText = "Layout Name";
            this.txtName.HintTextColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.txtName.Image = null;
            this.txtName.Location = new System.Drawing.Point(25, 60);
            this.txtName.Name = "txtName";
            this.txtName.Password = false;
            this.txtName.Radius = 3;
            this.txtName.ShowClearTextIcon = false;
            this.txtName.Size = new System.Drawing.Size(450, 40);
            this.txtName.TabIndex = 1;
            this.txtName.TextboxColor = System.Drawing.Color.FromArgb(34, 43, 54);
            this.txtName.EnterKeyPressed += new System.EventHandler(this.TxtName_EnterKeyPressed);
            this.txtName.TextChanged += new System.EventHandler(this.TxtName_TextChanged);
            // 
            // lblError
            // 
            this.lblError.Font = new System.Drawing.Font("Lato Semibold", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(25, 113);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(450, 16);
            this.lblError.TabIndex = 2;
            this.lblError.Text = "Name already in use!";
            this.lblError.Visible = false;
            // 
            // SaveEnvironment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.BtnSave);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.DoubleBuffered = true;
            this.Name = "SaveEnvironment";
            this.Size = new System.Drawing.Size(500, 240);
            this.Load += new System.EventHandler(this.SaveEnvironment_Load);
            this.ResumeLayout(false);
        }

        private NorneDex.Desktop.Controls.Common.GradientButton BtnSave;
        private NorneDex.Desktop.Controls.Common.GradientButton BtnCancel;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblError;
        private NorneDex.Desktop.Controls.Common.RoundTextbox txtName;
    }
}
