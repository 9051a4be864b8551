/*
 * Shows an action message at the bottom of a black panel and can add a circular progress ring
 * above it. ShowProgress builds the ring and places it in the panel, and HideProgress removes and
 * disposes it, so HideProgress must follow a ShowProgress call.
 */
using System.Drawing;
using System.Windows.Forms;
using NorneDex.Desktop.Interfaces;
using NorneDex.Desktop.Controls.Common;

namespace NorneDex.Desktop.Controls.Dialogs
{
	public partial class ShowingAction : UserControl, IDialogContent
	{
		private CircularProgressBar _circularProgress;

		//======================================//
		public int MessageBoxWidth
		{
			// This is the width of the whole dialog content, not just the panel.
			get { return Width; }
			set { Width = value; }
		}

		public DialogBase DialogBase { get; set; } = new DialogBase();

		//======================================//
		/// <summary>
		/// Method ShowingAction
		/// </summary>
		public ShowingAction(string actionProgress, string title)
		{
			InitializeComponent();

			LabelBottomText.Text = actionProgress;

			// A blank or whitespace title keeps the DialogBase's own title.
			if (!string.IsNullOrWhiteSpace(title))
				DialogBase.Title = title;
		}

		/// <summary>
		/// Method ShowProgress
		/// </summary>
		public void ShowProgress()
		{
			PanelActionProgress.Show();
			PanelActionProgress.BringToFront();

			// At the designer size the panel is 360 by 190, which gives a 100-pixel ring at x 130
			// with 90 pixels left below it.
			int sqr = PanelActionProgress.Height - 90;

			_circularProgress = new CircularProgressBar
			{
				Text = " ",
				Font = new Font("Lato", 8, FontStyle.Regular),
				ForeColor = Color.White,

				SecondaryFont = new Font("Lato", 12, FontStyle.Regular),
				BottomText = "",
				SubscriptText = "",
				SuperscriptText = "",

				Size = new Size(sqr, sqr),
				OuterMargin = -7,
				OuterWidth = 7,
				ProgressWidth = 7,
				ProgressColor = Color.FromArgb(151, 151, 151),
				OuterColor = Color.FromArgb(217, 217, 217),
				BackColor = PanelActionProgress.BackColor,
				InnerColor = PanelActionProgress.BackColor,

				Location = new Point(PanelActionProgress.Width / 2 - sqr / 2, 0)
			};

			PanelActionProgress.Controls.Add(_circularProgress);
			_circularProgress.BringToFront();
		}

		/// <summary>
		/// Method HideProgress
		/// </summary>
		public void HideProgress()
		{
			// This uses the field set by ShowProgress, which is null before that call or after an
			// earlier HideProgress.
			PanelActionProgress.Controls.Remove(_circularProgress);
			// The fonts were made for this progress ring in ShowProgress.
			_circularProgress.Font.Dispose();
			_circularProgress.SecondaryFont.Dispose();
			_circularProgress.Dispose();
			_circularProgress = null;
		}
	}
}
