/*
 * Yes/No confirmation content for the Dialog host. The constructor fills in the message and
 * replaces the default localized title only when the given title is not blank. Each button stores
 * its answer in DialogBase.DialogResult, which Dialog reads when it hides.
 */
namespace NorneDex.Desktop.Controls.Dialogs
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using NorneDex.Desktop.Interfaces;
    using NorneDex.Desktop.Properties;

    public partial class Confirm : UserControl, IDialogContent
    {
        /// <summary>
        /// DefaultValue only informs the designer and serializer; the starting width of 500 comes
        /// from the designer's Size.
        /// </summary>
        [DefaultValue(500)]
        public int MessageBoxWidth
        {
            get => this.Width;
            set => this.Width = value;
        }

        public DialogBase DialogBase { get; set; } = new DialogBase { Title = Strings.Controls_Dialogs_Confirm_Title };

        public Confirm(string message, string title = null)
        {
            this.InitializeComponent();
            this.InitializeTranslation();
            if (!string.IsNullOrWhiteSpace(title))
            {
                this.DialogBase.Title = title;
            }

            this.LblMessage.Text = message;
            this.BtnNo.Click += this.BtnNo_Click;
            this.BtnYes.Click += this.BtnYes_Click;
        }

        private void InitializeTranslation()
        {
            // Overwrites the designer's placeholder "Yes" and "No" texts with localized strings,
            // so it must run after InitializeComponent.
            this.BtnNo.Text = Strings.Controls_Dialogs_Confirm_No;
            this.BtnYes.Text = Strings.Controls_Dialogs_Confirm_Yes;
        }

        private void BtnNo_Click(object sender, EventArgs e)
        {
            this.DialogBase.DialogResult = DialogResult.No;
        }

        private void BtnYes_Click(object sender, EventArgs e)
        {
            this.DialogBase.DialogResult = DialogResult.Yes;
        }

        private void Confirm_Resize(object sender, EventArgs e)
        {
            // Centers the button panel horizontally and keeps its Y. At width 500 with the
            // 340-wide panel this gives 250 - 170 = 80, the designer's own X.
            this.pnlButtons.Location = new System.Drawing.Point((this.Width / 2) - (this.pnlButtons.Width / 2), this.pnlButtons.Location.Y);
        }
    }
}
