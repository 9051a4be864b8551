/*
 * Dialog content that shows an error message with an OK button and a second action button whose
 * label the caller supplies. It reports the user's choice through DialogBase.DialogResult rather
 * than by hiding itself. OK sets OK at once; the action button first awaits the optional Action
 * delegate and then sets Yes. The button panel is re-centred horizontally on every resize, so
 * changing the width through MessageBoxWidth also re-centres the buttons.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using NorneDex.Desktop.Controls.Common;
using NorneDex.Desktop.Interfaces;
using NorneDex.Desktop.Properties;

namespace NorneDex.Desktop.Controls.Dialogs
{
    /// <summary>
    /// Error message user control. Allows to display an error message within the popup.
    /// </summary>
    public class ErrorWithAction : System.Windows.Forms.UserControl, IDialogContent
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblErrorMessage;
        private GradientButton btnOK;
        private GradientButton btnAction;
        private System.Windows.Forms.Panel pnlButtons;

        public int MessageBoxWidth
        {
            get => this.Width;
            set => this.Width = value;
        }

        public delegate Task ActionDelegate();

        public ActionDelegate Action { get; set; }

        public DialogBase DialogBase { get; set; } = new DialogBase { Title = "Error" };

        public ErrorWithAction(string message, string action, string title = null)
        {
            this.InitializeComponent();

            InitializeTranslation();

            // A null, empty or whitespace title leaves the default "Error" in place.
            if (!string.IsNullOrWhiteSpace(title))
            {
                this.DialogBase.Title = title;
            }

            this.lblErrorMessage.Text = message;
            this.btnAction.Text = action;
        }

        private void InitializeTranslation()
        {
            this.btnOK.Text = Strings.Controls_Dialogs_ErrorWithAction_Ok;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            this.DialogBase.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private async void BtnAction_Click(object sender, EventArgs e)
        {
            if (this.Action != null)
            {
                // If the delegate throws, the exception leaves this async void handler and the
                // result is never set to Yes.
                await this.Action.Invoke();
            }

            // Yes is set only after the action's task completes, if there is one, so the caller
            // can tell it apart from OK.
            this.DialogBase.DialogResult = System.Windows.Forms.DialogResult.Yes;
        }

        private void ErrorWithAction_Resize(object sender, EventArgs e)
        {
            // Centres the panel without moving it vertically: at the designer width of 500 and
            // panel width 340 this gives 250 - 170 = 80, the designed X.
            this.pnlButtons.Location = new Point(this.Width / 2 - this.pnlButtons.Width / 2, this.pnlButtons.Location.Y);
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
            this.lblErrorMessage = new System.Windows.Forms.Label();
            this.btnOK = new GradientButton();
            this.btnAction = new GradientButton();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblErrorMessage
            // 
            this.lblErrorMessage.Font = new Font("Lato", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorMessage.ForeColor = Color.FromArgb(142, 144, 148);
            this.lblErrorMessage.Location = new Point(25, 25);
            this.lblErrorMessage.Name = "lblErrorMessage";
            this.lblErrorMessage.Size = new Size(450, 145);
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
            this.btnOK.Font = new Font("Lato", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = Color.White;
            this.btnOK.ImageDisabled = null;
            this.btnOK.Location = new Point(3, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Radius = 3;
            this.btnOK.Shadow = false;
            this.btnOK.ShadowColor = Color.Black;
            this.btnOK.ShadowShift = 2;
            this.btnOK.Size = new Size(140, 44);
            this.btnOK.StretchImage = false;
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.BtnOK_Click);
            // 
            // btnAction
            // 
            this.btnAction.Border3d = false;
            this.btnAction.Border3dSize = 2;
            this.btnAction.ColorDisabled = Color.Gray;
            this.btnAction.ColorOff1 = Color.FromArgb(12, 160, 198);
            this.btnAction.ColorOff2 = Color.FromArgb(12, 160, 198);
            this.btnAction.ColorOn1 = Color.FromArgb(12, 160, 198);
            this.btnAction.ColorOn2 = Color.FromArgb(12, 160, 198);
            this.btnAction.Font = new Font("Lato", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAction.ForeColor = Color.White;
            this.btnAction.ImageDisabled = null;
            this.btnAction.Location = new Point(197, 3);
            this.btnAction.Name = "btnAction";
            this.btnAction.Radius = 3;
            this.btnAction.Shadow = false;
            this.btnAction.ShadowColor = Color.Black;
            this.btnAction.ShadowShift = 2;
            this.btnAction.Size = new Size(140, 44);
            this.btnAction.StretchImage = false;
            this.btnAction.TabIndex = 1;
            this.btnAction.Text = "Action";
            this.btnAction.UseVisualStyleBackColor = true;
            this.btnAction.Click += new EventHandler(this.BtnAction_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnAction);
            this.pnlButtons.Location = new Point(80, 185);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(340, 50);
            this.pnlButtons.TabIndex = 1;
            // 
            // ErrorWithAction
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblErrorMessage);
            this.Name = "ErrorWithAction";
            this.Size = new Size(500, 270);
            this.Resize += new EventHandler(this.ErrorWithAction_Resize);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
