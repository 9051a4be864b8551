/*
 * Builds the application's custom window title bar: a title on one side, tabs in the middle, and
 * icon buttons on the other for logout, save environment, settings, profile, about, minimize,
 * maximize/restore and close. The constructor lays out the controls, sets tooltips and mirrors the
 * layout for right-to-left. Load passes the form, title panel and label to FormDragableHelper and
 * sets the window-state icon once ParentForm exists. ShowAppButtons stores the mission-control
 * screen and reveals the signed-in controls, and the close, logout and save-environment handlers
 * rely on that stored screen. Most click handlers act first and then send an analytics event.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using NLog;
using NorneDex.Desktop.Controls.Common;
using NorneDex.Desktop.Controls.Dialogs;
using NorneDex.Desktop.Controls.Screens;
using NorneDex.Desktop.Entities;
using NorneDex.Desktop.Entities.Enums;
using NorneDex.Desktop.Helpers;
using NorneDex.Desktop.Properties;

namespace NorneDex.Desktop.Controls.Custom
{
    /// <summary>
    /// Every button is a PictureBox or button inside its own docked Panel, 55 pixels wide (the
    /// separator's is 27). The three window-button panels paint a hover circle behind their icon.
    /// </summary>
    public class TitleBar : UserControl
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Forwarded straight to Tabs, so assigning a value replaces whatever handler Tabs already
        /// holds instead of adding another.
        /// </summary>
        public EventHandler BeforeTabChange { get => Tabs.BeforeTabChange; set => Tabs.BeforeTabChange = value; }

        public EventHandler TabChanged { get => Tabs.TabChanged; set => Tabs.TabChanged = value; }

        public Tab SelectedTab => Tabs.SelectedTab;

        /// <summary>
        /// Exposed so outside code can show this container, because ShowAppButtons reveals the
        /// other signed-in buttons but not this one.
        /// </summary>
        public Panel SaveEnvironmentContainer => saveEnvironmentButtonContainer;

        /// <summary>
        /// One color is shared by the Paint handler of all three window-button panels; Transparent
        /// means draw no highlight.
        /// </summary>
        private Color _highlightedColor = Color.Transparent;
        /// <summary>
        /// Null until ShowAppButtons runs; the close, logout and save-environment handlers use it.
        /// </summary>
        private MissionControlScreen _mcScreen;
        private readonly ToolTip _toolTip = new ToolTip { IsBalloon = true };
        /// <summary>
        /// Kept apart from _toolTip so SetWindowStateIcon can call RemoveAll and swap this text
        /// without clearing the other buttons' tips.
        /// </summary>
        private readonly ToolTip _maximizeIconToolTip = new ToolTip { IsBalloon = true };
        /// <summary>
        /// Separate for the same reason: SetProfilePictureTooltip clears and resets only this one.
        /// </summary>
        private readonly ToolTip _profilePhotoToolTip = new ToolTip { IsBalloon = true };

        private System.ComponentModel.IContainer components = null;
        private Panel titlePanel;
        private PictureBox settingsImage;
        private PictureBox profileImage;
        private Panel panelSeparator;
        private PictureBox imgWindowMinimize;
        private PictureBox imgWindowSize;
        private PictureBox imgClose;
        private Panel PanelApplicationTitle;
        private Panel windowSizeButtonContainer;
        private Panel closeButtonContainer;
        private Panel minimizeButtonContainer;
        private Panel seperatorContainer;
        private Panel profilePicContainer;
        private Panel settingsButtonContainer;
        private Label lblTitle;
        private TitleBarTabs Tabs;
        private Panel logoutButtonContainer;
        private PictureBox logoutImage;
        private Panel saveEnvironmentButtonContainer;
        private GradientButton BtnSaveEnvironment;
        private Panel infoIconContainer;
        private PictureBox infoImage;

        public TitleBar()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it sets tooltips on, and re-docks, controls
            // that only exist once the designer code has run.
            InitializeTranslation();

            closeButtonContainer.Paint += HighlightPanel_Paint;
            windowSizeButtonContainer.Paint += HighlightPanel_Paint;
            minimizeButtonContainer.Paint += HighlightPanel_Paint;
        }

        private void InitializeTranslation()
        {
            // Clearing first means a repeated call replaces the tips instead of stacking them.
            _toolTip.RemoveAll();
            _toolTip.SetToolTip(imgClose, Strings.Controls_Custom_TitleBar_ExitTooltip);
            _toolTip.SetToolTip(imgWindowMinimize, Strings.Controls_Custom_TitleBar_MinimizeTooltip);
            _toolTip.SetToolTip(settingsImage, Strings.Controls_Custom_TitleBar_SettingsTooltip);
            _toolTip.SetToolTip(BtnSaveEnvironment, Strings.Controls_Custom_TitleBar_SaveEnvironmentTooltip);
            _toolTip.SetToolTip(logoutImage, Strings.Controls_Custom_TitleBar_LogoutTooltip);
            _toolTip.SetToolTip(infoImage, Strings.Controls_Custom_TitleBar_AboutTooltip);

            // While the constructor runs there is no parent form yet, so TitleBar_Load sets the
            // icon instead.
            if (ParentForm != null)
                SetWindowStateIcon();

            // Re-docking the same controls to the opposite sides mirrors the bar. Their relative
            // order still comes from the order they were added to titlePanel; the tabs fill the
            // room left between the title and the buttons on either side.
            if (Context.Rtl)
            {
                PanelApplicationTitle.Dock = DockStyle.Right;
                logoutButtonContainer.Dock = DockStyle.Left;
                saveEnvironmentButtonContainer.Dock = DockStyle.Left;
                settingsButtonContainer.Dock = DockStyle.Left;
                profilePicContainer.Dock = DockStyle.Left;
                infoIconContainer.Dock = DockStyle.Left;
                seperatorContainer.Dock = DockStyle.Left;
                minimizeButtonContainer.Dock = DockStyle.Left;
                windowSizeButtonContainer.Dock = DockStyle.Left;
                closeButtonContainer.Dock = DockStyle.Left;
            }
        }

        private void TitleBar_Load(object sender, EventArgs e)
        {
            // By Load the control is on its form, so ParentForm is available here, unlike in the
            // constructor; the helper instance is not kept.
            new FormDragableHelper(ParentForm, titlePanel, lblTitle);
            SetWindowStateIcon();
        }

        /// <summary>
        /// The save-environment container is not shown here; other code reveals it through
        /// SaveEnvironmentContainer.
        /// </summary>
        public void ShowAppButtons(MissionControlScreen mcScreen)
        {
            _mcScreen = mcScreen;
            logoutButtonContainer.Show();
            settingsButtonContainer.Show();
            profilePicContainer.Show();
            Tabs.Show();
            SetProfilePicture();
            SetProfilePictureTooltip();
        }

        /// <summary>
        /// _mcScreen keeps its last value, so the close handler still stops that screen's streams
        /// after a hide.
        /// </summary>
        public void HideAppButtons()
        {
            saveEnvironmentButtonContainer.Hide();
            logoutButtonContainer.Hide();
            settingsButtonContainer.Hide();
            profilePicContainer.Hide();
            Tabs.Hide();
        }

        public void SetTab(Tab tab) => Tabs.SetSelected(tab);

        /// <summary>
        /// Any exception inside the try is logged and leaves the picture as it was. With no photo
        /// URI, the else branch restores the designer defaults, undoing an earlier round photo.
        /// </summary>
        private async void SetProfilePicture()
        {
            if (!string.IsNullOrWhiteSpace(Context.UserInformation?.ProfilePhotoUri))
            {
                Logger.Debug("User has a profile image, trying to load it");
                // A photo that can't be downloaded or read leaves the default picture.
                try
                {
                using (var webClient = new WebClient())
                using (var stream = await webClient.OpenReadTaskAsync(Context.UserInformation.ProfilePhotoUri))
                {
                    if (stream != null)
                    {
                        Logger.Debug("Profile image downloaded successfuly. Resizing...");
                        // resize elements to make room for the circle
                        var offset = (30 - profileImage.Height) / 2;
                        // The offset keeps the box centered as it grows. From the designer height
                        // of 25, (30 - 25) / 2 = 2 by integer division, so Top moves from 18 to
                        // 16; if the height is already 30, the offset is 0 and Top stays put.
                        profileImage.Width = 30;
                        profileImage.Height = 30;
                        profileImage.Top = profileImage.Top - offset;

                        var photo = new Bitmap(stream);

                        // The shorter side becomes 30. A 60x40 photo gives ratio 1.5 and is scaled
                        // to 45x30; a 40x80 photo gives ratio 0.5 and is scaled to 30x60.
                        var ratio = (double)photo.Width / photo.Height;
                        Bitmap resizedPhoto;

                        if (photo.Width > photo.Height)
                        {
                            // scale to height
                            resizedPhoto = new Bitmap(photo, (int)(30 * ratio), 30);
                        }
                        else
                        {
                            // scale to width
                            resizedPhoto = new Bitmap(photo, 30, (int)(30 / ratio));
                        }
                        // The resized bitmap is a new image, so the downloaded original can be
                        // released here.
                        photo.Dispose();

                        // convert to round
                        var path = new GraphicsPath();
                        path.AddEllipse(0, 0, 30, 30);
                        // The region clips the 30x30 box to a circle anchored at its top-left
                        // corner.
                        profileImage.Region = new Region(path);

                        profileImage.Image = resizedPhoto;
                        Logger.Debug("Profile image loaded");
                    }
                }
                }
                catch (Exception e)
                {
                    Logger.Error(e, "Failed to load the profile image");
                }
            }
            else
            {
                // Clearing the region and restoring the 25x25 size at (15,18) returns the box to
                // its designer layout.
                profileImage.Region = null;
                profileImage.Image = Resources.TitleBar_User;
                profileImage.Location = new Point(15, 18);
                profileImage.Size = new Size(25, 25);
            }
        }

        private void SetProfilePictureTooltip()
        {
            // With no user or no name, the method returns early and any earlier tooltip text
            // stays.
            if (Context.UserInformation == null || string.IsNullOrWhiteSpace(Context.UserInformation.Name))
                return;

            // Builds "Name, Role (Company)", leaving out the role or company part when that value
            // is blank.
            var text = Context.UserInformation.Name;

            if (!string.IsNullOrWhiteSpace(Context.UserInformation.RoleName))
                text += $", {Context.UserInformation.RoleName}";

            if (!string.IsNullOrWhiteSpace(Context.UserInformation.CompanyName))
                text += $" ({Context.UserInformation.CompanyName})";

            _profilePhotoToolTip.RemoveAll();
            _profilePhotoToolTip.SetToolTip(profileImage, text);
        }

        private void SetWindowStateIcon()
        {
            // Only the Normal state shows the maximize icon; Maximized and Minimized both show
            // restore.
            imgWindowSize.Image = ParentForm.WindowState == FormWindowState.Normal ? Resources.TitleBar_Maximize : Resources.TitleBar_Restore;
            _maximizeIconToolTip.RemoveAll();
            _maximizeIconToolTip.SetToolTip(imgWindowSize, ParentForm.WindowState == FormWindowState.Normal ? Strings.Controls_Custom_TitleBar_MaximizeTooltip : Strings.Controls_Custom_TitleBar_Restore);
        }

        private async Task ToggleWindowState()
        {
            // Uses the screen the form is on, so a maximized window fills that monitor's working
            // area.
            var screen = Screen.FromControl(ParentForm);

            if (ParentForm.WindowState != FormWindowState.Normal)
            {
                // Both branches cap MaximumSize at the working area, which excludes the taskbar,
                // so a maximized window stops short of it.
                ParentForm.MaximumSize = screen.WorkingArea.Size;
                ParentForm.WindowState = FormWindowState.Normal;
            }
            else
            {
                ParentForm.MaximumSize = screen.WorkingArea.Size;
                ParentForm.WindowState = FormWindowState.Maximized;
            }

            SetWindowStateIcon();

            // The analytics label reflects the state after the toggle.
            var windowState = ParentForm.WindowState == FormWindowState.Maximized ? "Maximize" : "Normal";
            await Context.Analytics.TrackEvent("Toggle Window State", windowState, "Change Window Size", userId: Context.UserInformation?.UserId.ToString(), fingerprint: Context.UserSettings.Fingerprint);
        }

        /// <summary>
        /// The analytics event is awaited before shutdown so it is sent while the app still runs.
        /// </summary>
        private async void ImgClose_Click(object sender, EventArgs e)
        {
            await Context.Analytics.TrackEvent("Buttons", "Click", "Close Application", userId: Context.UserInformation?.UserId.ToString(), fingerprint: Context.UserSettings.Fingerprint);

            // On the login screen ShowAppButtons has not run and _mcScreen is null, so there are
            // no streams to stop.
            if (_mcScreen != null)
                await _mcScreen.StopAllStreamsAndDisconnectAllClients();
            ((MainForm)ParentForm)?.Close();
            // Exits the message loop after the main form is closed.
            Application.Exit();
        }

        private async void ImgWindowSize_Click(object sender, EventArgs e)
        {
            // Shares ToggleWindowState with the title-panel double-click, so both paths keep the
            // icon and tooltip in step.
            await ToggleWindowState();
            await Context.Analytics.TrackEvent("Buttons", "Click", "Change Window Size", userId: Context.UserInformation?.UserId.ToString(), fingerprint: Context.UserSettings.Fingerprint);
            
        }

        private async void ImgWindowMinimize_Click(object sender, EventArgs e)
        {
            // Minimize does not change the icon, because SetWindowStateIcon is not called here.
            ParentForm.WindowState = FormWindowState.Minimized;
            await Context.Analytics.TrackEvent("Buttons", "Click", "Minimize Application", userId: Context.UserInformation?.UserId.ToString(), fingerprint: Context.UserSettings.Fingerprint);
            
        }

        private async void TitlePanel_DoubleClick(object sender, EventArgs e)
        {
            await ToggleWindowState();
            await Context.Analytics.TrackEvent("Window Title", "Double Click", "Toggle Window Size", userId: Context.UserInformation?.UserId.ToString(), fingerprint: Context.UserSettings.Fingerprint);
        }

        private async void LblTitle_Click(object sender, EventArgs e)
        {
            await Context.Analytics.TrackEvent("Labels", "Click", "NorneDex Title", userId: Context.UserInformation?.UserId.ToString(), fingerprint: Context.UserSettings.Fingerprint);
        }

        private async void SettingsImage_Click(object sender, EventArgs e)
        {
            Logger.Info("User clicked settings button");
            var settings = new Settings();
            // The dialog reports applied changes back through this handler, which forwards them to
            // the main form.
            settings.SettingsApplied += SettingsDialog_SettingsApplied;
            Dialog settingsDialog = new Dialog(ParentForm, settings);
            settingsDialog.Show();
            await Context.Analytics.TrackEvent("Buttons", "Click", "Settings", userId: Context.UserInformation?.UserId.ToString(), fingerprint: Context.UserSettings.Fingerprint);
            
        }

        private void SettingsDialog_SettingsApplied(object sender, EventArgs e)
        {
            // If e is not a SettingsAppliedEventArgs, args is null and both flags reach
            // SettingsChanged as null.
            SettingsAppliedEventArgs args = e as SettingsAppliedEventArgs;
            (this.FindForm() as MainForm)?.SettingsChanged(args?.SitesListSettingsChanged, args?.CamerasSettingsChanged);
        }

        private async void LogoutImage_Click(object sender, EventArgs e)
        {
            Logger.Info("User clicked logout button");
            var logoutDialog = new Logout();
            // Only confirmation triggers the logout; showing the dialog alone changes nothing.
            logoutDialog.LogoutConfirmed += LogoutDialog_LogoutConfirmed;

            Dialog logoutOption = new Dialog(ParentForm, logoutDialog, null);
            logoutOption.Show();
            await Context.Analytics.TrackEvent("Buttons", "Click", "Logout", userId: Context.UserInformation?.UserId.ToString(), fingerprint: Context.UserSettings.Fingerprint);
            
        }

        private async void InfoImage_Click(object sender, EventArgs e)
        {
            Logger.Info("User clicked about button");
            var about = new About();
            Dialog aboutDialog = new Dialog(ParentForm, about, null);
            aboutDialog.Show();
            await Context.Analytics.TrackEvent("Buttons", "Click", "About", userId: Context.UserInformation?.UserId.ToString(), fingerprint: Context.UserSettings.Fingerprint);
            
        }

        private async void LogoutDialog_LogoutConfirmed(object sender, EventArgs e)
        {
            // Clearing the stored hash and saving it before switching to login means the next
            // start does not reuse it.
            Context.UserSettings.FingerprintHash = null;
            await UserSettings.SaveSettings(Context.UserSettings);
            // Streams are stopped before the main form changes to the login state.
            await _mcScreen?.StopAllStreamsAndDisconnectAllClients();

            ((MainForm)ParentForm)?.ChangeState(MainForm.State.Login);
        }

        private void HighlightPanel_Paint(object sender, PaintEventArgs e)
        {
            // Transparent is the "no hover" value set on mouse leave, so nothing is drawn.
            if (_highlightedColor == Color.Transparent)
            {
                return;
            }

            var graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            using (SolidBrush sb = new SolidBrush(_highlightedColor))
            {
                // The circle is sized from imgClose for all three panels, which works because the
                // minimize and size images share its location and size (17,20, 20x20). That gives
                // a 40x40 circle at (7,10) inside the 55x60 panel.
                graphics.FillEllipse(sb, imgClose.Left - 10, imgClose.Top - 10, imgClose.Width + 20, imgClose.Height + 20);
            }
        }

        private void HighlightButton_MouseEnter(object sender, EventArgs e)
        {
            // Only wired to the window-button PictureBoxes, whose parents are their container
            // panels.
            var container = (Panel)((PictureBox)sender).Parent;
            _highlightedColor = Color.DarkSlateGray;
            // Compares against the Name set in InitializeComponent, so renaming that panel turns
            // the close highlight gray instead of red.
            if (container.Name == "closeButtonContainer")
            {
                _highlightedColor = Color.DarkRed;
            }

            // Invalidate forces the panel to repaint, which runs HighlightPanel_Paint with the new
            // color.
            container.Invalidate();
        }

        private void HighlightButton_MouseLeave(object sender, EventArgs e)
        {
            var container = (Panel)((PictureBox)sender).Parent;
            // Only the panel being left is repainted; its circle disappears because the color is
            // now Transparent.
            _highlightedColor = Color.Transparent;
            container.Invalidate();
        }

        private async void BtnSaveEnvironment_Click(object sender, EventArgs e)
        {
            Logger.Info("User clicked Save Environment button");
            // Needs _mcScreen, which is set by ShowAppButtons.
            var streams = _mcScreen.StreamingSplitView.GetLiveStreams();
            var dialog = new SaveEnvironment(_mcScreen.StreamingSplitView.CurrentView, streams, _mcScreen.SiteSessions);
            using (var saveEnvironment = new Dialog(ParentForm, dialog, dialog.FocusControl))
            {
                // On OK the environments are reloaded by the user's email and the sites tree is
                // rebuilt to show the saved one; on any other result nothing is refreshed.
                if (await saveEnvironment.ShowDialogAsync() == DialogResult.OK)
                {
                    Context.Environments = await Context.Db.GetUserEnvironments(Context.UserInformation.Email);
                    _mcScreen.PopulateSitesTree();
                }
            }

            // Tracked whether or not the dialog was confirmed.
            await Context.Analytics.TrackEvent("Buttons", "Click", "Save Environment", userId: Context.UserInformation?.UserId.ToString(), fingerprint: Context.UserSettings.Fingerprint);
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The designer container is released first, and base.Dispose then disposes the
                // child controls.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked controls are laid out from the last added to the first. closeButtonContainer,
        /// added last, takes the outer right edge (x 1129 of 1184), and each earlier container
        /// docks just inside it. Tabs, added first with Fill, gets the space left between the title
        /// and the buttons (x 285 to 704).
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TitleBar));
            this.titlePanel = new System.Windows.Forms.Panel();
            this.logoutButtonContainer = new System.Windows.Forms.Panel();
            this.logoutImage = new System.Windows.Forms.PictureBox();
            this.PanelApplicationTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.Tabs = new NorneDex.Desktop.Controls.Custom.TitleBarTabs();
            this.saveEnvironmentButtonContainer = new System.Windows.Forms.Panel();
            this.BtnSaveEnvironment = new NorneDex.Desktop.Controls.Common.GradientButton();
            this.settingsButtonContainer = new System.Windows.Forms.Panel();
            this.settingsImage = new System.Windows.Forms.PictureBox();
            this.profilePicContainer = new System.Windows.Forms.Panel();
            this.profileImage = new System.Windows.Forms.PictureBox();
            this.infoIconContainer = new System.Windows.Forms.Panel();
            this.infoImage = new System.Windows.Forms.PictureBox();
            this.seperatorContainer = new System.Windows.Forms.Panel();
            this.panelSeparator = new System.Windows.Forms.Panel();
            this.minimizeButtonContainer = new System.Windows.Forms.Panel();
            this.imgWindowMinimize = new System.Windows.Forms.PictureBox();
            this.windowSizeButtonContainer = new System.Windows.Forms.Panel();
            this.imgWindowSize = new System.Windows.Forms.PictureBox();
            this.closeButtonContainer = new System.Windows.Forms.Panel();
            this.imgClose = new System.Windows.Forms.PictureBox();
            this.titlePanel.SuspendLayout();
            this.logoutButtonContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoutImage)).BeginInit();
            this.PanelApplicationTitle.SuspendLayout();
            this.saveEnvironmentButtonContainer.SuspendLayout();
            this.settingsButtonContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingsImage)).BeginInit();
            this.profilePicContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profileImage)).BeginInit();
            this.infoIconContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoImage)).BeginInit();
            this.seperatorContainer.SuspendLayout();
            this.minimizeButtonContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgWindowMinimize)).BeginInit();
            this.windowSizeButtonContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgWindowSize)).BeginInit();
            this.closeButtonContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgClose)).BeginInit();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(41)))), ((int)(((byte)(51)))));
            this.titlePanel.Controls.Add(this.Tabs);
            this.titlePanel.Controls.Add(this.PanelApplicationTitle);
            this.titlePanel.Controls.Add(this.logoutButtonContainer);
            this.titlePanel.Controls.Add(this.saveEnvironmentButtonContainer);
            this.titlePanel.Controls.Add(this.settingsButtonContainer);
            this.titlePanel.Controls.Add(this.profilePicContainer);
            this.titlePanel.Controls.Add(this.infoIconContainer);
            this.titlePanel.Controls.Add(this.seperatorContainer);
            this.titlePanel.Controls.Add(this.minimizeButtonContainer);
            this.titlePanel.Controls.Add(this.windowSizeButtonContainer);
            this.titlePanel.Controls.Add(this.closeButtonContainer);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(1184, 60);
            this.titlePanel.TabIndex = 2;
            this.titlePanel.DoubleClick += new System.EventHandler(this.TitlePanel_DoubleClick);
            // 
            // logoutButtonContainer
            // 
            this.logoutButtonContainer.Controls.Add(this.logoutImage);
            this.logoutButtonContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.logoutButtonContainer.Location = new System.Drawing.Point(717, 0);
            this.logoutButtonContainer.Name = "logoutButtonContainer";
            this.logoutButtonContainer.Size = new System.Drawing.Size(55, 60);
            this.logoutButtonContainer.TabIndex = 2;
            this.logoutButtonContainer.Visible = false;
            // 
            // logoutImage
            // 
            this.logoutImage.Image = global::NorneDex.Desktop.Properties.Resources.TitleBar_Logout;
            this.logoutImage.Location = new System.Drawing.Point(14, 17);
            this.logoutImage.Name = "logoutImage";
            this.logoutImage.Size = new System.Drawing.Size(28, 28);
            this.logoutImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.logoutImage.TabIndex = 5;
            this.logoutImage.TabStop = false;
            this.logoutImage.Click += new System.EventHandler(this.LogoutImage_Click);
            // 
            // PanelApplicationTitle
            // 
            this.PanelApplicationTitle.Controls.Add(this.lblTitle);
            this.PanelApplicationTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelApplicationTitle.Location = new System.Drawing.Point(0, 0);
            this.PanelApplicationTitle.Name = "PanelApplicationTitle";
            this.PanelApplicationTitle.Size = new System.Drawing.Size(285, 60);
            this.PanelApplicationTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(15, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(258, 37);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "NorneDex Desktop";
            this.lblTitle.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // Tabs
            // 
            this.Tabs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(41)))), ((int)(((byte)(51)))));
            this.Tabs.BeforeTabChange = null;
            this.Tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tabs.Location = new System.Drawing.Point(285, 0);
            this.Tabs.Name = "Tabs";
            this.Tabs.Size = new System.Drawing.Size(419, 60);
            this.Tabs.TabChanged = null;
            this.Tabs.TabIndex = 1;
            this.Tabs.Visible = false;
            // 
            // saveEnvironmentButtonContainer
            // 
            this.saveEnvironmentButtonContainer.Controls.Add(this.BtnSaveEnvironment);
            this.saveEnvironmentButtonContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.saveEnvironmentButtonContainer.Location = new System.Drawing.Point(772, 0);
            this.saveEnvironmentButtonContainer.Name = "saveEnvironmentButtonContainer";
            this.saveEnvironmentButtonContainer.Size = new System.Drawing.Size(55, 60);
            this.saveEnvironmentButtonContainer.TabIndex = 3;
            this.saveEnvironmentButtonContainer.Visible = false;
            // 
            // BtnSaveEnvironment
            // 
            this.BtnSaveEnvironment.Border3d = false;
            this.BtnSaveEnvironment.Border3dSize = 2;
            this.BtnSaveEnvironment.ColorDisabled = System.Drawing.Color.Gray;
            this.BtnSaveEnvironment.ColorOff1 = System.Drawing.Color.Empty;
            this.BtnSaveEnvironment.ColorOff2 = System.Drawing.Color.Empty;
            this.BtnSaveEnvironment.ColorOn1 = System.Drawing.Color.Empty;
            this.BtnSaveEnvironment.ColorOn2 = System.Drawing.Color.Empty;
            this.BtnSaveEnvironment.Image = ((System.Drawing.Image)(resources.GetObject("BtnSaveEnvironment.Image")));
            this.BtnSaveEnvironment.ImageDisabled = null;
            this.BtnSaveEnvironment.Location = new System.Drawing.Point(12, 15);
            this.BtnSaveEnvironment.Name = "BtnSaveEnvironment";
            this.BtnSaveEnvironment.Radius = 10;
            this.BtnSaveEnvironment.Shadow = false;
            this.BtnSaveEnvironment.ShadowColor = System.Drawing.Color.Black;
            this.BtnSaveEnvironment.ShadowShift = 2;
            this.BtnSaveEnvironment.Size = new System.Drawing.Size(31, 31);
            this.BtnSaveEnvironment.StretchImage = false;
            this.BtnSaveEnvironment.TabIndex = 0;
            this.BtnSaveEnvironment.TabStop = false;
            this.BtnSaveEnvironment.Text = "gradientButton1";
            this.BtnSaveEnvironment.UseVisualStyleBackColor = true;
            this.BtnSaveEnvironment.Click += new System.EventHandler(this.BtnSaveEnvironment_Click);
            // 
            // settingsButtonContainer
            // 
            this.settingsButtonContainer.Controls.Add(this.settingsImage);
            this.settingsButtonContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.settingsButtonContainer.Location = new System.Drawing.Point(827, 0);
            this.settingsButtonContainer.Name = "settingsButtonContainer";
            this.settingsButtonContainer.Size = new System.Drawing.Size(55, 60);
            this.settingsButtonContainer.TabIndex = 4;
            this.settingsButtonContainer.Visible = false;
            // 
            // settingsImage
            // 
            this.settingsImage.Image = global::NorneDex.Desktop.Properties.Resources.TitleBar_Settings;
            this.settingsImage.Location = new System.Drawing.Point(15, 18);
            this.settingsImage.Name = "settingsImage";
            this.settingsImage.Size = new System.Drawing.Size(25, 25);
            this.settingsImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.settingsImage.TabIndex = 5;
            this.settingsImage.TabStop = false;
            this.settingsImage.Click += new System.EventHandler(this.SettingsImage_Click);
            // 
            // profilePicContainer
            // 
            this.profilePicContainer.Controls.Add(this.profileImage);
            this.profilePicContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.profilePicContainer.Location = new System.Drawing.Point(882, 0);
            this.profilePicContainer.Name = "profilePicContainer";
            this.profilePicContainer.Size = new System.Drawing.Size(55, 60);
            this.profilePicContainer.TabIndex = 5;
            this.profilePicContainer.Visible = false;
            // 
            // profileImage
            // 
            this.profileImage.Image = global::NorneDex.Desktop.Properties.Resources.TitleBar_User;
            this.profileImage.Location = new System.Drawing.Point(15, 18);
            this.profileImage.Name = "profileImage";
            this.profileImage.Size = new System.Drawing.Size(25, 25);
            this.profileImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.profileImage.TabIndex = 4;
            this.profileImage.TabStop = false;
            // 
            // infoIconContainer
            // 
            this.infoIconContainer.Controls.Add(this.infoImage);
            this.infoIconContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.infoIconContainer.Location = new System.Drawing.Point(937, 0);
            this.infoIconContainer.Name = "infoIconContainer";
            this.infoIconContainer.Size = new System.Drawing.Size(55, 60);
            this.infoIconContainer.TabIndex = 6;
            // 
            // infoImage
            // 
            this.infoImage.Image = global::NorneDex.Desktop.Properties.Resources.TitleBar_Info;
            this.infoImage.Location = new System.Drawing.Point(15, 18);
            this.infoImage.Name = "infoImage";
            this.infoImage.Size = new System.Drawing.Size(25, 25);
            this.infoImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.infoImage.TabIndex = 4;
            this.infoImage.TabStop = false;
            this.infoImage.Click += new System.EventHandler(this.InfoImage_Click);
            // 
            // seperatorContainer
            // 
            this.seperatorContainer.Controls.Add(this.panelSeparator);
            this.seperatorContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.seperatorContainer.Location = new System.Drawing.Point(992, 0);
            this.seperatorContainer.Name = "seperatorContainer";
            this.seperatorContainer.Size = new System.Drawing.Size(27, 60);
            this.seperatorContainer.TabIndex = 6;
            // 
            // panelSeparator
            // 
            this.panelSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(70)))), ((int)(((byte)(80)))));
            this.panelSeparator.Location = new System.Drawing.Point(13, 10);
            this.panelSeparator.Name = "panelSeparator";
            this.panelSeparator.Size = new System.Drawing.Size(1, 40);
            this.panelSeparator.TabIndex = 0;
            // 
            // minimizeButtonContainer
            // 
            this.minimizeButtonContainer.Controls.Add(this.imgWindowMinimize);
            this.minimizeButtonContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.minimizeButtonContainer.Location = new System.Drawing.Point(1019, 0);
            this.minimizeButtonContainer.Name = "minimizeButtonContainer";
            this.minimizeButtonContainer.Size = new System.Drawing.Size(55, 60);
            this.minimizeButtonContainer.TabIndex = 7;
            // 
            // imgWindowMinimize
            // 
            this.imgWindowMinimize.BackColor = System.Drawing.Color.Transparent;
            this.imgWindowMinimize.Image = global::NorneDex.Desktop.Properties.Resources.TitleBar_Minimize;
            this.imgWindowMinimize.Location = new System.Drawing.Point(17, 20);
            this.imgWindowMinimize.Name = "imgWindowMinimize";
            this.imgWindowMinimize.Size = new System.Drawing.Size(20, 20);
            this.imgWindowMinimize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgWindowMinimize.TabIndex = 2;
            this.imgWindowMinimize.TabStop = false;
            this.imgWindowMinimize.Click += new System.EventHandler(this.ImgWindowMinimize_Click);
            this.imgWindowMinimize.MouseEnter += new System.EventHandler(this.HighlightButton_MouseEnter);
            this.imgWindowMinimize.MouseLeave += new System.EventHandler(this.HighlightButton_MouseLeave);
            // 
            // windowSizeButtonContainer
            // 
            this.windowSizeButtonContainer.Controls.Add(this.imgWindowSize);
            this.windowSizeButtonContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.windowSizeButtonContainer.Location = new System.Drawing.Point(1074, 0);
            this.windowSizeButtonContainer.Name = "windowSizeButtonContainer";
            this.windowSizeButtonContainer.Size = new System.Drawing.Size(55, 60);
            this.windowSizeButtonContainer.TabIndex = 8;
            // 
            // imgWindowSize
            // 
            this.imgWindowSize.BackColor = System.Drawing.Color.Transparent;
            this.imgWindowSize.Image = global::NorneDex.Desktop.Properties.Resources.TitleBar_Maximize;
            this.imgWindowSize.Location = new System.Drawing.Point(17, 20);
            this.imgWindowSize.Name = "imgWindowSize";
            this.imgWindowSize.Size = new System.Drawing.Size(20, 20);
            this.imgWindowSize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgWindowSize.TabIndex = 1;
            this.imgWindowSize.TabStop = false;
            this.imgWindowSize.Click += new System.EventHandler(this.ImgWindowSize_Click);
            this.imgWindowSize.MouseEnter += new System.EventHandler(this.HighlightButton_MouseEnter);
            this.imgWindowSize.MouseLeave += new System.EventHandler(this.HighlightButton_MouseLeave);
            // 
            // closeButtonContainer
            // 
            this.closeButtonContainer.Controls.Add(this.imgClose);
            this.closeButtonContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.closeButtonContainer.Location = new System.Drawing.Point(1129, 0);
            this.closeButtonContainer.Name = "closeButtonContainer";
            this.closeButtonContainer.Size = new System.Drawing.Size(55, 60);
            this.closeButtonContainer.TabIndex = 9;
            // 
            // imgClose
            // 
            this.imgClose.BackColor = System.Drawing.Color.Transparent;
            this.imgClose.Image = global::NorneDex.Desktop.Properties.Resources.TitleBar_Close;
            this.imgClose.Location = new System.Drawing.Point(17, 20);
            this.imgClose.Name = "imgClose";
            this.imgClose.Size = new System.Drawing.Size(20, 20);
            this.imgClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgClose.TabIndex = 0;
            this.imgClose.TabStop = false;
            this.imgClose.Click += new System.EventHandler(this.ImgClose_Click);
            this.imgClose.MouseEnter += new System.EventHandler(this.HighlightButton_MouseEnter);
            this.imgClose.MouseLeave += new System.EventHandler(this.HighlightButton_MouseLeave);
            // 
            // TitleBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.titlePanel);
            this.Name = "TitleBar";
            this.Size = new System.Drawing.Size(1184, 60);
            this.Load += new System.EventHandler(this.TitleBar_Load);
            this.titlePanel.ResumeLayout(false);
            this.logoutButtonContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logoutImage)).EndInit();
            this.PanelApplicationTitle.ResumeLayout(false);
            this.PanelApplicationTitle.PerformLayout();
            this.saveEnvironmentButtonContainer.ResumeLayout(false);
            this.settingsButtonContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.settingsImage)).EndInit();
            this.profilePicContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.profileImage)).EndInit();
            this.infoIconContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infoImage)).EndInit();
            this.seperatorContainer.ResumeLayout(false);
            this.minimizeButtonContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgWindowMinimize)).EndInit();
            this.windowSizeButtonContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgWindowSize)).EndInit();
            this.closeButtonContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgClose)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
