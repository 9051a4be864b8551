/*
 * Single-button error content: the message is shown in bold Lato at the given size, and either the
 * OK button or the Return key sets DialogBase.DialogResult to OK. A non-blank title replaces the
 * localized default.
 */
namespace NorneDex.Desktop.Controls.Dialogs
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using NorneDex.Desktop.Interfaces;
    using NorneDex.Desktop.Properties;

    public partial class Error : UserControl, IDialogContent
    {
        /// <summary>
        /// DefaultValue only informs the designer; the actual starting width is the designer's 420.
        /// </summary>
        [DefaultValue(500)]
        public int MessageBoxWidth
        {
            get => this.Width;
            set => this.Width = value;
        }

        public DialogBase DialogBase { get; set; } = new DialogBase { Title = Strings.Controls_Dialogs_Error_Title };

        public Error(string message, string title = null, float fontSize = 11.25f)
        {
            this.InitializeComponent();
            this.InitializeTranslation();
            if (!string.IsNullOrWhiteSpace(title))
            {
                this.DialogBase.Title = title;
            }

            // Replaces the designer's regular-weight font. The default size matches the designer's
            // 11.25, but the style is always bold.
            this.lblErrorMessage.Font = new Font("Lato", fontSize, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblErrorMessage.Text = message;
        }

        private void InitializeTranslation()
        {
            this.btnOK.Text = Strings.Controls_Dialogs_Error_Ok;
        }

        private void BtnOK_Click(object sender, System.EventArgs e)
        {
            this.DialogBase.DialogResult = DialogResult.OK;
        }

        private void Error_Resize(object sender, System.EventArgs e)
        {
            // Centers the button: at width 420 with a 140-wide button the X is 210 - 70 = 140, the
            // designer value.
            this.btnOK.Location = new System.Drawing.Point((this.Width / 2) - (this.btnOK.Width / 2), this.btnOK.Location.Y);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only Return without modifiers is caught. Returning true consumes the key; every
            // other key goes to the base handling.
            if (keyData == Keys.Return)
            {
                this.DialogBase.DialogResult = DialogResult.OK;
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
