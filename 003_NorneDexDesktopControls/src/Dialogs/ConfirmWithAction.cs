/*
 * OK/Cancel confirmation content whose OK button can first run an asynchronous Action. While the
 * Action runs, a panel is raised over the message and buttons, showing a circular indicator
 * labelled with the constructor's progress text. DialogResult becomes OK only after the Action's
 * task completes. Cancel, and OK with no Action set, set the result at once.
 */
namespace NorneDex.Desktop.Controls.Dialogs
{
    using System;
    using System.ComponentModel;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using NorneDex.Desktop.Controls.Common;
    using NorneDex.Desktop.Interfaces;
    using NorneDex.Desktop.Properties;

    public partial class ConfirmWithAction : UserControl, IDialogContent
    {
        /// <summary>
        /// Signature of the work run on OK; the returned task is awaited before the dialog result
        /// is set.
        /// </summary>
        public delegate Task ActionDelegate();

        /// <summary>
        /// Created fresh by each ShowActionProgress call and added to PanelActionProgress.
        /// </summary>
        private CircularProgressBar _circularProgress;

        /// <summary>
        /// Text shown inside the circular indicator; fixed at construction.
        /// </summary>
        private readonly string _actionProgress;

        [DefaultValue(500)]
        public int MessageBoxWidth
        {
            get => this.Width;
            set => this.Width = value;
        }

        /// <summary>
        /// Optional; when null, OK sets the result immediately without showing progress.
        /// </summary>
        public ActionDelegate Action { get; set; }

        public DialogBase DialogBase { get; set; } = new DialogBase { Title = Strings.Controls_Dialogs_ConfirmWithAction_Title };

        public ConfirmWithAction(string message, string actionProgress, string title = null)
        {
            this.InitializeComponent();
            this.InitializeTranslation();
            this._actionProgress = actionProgress;
            if (!string.IsNullOrWhiteSpace(title))
            {
                this.DialogBase.Title = title;
            }

            this.LblMessage.Text = message;
        }

        private void InitializeTranslation()
        {
            this.BtnOK.Text = Strings.Controls_Dialogs_ConfirmWithAction_Ok;
            this.BtnCancel.Text = Strings.Controls_Dialogs_ConfirmWithAction_Cancel;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogBase.DialogResult = DialogResult.Cancel;
        }

        private async void BtnOK_Click(object sender, EventArgs e)
        {
            if (this.Action != null)
            {
                // Shown before awaiting, so the indicator is on screen for the whole time the
                // Action runs.
                this.ShowActionProgress();

                // If the task faults, the await rethrows here and the OK result below is never
                // set, so the dialog stays open.
                await this.Action();
            }

            this.DialogBase.DialogResult = DialogResult.OK;
        }

        private void ConfirmWithAction_Resize(object sender, EventArgs e)
        {
            // Centers the button panel: at width 500 with a 340-wide panel the X is 250 - 170 =
            // 80, the designer value.
            this.pnlButtons.Location = new System.Drawing.Point((this.Width / 2) - (this.pnlButtons.Width / 2), this.pnlButtons.Location.Y);
        }

        private void ShowActionProgress()
        {
            this.PanelActionProgress.Show();
            // The designer panel spans x 50 to 450 and y 35 to 235. That covers the message label
            // and the button panel at y 185 to 235, so bringing it to front hides both while the
            // Action runs.
            this.PanelActionProgress.BringToFront();
            // Leaves 35 pixels below the indicator; with the designer height of 200 the indicator
            // is 165 pixels square.
            var size = this.PanelActionProgress.Height - 35;
            // BackColor and InnerColor copy the panel's background so the indicator blends into
            // it. The X centers it: 400 / 2 - 165 / 2 = 200 - 82 = 118 with integer division.
            this._circularProgress = new CircularProgressBar
                                         {
                                             Text = this._actionProgress,
                                             Font = new System.Drawing.Font("Lato", 11f, System.Drawing.FontStyle.Regular),
                                             ForeColor = System.Drawing.Color.White,
                                             SubscriptText = string.Empty,
                                             SuperscriptText = string.Empty,
                                             Size = new System.Drawing.Size(size, size),
                                             OuterMargin = -7,
                                             OuterWidth = 7,
                                             ProgressWidth = 7,
                                             ProgressColor = System.Drawing.Color.FromArgb(151, 151, 151),
                                             OuterColor = System.Drawing.Color.FromArgb(217, 217, 217),
                                             BackColor = this.PanelActionProgress.BackColor,
                                             InnerColor = this.PanelActionProgress.BackColor,
                                             Location = new System.Drawing.Point((this.PanelActionProgress.Width / 2) - (size / 2), 0)
                                         };
            this.PanelActionProgress.Controls.Add(this._circularProgress);
            // Keeps the indicator above anything else already in the panel.
            this._circularProgress.BringToFront();
        }
    }
}
