/*
 * Implements a settings panel hosted inside a Dialog. The constructor fixes the cache and log
 * folder paths, builds the designer layout, applies translated texts and right-to-left mirroring,
 * and wires the checkbox icon handlers. Settings_Load then fills every editor from
 * Context.UserSettings and ties the custom scroll bar to the content container's native scrolling.
 * Most edits stay in the controls and in _splitViewSelection until Save copies them into
 * Context.UserSettings, persists them, hides the parent Dialog and raises SettingsApplied.
 * Clearing the cache or logs, unchecking stream caching, sending logs and checking for updates all
 * take effect at once, whether or not Save or Cancel follows.
 */
using NLog;
using MetroFramework.Controls;
using RC.ApiClient;
using RC.ApiClient.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using NorneDex.Desktop.Controls.Common;
using NorneDex.Desktop.Controls.Custom;
using NorneDex.Desktop.Entities;
using NorneDex.Desktop.Entities.Enums;
using NorneDex.Desktop.Helpers;
using NorneDex.Desktop.Interfaces;
using NorneDex.Desktop.Properties;

namespace NorneDex.Desktop.Controls.Dialogs
{
    public partial class Settings : UserControl, IDialogContent
    {
        private static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Holds the container's AutoScrollPosition after each wheel or bar scroll. As WinForms
        /// reports it, Y is zero or negative, so being scrolled down 180 pixels reads as (0, -180).
        /// </summary>
        private Point _contentContainerAutoScrollPosition = new Point();
        /// <summary>
        /// Grid layout chosen in this dialog. Load starts it from the stored setting, the selection
        /// dialog changes it, and it reaches UserSettings only on Save.
        /// </summary>
        private SplitView _splitViewSelection;
        /// <summary>
        /// Absolute cache folder path. ShowCacheSize sizes its whole tree and DeleteCacheFolder
        /// removes it.
        /// </summary>
        private readonly string _cacheFolder;
        /// <summary>
        /// Absolute log folder path. ShowLogsSize sizes its whole tree, while DeleteLogs removes
        /// only the files directly inside it.
        /// </summary>
        private readonly string _logsFolder;

        /// <summary>
        /// The dialog host reads this for its title. The string is taken from the resource table at
        /// construction, so it follows the UI culture current at that moment.
        /// </summary>
        public DialogBase DialogBase { get; set; } = new DialogBase
        {
            Title = Strings.Controls_Dialogs_Settings_Title
        };

        /// <summary>
        /// Raised after a successful save with a SettingsAppliedEventArgs that tells listeners
        /// whether the sites list or camera window settings differ from their previous values.
        /// </summary>
        public event EventHandler SettingsApplied;

        //Constructor
        public Settings()
        {
            //Set folder locations
            var localAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Built by string concatenation with backslashes, so the path assumes the Windows
            // separator. Neither folder is created here.
            this._cacheFolder = localAppDataFolder + @"\RALNOTIX\NorneDexDesktop\cache";
            this._logsFolder = localAppDataFolder + @"\RALNOTIX\NorneDexDesktop\Logs";

            //Initialize components and UI
            InitializeComponent();
            // Runs before Load, so the translated texts and mirrored positions exist by the time
            // Load appends the user name to the greeting.
            InitializeTranslation();
            Height = 400; //to force execution of the scroll mouse wheel event
            // One shared handler swaps each checkbox's icon. The stream caching box gets its own
            // handler because it also deletes the cache and refreshes its size.
            cbAllowMultipleInstances.CheckedChanged += CheckBoxes_CheckedChanged;
            cbHideEmptySites.CheckedChanged += CheckBoxes_CheckedChanged;
            cbShowIpc.CheckedChanged += CheckBoxes_CheckedChanged;
            cbAutoChangeSplitView.CheckedChanged += CheckBoxes_CheckedChanged;
            cbAskToRestoreLiveStreams.CheckedChanged += CheckBoxes_CheckedChanged;
            cbAskToCancelRecordDownload.CheckedChanged += CheckBoxes_CheckedChanged;
            cbShowSiteNameInCameraWindow.CheckedChanged += CheckBoxes_CheckedChanged;
            cbStreamCaching.CheckedChanged += CbStreamCaching_CheckedChanged;
        }

        private void Settings_Load(object sender, EventArgs e)
        {
            // Wheel scrolling is routed by hand so the custom bar follows it. Delta is positive
            // when the wheel rolls away from the user, so one 120 notch at Value 300 asks for 180.
            // The bar then reads back the value the container actually accepted.
            ContentContainer.MouseWheel += (o, args) =>
            {
                var vScrollBarPosition = ContentContainer.VerticalScroll.Value - args.Delta;
                ContentContainer.AutoScrollPosition = new Point(0, vScrollBarPosition);
                vScrollBar.Value = ContentContainer.VerticalScroll.Value;
                this._contentContainerAutoScrollPosition = ContentContainer.AutoScrollPosition;
            };
            // Dragging the custom bar writes its value straight into the container's native scroll
            // value. This works because Load gives both the same range.
            vScrollBar.Scroll += (o, args) =>
            {
                ContentContainer.VerticalScroll.Value = vScrollBar.Value;
                this._contentContainerAutoScrollPosition = ContentContainer.AutoScrollPosition;
            };
            // The bar copies the container's native scroll range so that one bar unit equals one
            // container unit. This runs in Load, after the designer layout has given the container
            // its size; the container is laid out first so that its range covers its content.
            ContentContainer.PerformLayout();
            vScrollBar.Minimum = ContentContainer.VerticalScroll.Minimum;
            vScrollBar.Maximum = ContentContainer.VerticalScroll.Maximum;
            vScrollBar.LargeChange = ContentContainer.VerticalScroll.LargeChange;
            vScrollBar.Value = ContentContainer.VerticalScroll.Value = 0;
            
            // Appends to the translated greeting set in InitializeTranslation, adding a space and
            // then the user's name.
            lblGreeting.Text += " " + Context.UserInformation.Name;
            txtDicrectory.Text = Context.UserSettings.DownloadDirectory;
            
            // Items are anonymous objects. DisplayMember and ValueMember are set before DataSource
            // so binding uses Text for display and Value for SelectedValue from the start.
            // SelectedValue then picks the item whose Value equals the stored setting, which is
            // why Save can cast it back to int.
            var firstDayOfWeekDataSet = new List<object>
            {
                new { Text = Strings.Controls_Dialogs_Settings_FirstDay_Sunday,  Value = 0 },
                new { Text = Strings.Controls_Dialogs_Settings_FirstDay_Monday,  Value = 1},
            };
            cmbFirstDayOfWeek.DisplayMember = "Text";
            cmbFirstDayOfWeek.ValueMember = "Value";
            cmbFirstDayOfWeek.DataSource = firstDayOfWeekDataSet;
            cmbFirstDayOfWeek.SelectedValue = Context.UserSettings.FirstDayOfWeek;

            // Same binding pattern, with Tab enum values. The stored InitialScreen must be a Tab
            // both for the match here and for the cast in Save.
            var initialScreen = new List<object>
            {
                new { Text = Strings.Controls_Dialogs_Settings_InitialScreen_LiveView,  Value = Tab.LiveView },
                new { Text = Strings.Controls_Dialogs_Settings_InitialScreen_Playback,  Value = Tab.Playback },
            };
            cmbInitialScreen.DisplayMember = "Text";
            cmbInitialScreen.ValueMember = "Value";
            cmbInitialScreen.DataSource = initialScreen;
            cmbInitialScreen.SelectedValue = Context.UserSettings.InitialScreen;

            // Display names are fixed native-language strings. Value is the culture code that Save
            // compares with LanguageCode and writes back.
            var languages = new List<object>
            {
                new { Text = "English (USA)",   Value = "en-US" },
                new { Text = "čeština",         Value = "cs-CZ" },
                new { Text = "Nederlands",      Value = "nl-NL" },
                new { Text = "English (UK)",    Value = "en-GB" },
                new { Text = "Français",        Value = "fr-FR" },
                new { Text = "Deutsch",         Value = "de-DE" },
                new { Text = "עברית",           Value = "he-IL" },
                new { Text = "Italiano",        Value = "it-IT" },
                new { Text = "Português",       Value = "pt-PT" },
                new { Text = "Slovenčina",      Value = "sk-SK" },
                new { Text = "Espanol",         Value = "es-ES" },
            };
            cmbLanguage.DisplayMember = "Text";
            cmbLanguage.ValueMember = "Value";
            cmbLanguage.DataSource = languages;
            cmbLanguage.SelectedValue = Context.UserSettings.LanguageCode;

            // Copied into the field so that picking a layout in the selection dialog leaves
            // UserSettings untouched until Save.
            _splitViewSelection = Context.UserSettings.SplitViewSelection;
            DisplaySelectedGridView();

            // Checked is set first, which fires CheckBoxes_CheckedChanged only if the value
            // changes. The icon is then set explicitly because no event fires when the stored
            // value equals the default false. The designer gives this box and
            // cbAutoChangeSplitView the checked icon, which would otherwise stay wrong.
            cbAllowMultipleInstances.Checked = Context.UserSettings.AllowMultipleInstances;
            cbAllowMultipleInstances.Image = (cbAllowMultipleInstances.Checked) ? Resources.Icon_CheckboxChecked2 : Resources.Icon_Checkbox2;
            
            cbHideEmptySites.Checked = Context.UserSettings.HideEmptySites;
            cbHideEmptySites.Image = (cbHideEmptySites.Checked) ? Resources.Icon_CheckboxChecked2 : Resources.Icon_Checkbox2;

            cbShowIpc.Checked = Context.UserSettings.ShowIpcInSitesList;
            cbShowIpc.Image = (cbShowIpc.Checked) ? Resources.Icon_CheckboxChecked2 : Resources.Icon_Checkbox2;

            cbAutoChangeSplitView.Checked = Context.UserSettings.AutoChangeSplitView;
            cbAutoChangeSplitView.Image = (cbAutoChangeSplitView.Checked) ? Resources.Icon_CheckboxChecked2 : Resources.Icon_Checkbox2;

            cbAskToRestoreLiveStreams.Checked = Context.UserSettings.AskToRestoreLiveViewStreams;
            cbAskToRestoreLiveStreams.Image = (cbAskToRestoreLiveStreams.Checked) ? Resources.Icon_CheckboxChecked2 : Resources.Icon_Checkbox2;

            cbAskToCancelRecordDownload.Checked = Context.UserSettings.AskToCancelRecordDownload;
            cbAskToCancelRecordDownload.Image = (cbAskToCancelRecordDownload.Checked) ? Resources.Icon_CheckboxChecked2 : Resources.Icon_Checkbox2;

            cbShowSiteNameInCameraWindow.Checked = Context.UserSettings.ShowSiteNameInCameraWindow;
            cbShowSiteNameInCameraWindow.Image = (cbShowSiteNameInCameraWindow.Checked) ? Resources.Icon_CheckboxChecked2 : Resources.Icon_Checkbox2;

            // Setting this to true fires CbStreamCaching_CheckedChanged, which only refreshes the
            // size. The default is false, so loading never reaches the delete branch.
            cbStreamCaching.Checked = Context.UserSettings.EnableStreamCaching;
            cbStreamCaching.Image = (cbStreamCaching.Checked) ? Resources.Icon_CheckboxChecked2 : Resources.Icon_Checkbox2;
            // The clear links are Labels, so their Click handlers are wired here. Both size labels
            // fill in asynchronously after Load returns.
            btnClearCache.Click += BtnClearCache_Click;
            ShowCacheSize();

            BtnClearLogs.Click += BtnClearLogs_Click;
            ShowLogsSize();
        }

        private void InitializeTranslation()
        {
            lblGreeting.Text = Strings.Controls_Dialogs_Settings_Hello;
            lblSubtitle.Text = Strings.Controls_Dialogs_Settings_SettingsExplination;
            lblLanguage.Text = Strings.Controls_Dialogs_Settings_Language;
            lblFileDownloadLocation.Text = Strings.Controls_Dialogs_Settings_FileDownloadLocation;
            lblInitialScreen.Text = Strings.Controls_Dialogs_Settings_InitialScreen;
            lblFirstDay.Text = Strings.Controls_Dialogs_Settings_FirstDayOfWeek;
            lblInitialGrid.Text = Strings.Controls_Dialogs_Settings_InitialGridView;
            lblAllowMultipleInstances.Text = Strings.Controls_Dialogs_Settings_AllowMultipleInstances;
            labelHideEmptySites.Text = Strings.Controls_Dialogs_Settings_HideEmptySites;
            labelHideEmptySitesDesc.Text = Strings.Controls_Dialogs_Settings_HideEmptySitesExplination;
            labelShowIpc.Text = Strings.Controls_Dialogs_Settings_ShowIPC;
            labelShowIpcDesc.Text = Strings.Controls_Dialogs_Settings_ShowIPCExplination;
            lblAutoChangeSplitView.Text = Strings.Controls_Dialogs_Settings_AutomaticViewChange;
            lblAskToRestoreLiveStreams.Text = Strings.Controls_Dialogs_Settings_AskLiveViewRestore;
            lblAskToCancelRecordDownload.Text = Strings.Controls_Dialogs_Settings_AskCancelRecordingDownload;
            lblStreamCaching.Text = Strings.Controls_Dialogs_Settings_EnableStreamCaching;
            btnClearCache.Text = Strings.Controls_Dialogs_Settings_ClearCache;
            BtnSendLogs.Text = Strings.Controls_Dialogs_Settings_SendLogsToRalnotix;
            LblLogSize1.Text = Strings.Controls_Dialogs_Settings_LogsSizeLabel;
            BtnClearLogs.Text = Strings.Controls_Dialogs_Settings_ClearLogs;
            btnSaveSettings.Text = Strings.Controls_Dialogs_Settings_Save;
            btnCancelSettings.Text = Strings.Controls_Dialogs_Settings_Cancel;
            btnCheckForUpdates.Text = Strings.Controls_Dialogs_Settings_CheckForUpdates;
            lblCacheSize1.Text = Strings.Controls_Dialogs_Settings_CacheSizeLabel;
            lblShowSiteNameInCameraWindow.Text = Strings.Controls_Dialogs_Settings_ShowSiteNameInCameraWindow;

            // Mirrors each row by hand: every editor moves to its label's left edge, and each
            // description is right-aligned to its title. For example, a title at Left 6 with width
            // 696 ends at 702, so a 533-wide description gets Left 169.
            if (Context.Rtl)
            {
                cmbLanguage.Left = lblLanguage.Left;
                fileDownloadBorderContainer.Left = lblFileDownloadLocation.Left;
                txtDicrectory.RightToLeft = RightToLeft.No;
                cmbInitialScreen.Left = lblInitialScreen.Left;
                cmbFirstDayOfWeek.Left = lblFirstDay.Left;
                initialGridBorderContainer.Left = lblInitialGrid.Left;
                cbAllowMultipleInstances.Left = lblAllowMultipleInstances.Left;
                cbHideEmptySites.Left = labelHideEmptySites.Left;
                labelHideEmptySitesDesc.Left = labelHideEmptySites.Right - labelHideEmptySitesDesc.Width;
                cbShowIpc.Left = labelShowIpc.Left;
                labelShowIpcDesc.Left = labelShowIpc.Right - labelShowIpcDesc.Width;
                cbAutoChangeSplitView.Left = lblAutoChangeSplitView.Left;
                cbAskToRestoreLiveStreams.Left = lblAskToRestoreLiveStreams.Left;
                cbAskToCancelRecordDownload.Left = lblAskToCancelRecordDownload.Left;
                cbShowSiteNameInCameraWindow.Left = lblShowSiteNameInCameraWindow.Left;
                cbStreamCaching.Left = lblStreamCaching.Left;
                // With all three docked right, layout places them from the right edge in reverse
                // order of addition, so the caption ends up rightmost. The size label keeps
                // left-to-right reading so the number stays before its unit.
                lblCacheSize1.Dock = DockStyle.Right; // Change numbers and letters position
                lblCacheSize2.Dock = DockStyle.Right;
                btnClearCache.Dock = DockStyle.Right;
                lblCacheSize2.RightToLeft = RightToLeft.No;
                btnClearCache.Left = lblCacheSize2.Left - btnClearCache.Width - 10;
                // Uses the cache caption's right edge, as positioned at this point, as the target
                // for the send button's right edge.
                BtnSendLogs.Left = lblCacheSize1.Right - BtnSendLogs.Width;
                LblLogSize1.Dock = DockStyle.Right; // Change numbers and letters position
                LblLogSize2.Dock = DockStyle.Right;
                BtnClearLogs.Dock = DockStyle.Right;
                LblLogSize2.RightToLeft = RightToLeft.No;
                BtnClearLogs.Left = LblLogSize2.Left - BtnClearLogs.Width - 10;

                // The scroll bar panel and the 40-pixel spacer swap sides, and this padding keeps
                // the same 40-pixel gap on the content's left.
                ContentContainer.Padding = new Padding(PanelLeftSpace.Width, 0, 0, 0);
                PanelScrolHider.Dock = DockStyle.Left;
                PanelLeftSpace.Dock = DockStyle.Right;
            }
        }

        /// <summary>
        /// Validation comes first. If the typed folder does not exist, an error is shown, the
        /// textbox reverts to the stored directory, and nothing at all is saved.
        /// </summary>
        private async void BtnSaveSettings_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(txtDicrectory.Text))
            {
                // The "[DirectoryName]" placeholder in the localized text is replaced with the
                // rejected path.
                using (var errorDialog = new Error(Strings.Controls_Dialogs_Settings_DirectoryDoesNotExist.Replace("[DirectoryName]", txtDicrectory.Text)))
                using (var dialog = new Dialog(this, errorDialog))
                {
                    await dialog.ShowDialogAsync();
                    txtDicrectory.Text = Context.UserSettings.DownloadDirectory;
                    return;
                }
            }

            // These flags must be computed before the assignments below, which would make the
            // compared values equal.
            var sitesListSettingsChanged = (Context.UserSettings.HideEmptySites != cbHideEmptySites.Checked || Context.UserSettings.ShowIpcInSitesList != cbShowIpc.Checked);
            var camerasSettingsChanged = (Context.UserSettings.ShowSiteNameInCameraWindow != cbShowSiteNameInCameraWindow.Checked);

            // All values are written to the in-memory settings first, and SaveSettings then
            // persists them together, so the order of these assignments does not matter.
            Context.UserSettings.DownloadDirectory = txtDicrectory.Text;
            Context.UserSettings.AllowMultipleInstances = cbAllowMultipleInstances.Checked;
            Context.UserSettings.HideEmptySites = cbHideEmptySites.Checked;
            Context.UserSettings.ShowIpcInSitesList = cbShowIpc.Checked;
            // The casts require both combo boxes to hold an item selected through the binding made
            // in Load.
            Context.UserSettings.FirstDayOfWeek = (int)cmbFirstDayOfWeek.SelectedValue;
            Context.UserSettings.InitialScreen = (Tab)cmbInitialScreen.SelectedValue;
            Context.UserSettings.SplitViewSelection = _splitViewSelection;
            Context.UserSettings.EnableStreamCaching = cbStreamCaching.Checked;
            Context.UserSettings.AutoChangeSplitView = cbAutoChangeSplitView.Checked;
            Context.UserSettings.AskToRestoreLiveViewStreams = cbAskToRestoreLiveStreams.Checked;
            Context.UserSettings.AskToCancelRecordDownload = cbAskToCancelRecordDownload.Checked;
            Context.UserSettings.ShowSiteNameInCameraWindow = cbShowSiteNameInCameraWindow.Checked;

            //Cause Language update
            if (Context.UserSettings.LanguageCode != cmbLanguage.SelectedValue.ToString())
            {
                Context.UserSettings.LanguageCode = cmbLanguage.SelectedValue.ToString();
            }

            // Awaited so that the dialog closes and listeners are notified only after persisting
            // completes. An exception here skips both.
            await UserSettings.SaveSettings(Context.UserSettings);

            //Close settings window
            ((Dialog)this.Parent).Hide();

            //Raise event
            NotifySettingsApplied(new SettingsAppliedEventArgs
            {
                SitesListSettingsChanged = (sitesListSettingsChanged),
                CamerasSettingsChanged = (camerasSettingsChanged)
            });
        }

        /// <summary>
        /// Discards edits by hiding the host Dialog, so the direct parent must be a Dialog. A cache
        /// deletion caused by unchecking stream caching is not undone.
        /// </summary>
        private void BtnCancelSettings_Click(object sender, EventArgs e)
        {
            ((Dialog)this.Parent).Hide();
        }

        /// <summary>
        /// Opens the browser at the current text and accepts only an OK result with a non-blank
        /// path. Save still checks that the folder exists.
        /// </summary>
        private void ImageSelectFolder_Click(object sender, EventArgs e)
        {
            using (var folderBrowserDialog = new FolderBrowserDialog
            {
                Description = Strings.Controls_Dialogs_Settings_SelectDirectoryDescription,
                SelectedPath = txtDicrectory.Text
            })
            {
                var response = folderBrowserDialog.ShowDialog();
                if (response == DialogResult.OK && !string.IsNullOrWhiteSpace(folderBrowserDialog.SelectedPath))
                {
                    txtDicrectory.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }

        public void NotifySettingsApplied(SettingsAppliedEventArgs e)
        {
            // Raises SettingsApplied with the caller's args. Does nothing when there are no
            // subscribers.
            var handler = SettingsApplied;
            handler?.Invoke(this, e);
        }

        private void BtnInitialGridView_Click(object sender, EventArgs e) => ShowGridViewSelectionDialog();

        private void LblGridView_Click(object sender, EventArgs e) => ShowGridViewSelectionDialog();

        /// <summary>
        /// Opens the layout picker without blocking, owned by the parent form and seeded with the
        /// current selection. The result arrives through SelectionApplied.
        /// </summary>
        private void ShowGridViewSelectionDialog()
        {
            var gridViewSelection = new SplitViewSelection(this._splitViewSelection);
            gridViewSelection.SelectionApplied += GridViewSelected;

            var dialog = new Dialog(this.ParentForm, gridViewSelection);
            dialog.Show();
        }

        private void GridViewSelected(object sender, EventArgs e)
        {
            // The handler signature uses EventArgs, so the concrete args type is cast back to read
            // the chosen layout.
            var args = (SplitViewSelectionEventArgs)e;
            this._splitViewSelection = args.SelectedSplitView;
            DisplaySelectedGridView();
        }

        private void DisplaySelectedGridView()
        {
            // Maps each layout to its slot count and icon. A value outside these six cases leaves
            // the previous text and icon, which start as the designer's "4" and four-pane icon.
            switch (_splitViewSelection)
            {
                case (SplitView.One):
                    lblGridView.Text = "1";
                    splitViewIcon.IconStyle = SplitViewIcons.Icon.One;
                    break;
                case (SplitView.TwoByTwo):
                    lblGridView.Text = "4";
                    splitViewIcon.IconStyle = SplitViewIcons.Icon.Four;
                    break;
                case (SplitView.Six):
                    lblGridView.Text = "6";
                    splitViewIcon.IconStyle = SplitViewIcons.Icon.Six;
                    break;
                case (SplitView.Eight):
                    lblGridView.Text = "8";
                    splitViewIcon.IconStyle = SplitViewIcons.Icon.Eight;
                    break;
                case (SplitView.ThreeByThree):
                    lblGridView.Text = "9";
                    splitViewIcon.IconStyle = SplitViewIcons.Icon.Nine;
                    break;
                case (SplitView.FourByFour):
                    lblGridView.Text = "16";
                    splitViewIcon.IconStyle = SplitViewIcons.Icon.Sixteen;
                    break;
            }
        }
        
        /// <summary>
        /// The button is disabled while the check runs so a second click cannot start another
        /// check. It is re-enabled at the end whatever result comes back.
        /// </summary>
        private async void BtnCheckForUpdates_Click(object sender, EventArgs e)
        {
            btnCheckForUpdates.Enabled = false;
            btnCheckForUpdates.Text = Strings.Controls_Dialogs_Settings_CheckingForUpdates;

            Logger.Info("Checking for software update");
            // A progress dialog without a close icon stays up during the request and is disposed,
            // along with its content, once the call returns.
            var message = new ShowingAction(Strings.Controls_Dialogs_Settings_CheckingForUpdates, Strings.Controls_Dialogs_Settings_CheckingForUpdatesTitle);
            var progressDialog = new Dialog(this, message);
            message.ShowProgress();
            progressDialog.ShowCloseIcon = false;
            progressDialog.Show();

            var ausService = new RalnotixAutoUpdateService(Context.UserSettings.AusServerUrl);
            // The request sends the product name, a platform string made of "Windows " followed by
            // Context.Bits, and the running version.
            var res = await ausService.CheckForUpdates("NorneDex Desktop", "Windows " + Context.Bits, Context.AppVersion); 

            message.HideProgress();
            progressDialog.Hide();
            message.Dispose();
            progressDialog.Dispose();

            string text = null;
            string title = null;
            // A null result counts as a failed check. The "[NewLine]" placeholder in the message
            // becomes a real line break.
            if (res == null)
            {
                Logger.Info("There was an error checking for updates");
                text = Strings.Controls_Dialogs_Settings_CheckingForUpdatesFailedMessage.Replace("[NewLine]", Environment.NewLine);
                title = Strings.Controls_Dialogs_Settings_CheckingForUpdatesFailedTitle;
            }
            else if (!res.LatestVersion)
            {
                // An available update opens its own dialog and leaves text and title null, so the
                // message dialog below is skipped.
                Logger.Info("Software update was found. " + Context.AppVersionWithBits + " -> " + res.UpdateInfo.VersionName);
                var softwareUpdate = new SoftwareUpdate(res.UpdateInfo);
                var softwareUpdateDialog = new Dialog(this, softwareUpdate);
                softwareUpdateDialog.Show();
            }
            else
            {
                text = Strings.Controls_Dialogs_Settings_RunningLatestVersion;
                title = Strings.Controls_Dialogs_Settings_RunningLatestVersionTitle;
                Logger.Info($"No software updates were found. Running the latest version ({Context.AppVersionWithBits})");
            }

            // Only the failure branch and the up-to-date branch set text, so one message dialog
            // appears for either of them.
            if (!string.IsNullOrEmpty(text) || !string.IsNullOrEmpty(title))
            {
                var updateMessage = new Error(text, title, fontSize: 11.25f) { Width = 500 };
                var updateDialog = new Dialog(this, updateMessage);
                updateDialog.Show();
            }

            btnCheckForUpdates.Text = Strings.Controls_Dialogs_Settings_CheckForUpdates;
            btnCheckForUpdates.Enabled = true;
        }

        /// <summary>
        /// Unchecking deletes the cache folder at once, before Save or Cancel. The size is
        /// refreshed either way.
        /// </summary>
        private void CbStreamCaching_CheckedChanged(object sender, EventArgs e)
        {
            cbStreamCaching.Image = (cbStreamCaching.Checked) ? Resources.Icon_CheckboxChecked2 : Resources.Icon_Checkbox2;
            if (!cbStreamCaching.Checked)
            {
                DeleteCacheFolder();
            }
            ShowCacheSize();
        }

        private void BtnClearCache_Click(object sender, EventArgs e)
        {
            DeleteCacheFolder();
            ShowCacheSize();
        }

        /// <summary>
        /// Declared async void, so callers do not wait for it. The label is cleared first and stays
        /// empty when the folder is absent or sizing throws.
        /// </summary>
        private async void ShowCacheSize()
        {
            lblCacheSize2.Text = "";
            try
            {
                if (Directory.Exists(this._cacheFolder))
                {
                    var dirInfo = new DirectoryInfo(this._cacheFolder);
                    // File lengths across all subfolders are summed on a worker thread, divided by
                    // 1048576 bytes per MB and rounded to three places; for example, 5,767,168
                    // bytes gives 5.500. The continuation then updates the label on the UI thread.
                    var size = Math.Round((decimal)await Task.Run(() => dirInfo.EnumerateFiles("*", SearchOption.AllDirectories).Sum(file => file.Length))/1048576, 3);
                    // "n3" adds group separators for the current culture, so 1234.5 shows as
                    // "1,234.500 MB" in en-US.
                    lblCacheSize2.Text = string.Format("{0:n3}", size) + " MB";
                }
            }
            catch (Exception ex)
            {
                Logger.Debug(ex, "Show Cache Folder Size failed.");
            }
        }

        private void DeleteCacheFolder()
        {
            try
            {
                if (Directory.Exists(this._cacheFolder))
                {
                    // Deletes the whole tree recursively. If a locked file makes it throw partway,
                    // the remaining files stay on disk and are counted by the next size refresh.
                    Directory.Delete(this._cacheFolder, true);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged at Debug level, so the user sees no error.
                Logger.Debug(ex, "Delete Cache Folder failed.");
            }
        }

        private void BtnClearLogs_Click(object sender, EventArgs e)
        {
            DeleteLogs();
            ShowLogsSize();
        }

        private async void ShowLogsSize()
        {
            LblLogSize2.Text = "";
            try
            {
                if (Directory.Exists(this._logsFolder))
                {
                    var dirInfo = new DirectoryInfo(this._logsFolder);
                    // Same computation as the cache size, run over every file under the log
                    // folder.
                    var size = Math.Round((decimal)await Task.Run(() => dirInfo.EnumerateFiles("*", SearchOption.AllDirectories).Sum(file => file.Length)) / 1048576, 3);
                    LblLogSize2.Text = string.Format("{0:n3}", size) + " MB";
                }
            }
            catch (Exception ex)
            {
                Logger.Debug(ex, "Show Logs Size failed.");
            }
        }

        private void DeleteLogs()
        {
            try
            {
                if (Directory.Exists(this._logsFolder))
                {
                    DirectoryInfo di = new DirectoryInfo(this._logsFolder);
                    // Only files directly in the folder are deleted and subfolders are kept. The
                    // first file that cannot be deleted throws and ends the loop.
                    foreach (FileInfo file in di.GetFiles())
                    {
                        file.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Debug(ex, "Delete Logs failed.");
            }
        }

        private void CheckBoxes_CheckedChanged(object sender, EventArgs e)
        {
            // The sender must be a CheckBox. The constructor attaches this handler only to the
            // seven plain option checkboxes.
            var checkbox = (CheckBox) sender;
            checkbox.Image = (checkbox.Checked) ? Resources.Icon_CheckboxChecked2 : Resources.Icon_Checkbox2;
        }

        /// <summary>
        /// Follows the same steps as the update check: disable the button, show progress, await the
        /// upload, dispose the progress dialog, then restore the button.
        /// </summary>
        private async void BtnSendLogs_Click(object sender, EventArgs e)
        {
            BtnSendLogs.Enabled = false;
            BtnSendLogs.Text = Strings.Controls_Screens_Settings_SendingLogs;

            Logger.Info("Sending logs to RALNOTIX");
            var message = new ShowingAction(Strings.Controls_Screens_Settings_UploadingLogsMessage, Strings.Controls_Screens_Settings_UploadingLogsTitle);
            var progressDialog = new Dialog(this, message);
            message.ShowProgress();
            progressDialog.ShowCloseIcon = false;
            progressDialog.Show();

            var isSuccess = await LogsUploader.UploadLogsToDropbox();

            message.HideProgress();
            progressDialog.Hide();
            message.Dispose();
            progressDialog.Dispose();

            // On success, local logs are deleted and the size label is refreshed before the
            // confirmation appears. On failure, the logs stay in place.
            if (isSuccess)
            {
                DeleteLogs();
                ShowLogsSize();

                Logger.Info("Log files were successfully sent to Ralnotix");
                var okMessage = new Error(Strings.Controls_Screens_Settings_UploadingLogsDoneMessage, Strings.Controls_Screens_Settings_UploadingLogsTitle, fontSize: 11.25f) { Width = 500 };
                var okDialog = new Dialog(this, okMessage);
                okDialog.Show();
            }
            else
            {
                Logger.Info("Sending log files to Ralnotix failed!");
                var errorMessage = new Error(Strings.Controls_Screens_Settings_UploadingLogsError, Strings.Controls_Screens_Settings_UploadingLogsTitle, fontSize: 11.25f) { Width = 500 };
                var errorDialog = new Dialog(this, errorMessage);
                errorDialog.Show();
            }

            BtnSendLogs.Text = Strings.Controls_Dialogs_Settings_SendLogsToRalnotix;
            BtnSendLogs.Enabled = true;
        }
    }
}
