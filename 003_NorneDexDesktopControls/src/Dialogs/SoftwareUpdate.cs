/*
 * Offers an update and, if it is accepted, downloads and launches its installer. The constructor
 * fills the translated texts and wires one WebClient's events. Update swaps in Cancel and a
 * progress bar and starts the download, progress events move the bar, and a successful completion
 * starts the file and exits the application. Later and Cancel hide the parent Dialog, and Cancel
 * also stops the download.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using NorneDex.Desktop.Interfaces;
using NLog;
using RC.ApiClient.Entities;

namespace NorneDex.Desktop.Controls.Dialogs
{
    /// <summary>
    /// Class SoftwareUpdate
    /// </summary>
    public partial class SoftwareUpdate : UserControl, IDialogContent
	{
		//======================================//
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private VersionUpdateInfo _versionUpdateInfo;
        private WebClient _webClient;
        private string _tempFile;
        /// <summary>
        /// Cancel sets this so the completion handler ignores whatever the cancelled download
        /// reports.
        /// </summary>
        private bool _cancelledByUser = false;

		public DialogBase DialogBase { get; set; } = new DialogBase
		{
			Title = Properties.Strings.Controls_Dialogs_SoftwareUpdate_Title
		};

		//======================================//
		/// <summary>
		/// Method SoftwareUpdate
		/// </summary>
		public SoftwareUpdate(VersionUpdateInfo versionUpdateInfo)
        {
            InitializeComponent();
			InitializeTranslation();

			_versionUpdateInfo = versionUpdateInfo;

            // This runs after InitializeTranslation, so the x.x.x placeholder is replaced in the
            // translated message; if that text lacks it, nothing changes.
            lblUpdateMessage.Text = lblUpdateMessage.Text.Replace("x.x.x", versionUpdateInfo.VersionName);

			if (!string.IsNullOrEmpty(versionUpdateInfo.ReleaseNotes))
			{
				panelReleaseNotes.Visible = true;
				// The label wraps at 436 pixels and its panel auto-sizes, so long notes push the
				// controls below it down.
				lblUpdateReleaseNotes.Text += Environment.NewLine + versionUpdateInfo.ReleaseNotes + Environment.NewLine;
			}

			// The client is created once per dialog, and the handlers wired here receive all
			// progress and completion of the later download.
			_webClient = new WebClient();
            _webClient.DownloadProgressChanged += Client_DownloadProgressChanged;
            _webClient.DownloadFileCompleted += Client_DownloadFileCompleted;

			Logger.Info("Displaying software update dialog");
        }

		/// <summary>
		/// Method InitializeTranslation
		/// </summary>
		private void InitializeTranslation()
		{
			lblUpdateMessage.Text				= Properties.Strings.Controls_Dialogs_SoftwareUpdate_Message;
			lblUpdateReleaseNotes.Text			= Properties.Strings.Controls_Dialogs_SoftwareUpdate_VersionNotes;
			lblQuestion.Text					= Properties.Strings.Controls_Dialogs_SoftwareUpdate_Question;
			btnUpdate.Text						= Properties.Strings.Controls_Dialogs_SoftwareUpdate_UpdateButton;
			btnCancel.Text						= Properties.Strings.Controls_Dialogs_SoftwareUpdate_CancelButton;
			btnLater.Text						= Properties.Strings.Controls_Dialogs_SoftwareUpdate_LaterButton;
		}

		/// <summary>
		/// Method BtnUpdate_Click
		/// </summary>
		private async void BtnUpdate_Click(object sender, EventArgs e)
		{
			Logger.Info("Starting software update download");

			btnUpdate.Visible = false;
			btnLater.Visible = false;
			btnCancel.Visible = true;

			lblUpdateMessage.Text = Properties.Strings.Controls_Dialogs_SoftwareUpdate_Downloading;
			lblQuestion.Visible = false;
			pbDownload.Top = lblQuestion.Top;
			pbDownload.Visible = true;

			string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Vendorco", "NorneDexDesktop", "temp");
			// Emptying the folder first removes installers left by earlier runs; the new file name
			// is five GUID characters plus .msi.
			if (Directory.Exists(dir)) Directory.Delete(dir, true);
			Directory.CreateDirectory(dir);
			_tempFile = Path.Combine(dir, $"{Guid.NewGuid().ToString().Substring(0, 5)}.msi");
            // This call returns at once, and the rest of the flow continues in the two handlers.
            _webClient.DownloadFileAsync(new Uri(_versionUpdateInfo.DownloadURL), _tempFile);

			await Context.Analytics.TrackEvent("Buttons", "Click", "Update Software", null, Context.UserSettings.Fingerprint, Context.UserInformation?.UserId.ToString());
		}

		/// <summary>
		/// Method Client_DownloadFileCompleted
		/// </summary>
		private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
			// Cancelled downloads end silently before the error check, so a cancel is never logged
			// as a failure.
			if (_cancelledByUser || e.Cancelled)
				return;

			// On failure the error is only logged, and the dialog stays as it is.
			if (e.Error != null)
			{
				Logger.Error(e.Error, "Software update download failed");
				return;
			}

			Logger.Info("Software update file completed downloading. Executing...");

			// Starts the downloaded installer, then exits the application.
			Process.Start(_tempFile);
			Application.Exit();
		}

		/// <summary>
		/// Method Client_DownloadProgressChanged
		/// </summary>
		private void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
			// Without a length from the server there is no percentage to show.
			if (e.TotalBytesToReceive <= 0)
				return;

			// The update is queued on the control's UI thread; an unknown length was already
			// skipped, so there is no division by zero.
			BeginInvoke((MethodInvoker)delegate
			{
				double bytesIn = double.Parse(e.BytesReceived.ToString());
				double totalBytes = double.Parse(e.TotalBytesToReceive.ToString());
				// For example, 2,500,000 of 10,000,000 bytes gives 25.0, so the bar, at its
				// default 0 to 100 range, shows 25.
				double percentage = bytesIn / totalBytes * 100;
				pbDownload.Value = int.Parse(Math.Truncate(percentage).ToString());
			});
		}

		/// <summary>
		/// Method BtnCancel_Click
		/// </summary>
		private async void BtnCancel_Click(object sender, EventArgs e)
		{
			Logger.Info("Update cancled by user");
			// The flag is set before the awaited analytics call and CancelAsync, so a completion
			// arriving meanwhile is ignored.
			_cancelledByUser = true;
			await Context.Analytics.TrackEvent("Buttons", "Click", "Cancle Update", null, Context.UserSettings.Fingerprint, Context.UserInformation?.UserId.ToString());
			_webClient.CancelAsync();
			((Dialog)Parent).Hide();
		}

		/// <summary>
		/// Method BtnLater_Click
		/// </summary>
		private async void BtnLater_Click(object sender, EventArgs e)
		{
			Logger.Info("Update postponed");
			// After the analytics call the parent, which must be a Dialog for the cast, is hidden.
			await Context.Analytics.TrackEvent("Buttons", "Click", "Postpone Update", null, Context.UserSettings.Fingerprint, Context.UserInformation?.UserId.ToString());
			((Dialog)Parent).Hide();
		}
	}
}
