namespace NorneDex.Desktop.Controls.Dialogs
{
    partial class Settings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings));
            this.lblGreeting = new System.Windows.Forms.Label();
            this.lblSubtitle = new System.Windows.Forms.Label();
            this.lblFileDownloadLocation = new System.Windows.Forms.Label();
            this.PanelSettings = new System.Windows.Forms.Panel();
            this.PanelScrolHider = new System.Windows.Forms.Panel();
            this.vScrollBar = new MetroFramework.Controls.MetroScrollBar();
            this.ContentContainer = new System.Windows.Forms.Panel();
            this.PanelSendLogs = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnClearLogs = new System.Windows.Forms.Label();
            this.LblLogSize2 = new System.Windows.Forms.Label();
            this.LblLogSize1 = new System.Windows.Forms.Label();
            this.BtnSendLogs = new NorneDex.Desktop.Controls.Common.GradientButton();
            this.PanelStreamCaching = new System.Windows.Forms.Panel();
            this.cbStreamCaching = new System.Windows.Forms.CheckBox();
            this.cacheSizeLabelsContainer = new System.Windows.Forms.Panel();
            this.btnClearCache = new System.Windows.Forms.Label();
            this.lblCacheSize2 = new System.Windows.Forms.Label();
            this.lblCacheSize1 = new System.Windows.Forms.Label();
            this.streamCachingSeperatorPanel = new System.Windows.Forms.Panel();
            this.lblStreamCaching = new System.Windows.Forms.Label();
            this.PanelAskToCancelRecordDownload = new System.Windows.Forms.Panel();
            this.cancelDownloadSeperatorPanel = new System.Windows.Forms.Panel();
            this.cbAskToCancelRecordDownload = new System.Windows.Forms.CheckBox();
            this.lblAskToCancelRecordDownload = new System.Windows.Forms.Label();
            this.PanelAskToRestoreLiveStreams = new System.Windows.Forms.Panel();
            this.restoreLiveStreamSeperatorPanel = new System.Windows.Forms.Panel();
            this.cbAskToRestoreLiveStreams = new System.Windows.Forms.CheckBox();
            this.lblAskToRestoreLiveStreams = new System.Windows.Forms.Label();
            this.PanelAutoChangeSplitView = new System.Windows.Forms.Panel();
            this.autoSplitViewSeperatorPanel = new System.Windows.Forms.Panel();
            this.cbAutoChangeSplitView = new System.Windows.Forms.CheckBox();
            this.lblAutoChangeSplitView = new System.Windows.Forms.Label();
            this.PanelShowIpc = new System.Windows.Forms.Panel();
            this.showCamerasSeperatorPanel = new System.Windows.Forms.Panel();
            this.cbShowIpc = new System.Windows.Forms.CheckBox();
            this.labelShowIpcDesc = new System.Windows.Forms.Label();
            this.labelShowIpc = new System.Windows.Forms.Label();
            this.PanelHideEmptySites = new System.Windows.Forms.Panel();
            this.hideSitesSeperatorPanel = new System.Windows.Forms.Panel();
            this.cbHideEmptySites = new System.Windows.Forms.CheckBox();
            this.labelHideEmptySitesDesc = new System.Windows.Forms.Label();
            this.labelHideEmptySites = new System.Windows.Forms.Label();
            this.PanelInitialGrid = new System.Windows.Forms.Panel();
            this.initialGridSeperatorPanel = new System.Windows.Forms.Panel();
            this.initialGridBorderContainer = new System.Windows.Forms.Panel();
            this.splitViewIcon = new NorneDex.Desktop.Controls.Custom.SplitViewIcons();
            this.lblGridView = new System.Windows.Forms.Label();
            this.btnInitialGrid = new NorneDex.Desktop.Controls.Common.GradientButton();
            this.lblInitialGrid = new System.Windows.Forms.Label();
            this.PanelFirstDay = new System.Windows.Forms.Panel();
            this.cmbFirstDayOfWeek = new MetroFramework.Controls.MetroComboBox();
            this.firstDaySeperatorPanel = new System.Windows.Forms.Panel();
            this.lblFirstDay = new System.Windows.Forms.Label();
            this.PanelInitialScreen = new System.Windows.Forms.Panel();
            this.cmbInitialScreen = new MetroFramework.Controls.MetroComboBox();
            this.initialScreenSeperatorPanel = new System.Windows.Forms.Panel();
            this.lblInitialScreen = new System.Windows.Forms.Label();
            this.PanelAllowMultipleInstances = new System.Windows.Forms.Panel();
            this.PanelAllowMultipleInstancesSeparator = new System.Windows.Forms.Panel();
            this.cbAllowMultipleInstances = new System.Windows.Forms.CheckBox();
            this.lblAllowMultipleInstances = new System.Windows.Forms.Label();
            this.PanelFileDownload = new System.Windows.Forms.Panel();
            this.fileDownloadSeperatorPanel = new System.Windows.Forms.Panel();
            this.fileDownloadBorderContainer = new System.Windows.Forms.Panel();
            this.imageSelectFolder = new System.Windows.Forms.PictureBox();
            this.txtDicrectory = new NorneDex.Desktop.Controls.Common.RoundTextbox();
            this.PanelLanguage = new System.Windows.Forms.Panel();
            this.cmbLanguage = new MetroFramework.Controls.MetroComboBox();
            this.languageSeperatorPanel = new System.Windows.Forms.Panel();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.PanelGreetings = new System.Windows.Forms.Panel();
            this.PanelLeftSpace = new System.Windows.Forms.Panel();
            this.PanelButtons = new System.Windows.Forms.Panel();
            this.btnCheckForUpdates = new NorneDex.Desktop.Controls.Common.GradientButton();
            this.btnSaveSettings = new NorneDex.Desktop.Controls.Common.GradientButton();
            this.btnCancelSettings = new NorneDex.Desktop.Controls.Common.GradientButton();
            this.PanelShowSiteNameInCameraWindow = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cbShowSiteNameInCameraWindow = new System.Windows.Forms.CheckBox();
            this.lblShowSiteNameInCameraWindow = new System.Windows.Forms.Label();
            this.PanelSettings.SuspendLayout();
            this.PanelScrolHider.SuspendLayout();
            this.ContentContainer.SuspendLayout();
            this.PanelSendLogs.SuspendLayout();
            this.panel1.SuspendLayout();
            this.PanelStreamCaching.SuspendLayout();
            this.cacheSizeLabelsContainer.SuspendLayout();
            this.PanelAskToCancelRecordDownload.SuspendLayout();
            this.PanelAskToRestoreLiveStreams.SuspendLayout();
            this.PanelAutoChangeSplitView.SuspendLayout();
            this.PanelShowIpc.SuspendLayout();
            this.PanelHideEmptySites.SuspendLayout();
            this.PanelInitialGrid.SuspendLayout();
            this.initialGridBorderContainer.SuspendLayout();
            this.PanelFirstDay.SuspendLayout();
            this.PanelInitialScreen.SuspendLayout();
            this.PanelAllowMultipleInstances.SuspendLayout();
            this.PanelFileDownload.SuspendLayout();
            this.fileDownloadBorderContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageSelectFolder)).BeginInit();
            this.PanelLanguage.SuspendLayout();
            this.PanelGreetings.SuspendLayout();
            this.PanelButtons.SuspendLayout();
            this.PanelShowSiteNameInCameraWindow.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGreeting
            // 
            this.lblGreeting.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreeting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.lblGreeting.Location = new System.Drawing.Point(6, 21);
            this.lblGreeting.Name = "lblGreeting";
            this.lblGreeting.Size = new System.Drawing.Size(703, 24);
            this.lblGreeting.TabIndex = 0;
            this.lblGreeting.Text = "Hello";
            // 
            // lblSubtitle
            // 
            this.lblSubtitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubtitle.ForeColor = System.Drawing.Color.Gray;
            this.lblSubtitle.Location = new System.Drawing.Point(7, 57);
            this.lblSubtitle.Name = "lblSubtitle";
            this.lblSubtitle.Size = new System.Drawing.Size(702, 26);
            this.lblSubtitle.TabIndex = 1;
            this.lblSubtitle.Text = "Use the settings in this screen to control  and customize the behavior of NorneDex Desktop";
            // 
            // lblFileDownloadLocation
            // 
            this.lblFileDownloadLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileDownloadLocation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.lblFileDownloadLocation.Location = new System.Drawing.Point(6, 21);
            this.lblFileDownloadLocation.Name = "lblFileDownloadLocation";
            this.lblFileDownloadLocation.Size = new System.Drawing.Size(696, 24);
            this.lblFileDownloadLocation.TabIndex = 0;
            this.lblFileDownloadLocation.Text = "File download location";
            // 
            // PanelSettings
            // 
            this.PanelSettings.BackColor = System.Drawing.Color.Black;
            this.PanelSettings.Controls.Add(this.PanelScrolHider);
            this.PanelSettings.Controls.Add(this.ContentContainer);
            this.PanelSettings.Controls.Add(this.PanelLeftSpace);
            this.PanelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelSettings.Location = new System.Drawing.Point(0, 0);
            this.PanelSettings.Name = "PanelSettings";
            this.PanelSettings.Size = new System.Drawing.Size(805, 1228);
            this.PanelSettings.TabIndex = 1;
            // 
            // PanelScrolHider
            // 
            this.PanelScrolHider.Controls.Add(this.vScrollBar);
            this.PanelScrolHider.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelScrolHider.Location = new System.Drawing.Point(760, 0);
            this.PanelScrolHider.Name = "PanelScrolHider";
            this.PanelScrolHider.Padding = new System.Windows.Forms.Padding(16, 5, 16, 5);
            this.PanelScrolHider.Size = new System.Drawing.Size(45, 1228);
            this.PanelScrolHider.TabIndex = 4;
            // 
            // vScrollBar
            // 
            this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vScrollBar.HighlightOnWheel = true;
            this.vScrollBar.LargeChange = 10;
            this.vScrollBar.Location = new System.Drawing.Point(16, 5);
            this.vScrollBar.Maximum = 100;
            this.vScrollBar.Minimum = 0;
            this.vScrollBar.MouseWheelBarPartitions = 10;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Orientation = MetroFramework.Controls.MetroScrollOrientation.Vertical;
            this.vScrollBar.ScrollbarSize = 13;
            this.vScrollBar.Size = new System.Drawing.Size(13, 1218);
            this.vScrollBar.TabIndex = 2;
            this.vScrollBar.UseCustomBackColor = true;
            this.vScrollBar.UseSelectable = true;
            // 
            // ContentContainer
            // 
            this.ContentContainer.AutoScroll = true;
            this.ContentContainer.Controls.Add(this.PanelSendLogs);
            this.ContentContainer.Controls.Add(this.PanelStreamCaching);
            this.ContentContainer.Controls.Add(this.PanelShowSiteNameInCameraWindow);
            this.ContentContainer.Controls.Add(this.PanelAskToCancelRecordDownload);
            this.ContentContainer.Controls.Add(this.PanelAskToRestoreLiveStreams);
            this.ContentContainer.Controls.Add(this.PanelAutoChangeSplitView);
            this.ContentContainer.Controls.Add(this.PanelShowIpc);
            this.ContentContainer.Controls.Add(this.PanelHideEmptySites);
            this.ContentContainer.Controls.Add(this.PanelInitialGrid);
            this.ContentContainer.Controls.Add(this.PanelFirstDay);
            this.ContentContainer.Controls.Add(this.PanelInitialScreen);
            this.ContentContainer.Controls.Add(this.PanelAllowMultipleInstances);
            this.ContentContainer.Controls.Add(this.PanelFileDownload);
            this.ContentContainer.Controls.Add(this.PanelLanguage);
            this.ContentContainer.Controls.Add(this.PanelGreetings);
            this.ContentContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContentContainer.Location = new System.Drawing.Point(40, 0);
            this.ContentContainer.Name = "ContentContainer";
            this.ContentContainer.Size = new System.Drawing.Size(765, 1228);
            this.ContentContainer.TabIndex = 1;
            // 
            // PanelSendLogs
            // 
            this.PanelSendLogs.Controls.Add(this.panel1);
            this.PanelSendLogs.Controls.Add(this.BtnSendLogs);
            this.PanelSendLogs.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelSendLogs.Location = new System.Drawing.Point(0, 1125);
            this.PanelSendLogs.Name = "PanelSendLogs";
            this.PanelSendLogs.Size = new System.Drawing.Size(748, 110);
            this.PanelSendLogs.TabIndex = 13;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BtnClearLogs);
            this.panel1.Controls.Add(this.LblLogSize2);
            this.panel1.Controls.Add(this.LblLogSize1);
            this.panel1.Location = new System.Drawing.Point(9, 62);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(692, 19);
            this.panel1.TabIndex = 36;
            // 
            // BtnClearLogs
            // 
            this.BtnClearLogs.AutoSize = true;
            this.BtnClearLogs.Dock = System.Windows.Forms.DockStyle.Left;
            this.BtnClearLogs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnClearLogs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.BtnClearLogs.Location = new System.Drawing.Point(184, 0);
            this.BtnClearLogs.Name = "BtnClearLogs";
            this.BtnClearLogs.Size = new System.Drawing.Size(69, 16);
            this.BtnClearLogs.TabIndex = 35;
            this.BtnClearLogs.Text = "Clear logs";
            // 
            // LblLogSize2
            // 
            this.LblLogSize2.AutoSize = true;
            this.LblLogSize2.Dock = System.Windows.Forms.DockStyle.Left;
            this.LblLogSize2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.LblLogSize2.ForeColor = System.Drawing.Color.Gray;
            this.LblLogSize2.Location = new System.Drawing.Point(112, 0);
            this.LblLogSize2.Name = "LblLogSize2";
            this.LblLogSize2.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.LblLogSize2.Size = new System.Drawing.Size(72, 16);
            this.LblLogSize2.TabIndex = 2;
            this.LblLogSize2.Text = "100 MB";
            // 
            // LblLogSize1
            // 
            this.LblLogSize1.AutoSize = true;
            this.LblLogSize1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LblLogSize1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblLogSize1.ForeColor = System.Drawing.Color.Gray;
            this.LblLogSize1.Location = new System.Drawing.Point(0, 0);
            this.LblLogSize1.Name = "LblLogSize1";
            this.LblLogSize1.Size = new System.Drawing.Size(112, 16);
            this.LblLogSize1.TabIndex = 1;
            this.LblLogSize1.Text = "Current logs size: ";
            // 
            // BtnSendLogs
            // 
            this.BtnSendLogs.Border3d = false;
            this.BtnSendLogs.Border3dSize = 2;
            this.BtnSendLogs.ColorDisabled = System.Drawing.Color.Gray;
            this.BtnSendLogs.ColorOff1 = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(61)))), ((int)(((byte)(73)))));
            this.BtnSendLogs.ColorOff2 = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(61)))), ((int)(((byte)(73)))));
            this.BtnSendLogs.ColorOn1 = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(61)))), ((int)(((byte)(73)))));
            this.BtnSendLogs.ColorOn2 = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(61)))), ((int)(((byte)(73)))));
            this.BtnSendLogs.ForeColor = System.Drawing.Color.White;
            this.BtnSendLogs.ImageDisabled = null;
            this.BtnSendLogs.Location = new System.Drawing.Point(10, 15);
            this.BtnSendLogs.Name = "BtnSendLogs";
            this.BtnSendLogs.Radius = 3;
            this.BtnSendLogs.Shadow = false;
            this.BtnSendLogs.ShadowColor = System.Drawing.Color.Black;
            this.BtnSendLogs.ShadowShift = 2;
            this.BtnSendLogs.Size = new System.Drawing.Size(251, 36);
            this.BtnSendLogs.StretchImage = false;
            this.BtnSendLogs.TabIndex = 0;
            this.BtnSendLogs.Text = "Send logs to RALNOTIX";
            this.BtnSendLogs.UseVisualStyleBackColor = true;
            this.BtnSendLogs.Click += new System.EventHandler(this.BtnSendLogs_Click);
            // 
            // PanelStreamCaching
            // 
            this.PanelStreamCaching.Controls.Add(this.cbStreamCaching);
            this.PanelStreamCaching.Controls.Add(this.cacheSizeLabelsContainer);
            this.PanelStreamCaching.Controls.Add(this.streamCachingSeperatorPanel);
            this.PanelStreamCaching.Controls.Add(this.lblStreamCaching);
            this.PanelStreamCaching.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelStreamCaching.Location = new System.Drawing.Point(0, 1025);
            this.PanelStreamCaching.Name = "PanelStreamCaching";
            this.PanelStreamCaching.Size = new System.Drawing.Size(748, 100);
            this.PanelStreamCaching.TabIndex = 12;
            // 
            // cbStreamCaching
            // 
            this.cbStreamCaching.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbStreamCaching.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbStreamCaching.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cbStreamCaching.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbStreamCaching.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.cbStreamCaching.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbStreamCaching.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbStreamCaching.Image = global::NorneDex.Desktop.Properties.Resources.Icon_Checkbox2;
            this.cbStreamCaching.Location = new System.Drawing.Point(657, 33);
            this.cbStreamCaching.Name = "cbStreamCaching";
            this.cbStreamCaching.Size = new System.Drawing.Size(32, 30);
            this.cbStreamCaching.TabIndex = 1;
            this.cbStreamCaching.UseVisualStyleBackColor = true;
            // 
            // cacheSizeLabelsContainer
            // 
            this.cacheSizeLabelsContainer.Controls.Add(this.btnClearCache);
            this.cacheSizeLabelsContainer.Controls.Add(this.lblCacheSize2);
            this.cacheSizeLabelsContainer.Controls.Add(this.lblCacheSize1);
            this.cacheSizeLabelsContainer.Location = new System.Drawing.Point(7, 51);
            this.cacheSizeLabelsContainer.Name = "cacheSizeLabelsContainer";
            this.cacheSizeLabelsContainer.Size = new System.Drawing.Size(694, 19);
            this.cacheSizeLabelsContainer.TabIndex = 35;
            // 
            // btnClearCache
            // 
            this.btnClearCache.AutoSize = true;
            this.btnClearCache.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClearCache.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearCache.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.btnClearCache.Location = new System.Drawing.Point(195, 0);
            this.btnClearCache.Name = "btnClearCache";
            this.btnClearCache.Size = new System.Drawing.Size(80, 16);
            this.btnClearCache.TabIndex = 34;
            this.btnClearCache.Text = "Clear cache";
            // 
            // lblCacheSize2
            // 
            this.lblCacheSize2.AutoSize = true;
            this.lblCacheSize2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCacheSize2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblCacheSize2.ForeColor = System.Drawing.Color.Gray;
            this.lblCacheSize2.Location = new System.Drawing.Point(123, 0);
            this.lblCacheSize2.Name = "lblCacheSize2";
            this.lblCacheSize2.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblCacheSize2.Size = new System.Drawing.Size(72, 16);
            this.lblCacheSize2.TabIndex = 3;
            this.lblCacheSize2.Text = "100 MB";
            // 
            // lblCacheSize1
            // 
            this.lblCacheSize1.AutoSize = true;
            this.lblCacheSize1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCacheSize1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCacheSize1.ForeColor = System.Drawing.Color.Gray;
            this.lblCacheSize1.Location = new System.Drawing.Point(0, 0);
            this.lblCacheSize1.Name = "lblCacheSize1";
            this.lblCacheSize1.Size = new System.Drawing.Size(123, 16);
            this.lblCacheSize1.TabIndex = 2;
            this.lblCacheSize1.Text = "Current cache size: ";
            // 
            // streamCachingSeperatorPanel
            // 
            this.streamCachingSeperatorPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.streamCachingSeperatorPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.streamCachingSeperatorPanel.Location = new System.Drawing.Point(0, 99);
            this.streamCachingSeperatorPanel.Name = "streamCachingSeperatorPanel";
            this.streamCachingSeperatorPanel.Size = new System.Drawing.Size(748, 1);
            this.streamCachingSeperatorPanel.TabIndex = 33;
            // 
            // lblStreamCaching
            // 
            this.lblStreamCaching.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStreamCaching.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.lblStreamCaching.Location = new System.Drawing.Point(6, 20);
            this.lblStreamCaching.Name = "lblStreamCaching";
            this.lblStreamCaching.Size = new System.Drawing.Size(696, 24);
            this.lblStreamCaching.TabIndex = 0;
            this.lblStreamCaching.Text = "Enable stream caching";
            // 
            // PanelAskToCancelRecordDownload
            // 
            this.PanelAskToCancelRecordDownload.Controls.Add(this.cancelDownloadSeperatorPanel);
            this.PanelAskToCancelRecordDownload.Controls.Add(this.cbAskToCancelRecordDownload);
            this.PanelAskToCancelRecordDownload.Controls.Add(this.lblAskToCancelRecordDownload);
            this.PanelAskToCancelRecordDownload.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelAskToCancelRecordDownload.Location = new System.Drawing.Point(0, 885);
            this.PanelAskToCancelRecordDownload.Name = "PanelAskToCancelRecordDownload";
            this.PanelAskToCancelRecordDownload.Size = new System.Drawing.Size(748, 70);
            this.PanelAskToCancelRecordDownload.TabIndex = 11;
            // 
            // cancelDownloadSeperatorPanel
            // 
            this.cancelDownloadSeperatorPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.cancelDownloadSeperatorPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cancelDownloadSeperatorPanel.Location = new System.Drawing.Point(0, 69);
            this.cancelDownloadSeperatorPanel.Name = "cancelDownloadSeperatorPanel";
            this.cancelDownloadSeperatorPanel.Size = new System.Drawing.Size(748, 1);
            this.cancelDownloadSeperatorPanel.TabIndex = 32;
            // 
            // cbAskToCancelRecordDownload
            // 
            this.cbAskToCancelRecordDownload.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbAskToCancelRecordDownload.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbAskToCancelRecordDownload.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cbAskToCancelRecordDownload.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbAskToCancelRecordDownload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.cbAskToCancelRecordDownload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbAskToCancelRecordDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbAskToCancelRecordDownload.Image = global::NorneDex.Desktop.Properties.Resources.Icon_Checkbox2;
            this.cbAskToCancelRecordDownload.Location = new System.Drawing.Point(657, 19);
            this.cbAskToCancelRecordDownload.Name = "cbAskToCancelRecordDownload";
            this.cbAskToCancelRecordDownload.Size = new System.Drawing.Size(32, 30);
            this.cbAskToCancelRecordDownload.TabIndex = 1;
            this.cbAskToCancelRecordDownload.UseVisualStyleBackColor = true;
            // 
            // lblAskToCancelRecordDownload
            // 
            this.lblAskToCancelRecordDownload.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAskToCancelRecordDownload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.lblAskToCancelRecordDownload.Location = new System.Drawing.Point(6, 19);
            this.lblAskToCancelRecordDownload.Name = "lblAskToCancelRecordDownload";
            this.lblAskToCancelRecordDownload.Size = new System.Drawing.Size(696, 24);
            this.lblAskToCancelRecordDownload.TabIndex = 0;
            this.lblAskToCancelRecordDownload.Text = "Ask before canceling recording download";
            // 
            // PanelAskToRestoreLiveStreams
            // 
            this.PanelAskToRestoreLiveStreams.Controls.Add(this.restoreLiveStreamSeperatorPanel);
            this.PanelAskToRestoreLiveStreams.Controls.Add(this.cbAskToRestoreLiveStreams);
            this.PanelAskToRestoreLiveStreams.Controls.Add(this.lblAskToRestoreLiveStreams);
            this.PanelAskToRestoreLiveStreams.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelAskToRestoreLiveStreams.Location = new System.Drawing.Point(0, 815);
            this.PanelAskToRestoreLiveStreams.Name = "PanelAskToRestoreLiveStreams";
            this.PanelAskToRestoreLiveStreams.Size = new System.Drawing.Size(748, 70);
            this.PanelAskToRestoreLiveStreams.TabIndex = 10;
            // 
            // restoreLiveStreamSeperatorPanel
            // 
            this.restoreLiveStreamSeperatorPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.restoreLiveStreamSeperatorPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.restoreLiveStreamSeperatorPanel.Location = new System.Drawing.Point(0, 69);
            this.restoreLiveStreamSeperatorPanel.Name = "restoreLiveStreamSeperatorPanel";
            this.restoreLiveStreamSeperatorPanel.Size = new System.Drawing.Size(748, 1);
            this.restoreLiveStreamSeperatorPanel.TabIndex = 31;
            // 
            // cbAskToRestoreLiveStreams
            // 
            this.cbAskToRestoreLiveStreams.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbAskToRestoreLiveStreams.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbAskToRestoreLiveStreams.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cbAskToRestoreLiveStreams.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbAskToRestoreLiveStreams.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.cbAskToRestoreLiveStreams.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbAskToRestoreLiveStreams.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbAskToRestoreLiveStreams.Image = global::NorneDex.Desktop.Properties.Resources.Icon_Checkbox2;
            this.cbAskToRestoreLiveStreams.Location = new System.Drawing.Point(657, 19);
            this.cbAskToRestoreLiveStreams.Name = "cbAskToRestoreLiveStreams";
            this.cbAskToRestoreLiveStreams.Size = new System.Drawing.Size(32, 30);
            this.cbAskToRestoreLiveStreams.TabIndex = 1;
            this.cbAskToRestoreLiveStreams.UseVisualStyleBackColor = true;
            // 
            // lblAskToRestoreLiveStreams
            // 
            this.lblAskToRestoreLiveStreams.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAskToRestoreLiveStreams.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.lblAskToRestoreLiveStreams.Location = new System.Drawing.Point(6, 19);
            this.lblAskToRestoreLiveStreams.Name = "lblAskToRestoreLiveStreams";
            this.lblAskToRestoreLiveStreams.Size = new System.Drawing.Size(696, 24);
            this.lblAskToRestoreLiveStreams.TabIndex = 0;
            this.lblAskToRestoreLiveStreams.Text = "Ask before restoring Live View streams when moving between tabs";
            // 
            // PanelAutoChangeSplitView
            // 
            this.PanelAutoChangeSplitView.Controls.Add(this.autoSplitViewSeperatorPanel);
            this.PanelAutoChangeSplitView.Controls.Add(this.cbAutoChangeSplitView);
            this.PanelAutoChangeSplitView.Controls.Add(this.lblAutoChangeSplitView);
            this.PanelAutoChangeSplitView.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelAutoChangeSplitView.Location = new System.Drawing.Point(0, 745);
            this.PanelAutoChangeSplitView.Name = "PanelAutoChangeSplitView";
            this.PanelAutoChangeSplitView.Size = new System.Drawing.Size(748, 70);
            this.PanelAutoChangeSplitView.TabIndex = 9;
            // 
            // autoSplitViewSeperatorPanel
            // 
            this.autoSplitViewSeperatorPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.autoSplitViewSeperatorPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.autoSplitViewSeperatorPanel.Location = new System.Drawing.Point(0, 69);
            this.autoSplitViewSeperatorPanel.Name = "autoSplitViewSeperatorPanel";
            this.autoSplitViewSeperatorPanel.Size = new System.Drawing.Size(748, 1);
            this.autoSplitViewSeperatorPanel.TabIndex = 30;
            // 
            // cbAutoChangeSplitView
            // 
            this.cbAutoChangeSplitView.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbAutoChangeSplitView.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbAutoChangeSplitView.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cbAutoChangeSplitView.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbAutoChangeSplitView.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.cbAutoChangeSplitView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbAutoChangeSplitView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbAutoChangeSplitView.Image = global::NorneDex.Desktop.Properties.Resources.Icon_CheckboxChecked2;
            this.cbAutoChangeSplitView.Location = new System.Drawing.Point(657, 19);
            this.cbAutoChangeSplitView.Name = "cbAutoChangeSplitView";
            this.cbAutoChangeSplitView.Size = new System.Drawing.Size(32, 30);
            this.cbAutoChangeSplitView.TabIndex = 1;
            this.cbAutoChangeSplitView.UseVisualStyleBackColor = false;
            // 
            // lblAutoChangeSplitView
            // 
            this.lblAutoChangeSplitView.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoChangeSplitView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.lblAutoChangeSplitView.Location = new System.Drawing.Point(6, 19);
            this.lblAutoChangeSplitView.Name = "lblAutoChangeSplitView";
            this.lblAutoChangeSplitView.Size = new System.Drawing.Size(696, 24);
            this.lblAutoChangeSplitView.TabIndex = 0;
            this.lblAutoChangeSplitView.Text = "Automatically attempt to change view when no slots are available";
            // 
            // PanelShowIpc
            // 
            this.PanelShowIpc.Controls.Add(this.showCamerasSeperatorPanel);
            this.PanelShowIpc.Controls.Add(this.cbShowIpc);
            this.PanelShowIpc.Controls.Add(this.labelShowIpcDesc);
            this.PanelShowIpc.Controls.Add(this.labelShowIpc);
            this.PanelShowIpc.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelShowIpc.Location = new System.Drawing.Point(0, 645);
            this.PanelShowIpc.Name = "PanelShowIpc";
            this.PanelShowIpc.Size = new System.Drawing.Size(748, 100);
            this.PanelShowIpc.TabIndex = 8;
            // 
            // showCamerasSeperatorPanel
            // 
            this.showCamerasSeperatorPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.showCamerasSeperatorPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.showCamerasSeperatorPanel.Location = new System.Drawing.Point(0, 99);
            this.showCamerasSeperatorPanel.Name = "showCamerasSeperatorPanel";
            this.showCamerasSeperatorPanel.Size = new System.Drawing.Size(748, 1);
            this.showCamerasSeperatorPanel.TabIndex = 29;
            // 
            // cbShowIpc
            // 
            this.cbShowIpc.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbShowIpc.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbShowIpc.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cbShowIpc.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbShowIpc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.cbShowIpc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbShowIpc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbShowIpc.Image = global::NorneDex.Desktop.Properties.Resources.Icon_Checkbox2;
            this.cbShowIpc.Location = new System.Drawing.Point(657, 33);
            this.cbShowIpc.Name = "cbShowIpc";
            this.cbShowIpc.Size = new System.Drawing.Size(32, 30);
            this.cbShowIpc.TabIndex = 2;
            this.cbShowIpc.UseVisualStyleBackColor = true;
            // 
            // labelShowIpcDesc
            // 
            this.labelShowIpcDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelShowIpcDesc.ForeColor = System.Drawing.Color.Gray;
            this.labelShowIpcDesc.Location = new System.Drawing.Point(7, 41);
            this.labelShowIpcDesc.Name = "labelShowIpcDesc";
            this.labelShowIpcDesc.Size = new System.Drawing.Size(533, 36);
            this.labelShowIpcDesc.TabIndex = 1;
            this.labelShowIpcDesc.Text = "By default, cameras under a site are hidden and only cameras under NVRs are displayed in the Sites list. By clicking this, all cameras under a site will be shown.";
            // 
            // labelShowIpc
            // 
            this.labelShowIpc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelShowIpc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.labelShowIpc.Location = new System.Drawing.Point(6, 17);
            this.labelShowIpc.Name = "labelShowIpc";
            this.labelShowIpc.Size = new System.Drawing.Size(696, 24);
            this.labelShowIpc.TabIndex = 0;
            this.labelShowIpc.Text = "Show individual cameras under in sites";
            // 
            // PanelHideEmptySites
            // 
            this.PanelHideEmptySites.Controls.Add(this.hideSitesSeperatorPanel);
            this.PanelHideEmptySites.Controls.Add(this.cbHideEmptySites);
            this.PanelHideEmptySites.Controls.Add(this.labelHideEmptySitesDesc);
            this.PanelHideEmptySites.Controls.Add(this.labelHideEmptySites);
            this.PanelHideEmptySites.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelHideEmptySites.Location = new System.Drawing.Point(0, 545);
            this.PanelHideEmptySites.Name = "PanelHideEmptySites";
            this.PanelHideEmptySites.Size = new System.Drawing.Size(748, 100);
            this.PanelHideEmptySites.TabIndex = 7;
            // 
            // hideSitesSeperatorPanel
            // 
            this.hideSitesSeperatorPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.hideSitesSeperatorPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hideSitesSeperatorPanel.Location = new System.Drawing.Point(0, 99);
            this.hideSitesSeperatorPanel.Name = "hideSitesSeperatorPanel";
            this.hideSitesSeperatorPanel.Size = new System.Drawing.Size(748, 1);
            this.hideSitesSeperatorPanel.TabIndex = 29;
            // 
            // cbHideEmptySites
            // 
            this.cbHideEmptySites.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbHideEmptySites.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbHideEmptySites.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cbHideEmptySites.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbHideEmptySites.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.cbHideEmptySites.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbHideEmptySites.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbHideEmptySites.Image = global::NorneDex.Desktop.Properties.Resources.Icon_Checkbox2;
            this.cbHideEmptySites.Location = new System.Drawing.Point(657, 33);
            this.cbHideEmptySites.Name = "cbHideEmptySites";
            this.cbHideEmptySites.Size = new System.Drawing.Size(32, 30);
            this.cbHideEmptySites.TabIndex = 2;
            this.cbHideEmptySites.UseVisualStyleBackColor = true;
            // 
            // labelHideEmptySitesDesc
            // 
            this.labelHideEmptySitesDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHideEmptySitesDesc.ForeColor = System.Drawing.Color.Gray;
            this.labelHideEmptySitesDesc.Location = new System.Drawing.Point(7, 41);
            this.labelHideEmptySitesDesc.Name = "labelHideEmptySitesDesc";
            this.labelHideEmptySitesDesc.Size = new System.Drawing.Size(533, 36);
            this.labelHideEmptySitesDesc.TabIndex = 1;
            this.labelHideEmptySitesDesc.Text = "By checking this, sites in the site list without any equipment (cameras or NVR) will not be displayed. This also includes sites that don't have a match while searching.";
            // 
            // labelHideEmptySites
            // 
            this.labelHideEmptySites.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHideEmptySites.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.labelHideEmptySites.Location = new System.Drawing.Point(6, 17);
            this.labelHideEmptySites.Name = "labelHideEmptySites";
            this.labelHideEmptySites.Size = new System.Drawing.Size(696, 24);
            this.labelHideEmptySites.TabIndex = 0;
            this.labelHideEmptySites.Text = "Hide sites without equipment";
            // 
            // PanelInitialGrid
            // 
            this.PanelInitialGrid.Controls.Add(this.initialGridSeperatorPanel);
            this.PanelInitialGrid.Controls.Add(this.initialGridBorderContainer);
            this.PanelInitialGrid.Controls.Add(this.lblInitialGrid);
            this.PanelInitialGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelInitialGrid.Location = new System.Drawing.Point(0, 470);
            this.PanelInitialGrid.Name = "PanelInitialGrid";
            this.PanelInitialGrid.Size = new System.Drawing.Size(748, 75);
            this.PanelInitialGrid.TabIndex = 6;
            // 
            // initialGridSeperatorPanel
            // 
            this.initialGridSeperatorPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.initialGridSeperatorPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.initialGridSeperatorPanel.Location = new System.Drawing.Point(0, 74);
            this.initialGridSeperatorPanel.Name = "initialGridSeperatorPanel";
            this.initialGridSeperatorPanel.Size = new System.Drawing.Size(748, 1);
            this.initialGridSeperatorPanel.TabIndex = 28;
            // 
            // initialGridBorderContainer
            // 
            this.initialGridBorderContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.initialGridBorderContainer.Controls.Add(this.splitViewIcon);
            this.initialGridBorderContainer.Controls.Add(this.lblGridView);
            this.initialGridBorderContainer.Controls.Add(this.btnInitialGrid);
            this.initialGridBorderContainer.Location = new System.Drawing.Point(596, 9);
            this.initialGridBorderContainer.Name = "initialGridBorderContainer";
            this.initialGridBorderContainer.Size = new System.Drawing.Size(106, 45);
            this.initialGridBorderContainer.TabIndex = 27;
            // 
            // splitViewIcon
            // 
            this.splitViewIcon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(22)))), ((int)(((byte)(29)))));
            this.splitViewIcon.Enabled = false;
            this.splitViewIcon.IconColor = System.Drawing.Color.White;
            this.splitViewIcon.IconStyle = NorneDex.Desktop.Controls.Custom.SplitViewIcons.Icon.Four;
            this.splitViewIcon.Location = new System.Drawing.Point(59, 6);
            this.splitViewIcon.Name = "splitViewIcon";
            this.splitViewIcon.Size = new System.Drawing.Size(34, 35);
            this.splitViewIcon.TabIndex = 1;
            this.splitViewIcon.TabStop = false;
            // 
            // lblGridView
            // 
            this.lblGridView.AutoSize = true;
            this.lblGridView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(22)))), ((int)(((byte)(29)))));
            this.lblGridView.Font = new System.Drawing.Font("Microsoft Sans Serif", 21F);
            this.lblGridView.ForeColor = System.Drawing.Color.White;
            this.lblGridView.Location = new System.Drawing.Point(13, 7);
            this.lblGridView.Name = "lblGridView";
            this.lblGridView.Size = new System.Drawing.Size(31, 32);
            this.lblGridView.TabIndex = 0;
            this.lblGridView.Text = "4";
            this.lblGridView.Click += new System.EventHandler(this.LblGridView_Click);
            // 
            // btnInitialGrid
            // 
            this.btnInitialGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(22)))), ((int)(((byte)(29)))));
            this.btnInitialGrid.Border3d = false;
            this.btnInitialGrid.Border3dSize = 2;
            this.btnInitialGrid.ColorDisabled = System.Drawing.Color.Gray;
            this.btnInitialGrid.ColorOff1 = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(22)))), ((int)(((byte)(29)))));
            this.btnInitialGrid.ColorOff2 = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(22)))), ((int)(((byte)(29)))));
            this.btnInitialGrid.ColorOn1 = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(22)))), ((int)(((byte)(29)))));
            this.btnInitialGrid.ColorOn2 = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(22)))), ((int)(((byte)(29)))));
            this.btnInitialGrid.ImageDisabled = null;
            this.btnInitialGrid.Location = new System.Drawing.Point(2, 2);
            this.btnInitialGrid.Name = "btnInitialGrid";
            this.btnInitialGrid.Radius = 0;
            this.btnInitialGrid.Shadow = false;
            this.btnInitialGrid.ShadowColor = System.Drawing.Color.Black;
            this.btnInitialGrid.ShadowShift = 2;
            this.btnInitialGrid.Size = new System.Drawing.Size(102, 41);
            this.btnInitialGrid.StretchImage = false;
            this.btnInitialGrid.TabIndex = 0;
            this.btnInitialGrid.TabStop = false;
            this.btnInitialGrid.UseVisualStyleBackColor = false;
            this.btnInitialGrid.Click += new System.EventHandler(this.BtnInitialGridView_Click);
            // 
            // lblInitialGrid
            // 
            this.lblInitialGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInitialGrid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.lblInitialGrid.Location = new System.Drawing.Point(6, 17);
            this.lblInitialGrid.Name = "lblInitialGrid";
            this.lblInitialGrid.Size = new System.Drawing.Size(696, 24);
            this.lblInitialGrid.TabIndex = 0;
            this.lblInitialGrid.Text = "Initial grid view";
            // 
            // PanelFirstDay
            // 
            this.PanelFirstDay.Controls.Add(this.cmbFirstDayOfWeek);
            this.PanelFirstDay.Controls.Add(this.firstDaySeperatorPanel);
            this.PanelFirstDay.Controls.Add(this.lblFirstDay);
            this.PanelFirstDay.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelFirstDay.Location = new System.Drawing.Point(0, 395);
            this.PanelFirstDay.Name = "PanelFirstDay";
            this.PanelFirstDay.Size = new System.Drawing.Size(748, 75);
            this.PanelFirstDay.TabIndex = 5;
            // 
            // cmbFirstDayOfWeek
            // 
            this.cmbFirstDayOfWeek.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(42)))), ((int)(((byte)(51)))));
            this.cmbFirstDayOfWeek.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.cmbFirstDayOfWeek.FormattingEnabled = true;
            this.cmbFirstDayOfWeek.ItemHeight = 23;
            this.cmbFirstDayOfWeek.Location = new System.Drawing.Point(472, 17);
            this.cmbFirstDayOfWeek.Name = "cmbFirstDayOfWeek";
            this.cmbFirstDayOfWeek.Size = new System.Drawing.Size(230, 29);
            this.cmbFirstDayOfWeek.Style = MetroFramework.MetroColorStyle.Silver;
            this.cmbFirstDayOfWeek.TabIndex = 1;
            this.cmbFirstDayOfWeek.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.cmbFirstDayOfWeek.UseCustomBackColor = true;
            this.cmbFirstDayOfWeek.UseCustomForeColor = true;
            this.cmbFirstDayOfWeek.UseSelectable = true;
            this.cmbFirstDayOfWeek.UseStyleColors = true;
            // 
            // firstDaySeperatorPanel
            // 
            this.firstDaySeperatorPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.firstDaySeperatorPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.firstDaySeperatorPanel.Location = new System.Drawing.Point(0, 74);
            this.firstDaySeperatorPanel.Name = "firstDaySeperatorPanel";
            this.firstDaySeperatorPanel.Size = new System.Drawing.Size(748, 1);
            this.firstDaySeperatorPanel.TabIndex = 6;
            // 
            // lblFirstDay
            // 
            this.lblFirstDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirstDay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.lblFirstDay.Location = new System.Drawing.Point(6, 17);
            this.lblFirstDay.Name = "lblFirstDay";
            this.lblFirstDay.Size = new System.Drawing.Size(696, 24);
            this.lblFirstDay.TabIndex = 0;
            this.lblFirstDay.Text = "First day of the week";
            // 
            // PanelInitialScreen
            // 
            this.PanelInitialScreen.Controls.Add(this.cmbInitialScreen);
            this.PanelInitialScreen.Controls.Add(this.initialScreenSeperatorPanel);
            this.PanelInitialScreen.Controls.Add(this.lblInitialScreen);
            this.PanelInitialScreen.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelInitialScreen.Location = new System.Drawing.Point(0, 320);
            this.PanelInitialScreen.Name = "PanelInitialScreen";
            this.PanelInitialScreen.Size = new System.Drawing.Size(748, 75);
            this.PanelInitialScreen.TabIndex = 4;
            // 
            // cmbInitialScreen
            // 
            this.cmbInitialScreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(42)))), ((int)(((byte)(51)))));
            this.cmbInitialScreen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.cmbInitialScreen.FormattingEnabled = true;
            this.cmbInitialScreen.ItemHeight = 23;
            this.cmbInitialScreen.Location = new System.Drawing.Point(472, 17);
            this.cmbInitialScreen.Name = "cmbInitialScreen";
            this.cmbInitialScreen.Size = new System.Drawing.Size(230, 29);
            this.cmbInitialScreen.Style = MetroFramework.MetroColorStyle.Silver;
            this.cmbInitialScreen.TabIndex = 1;
            this.cmbInitialScreen.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.cmbInitialScreen.UseCustomBackColor = true;
            this.cmbInitialScreen.UseCustomForeColor = true;
            this.cmbInitialScreen.UseSelectable = true;
            this.cmbInitialScreen.UseStyleColors = true;
            // 
            // initialScreenSeperatorPanel
            // 
            this.initialScreenSeperatorPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.initialScreenSeperatorPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.initialScreenSeperatorPanel.Location = new System.Drawing.Point(0, 74);
            this.initialScreenSeperatorPanel.Name = "initialScreenSeperatorPanel";
            this.initialScreenSeperatorPanel.Size = new System.Drawing.Size(748, 1);
            this.initialScreenSeperatorPanel.TabIndex = 5;
            // 
            // lblInitialScreen
            // 
            this.lblInitialScreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInitialScreen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.lblInitialScreen.Location = new System.Drawing.Point(6, 17);
            this.lblInitialScreen.Name = "lblInitialScreen";
            this.lblInitialScreen.Size = new System.Drawing.Size(696, 24);
            this.lblInitialScreen.TabIndex = 0;
            this.lblInitialScreen.Text = "Initial screen";
            // 
            // PanelAllowMultipleInstances
            // 
            this.PanelAllowMultipleInstances.Controls.Add(this.PanelAllowMultipleInstancesSeparator);
            this.PanelAllowMultipleInstances.Controls.Add(this.cbAllowMultipleInstances);
            this.PanelAllowMultipleInstances.Controls.Add(this.lblAllowMultipleInstances);
            this.PanelAllowMultipleInstances.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelAllowMultipleInstances.Location = new System.Drawing.Point(0, 250);
            this.PanelAllowMultipleInstances.Name = "PanelAllowMultipleInstances";
            this.PanelAllowMultipleInstances.Size = new System.Drawing.Size(748, 70);
            this.PanelAllowMultipleInstances.TabIndex = 3;
            // 
            // PanelAllowMultipleInstancesSeparator
            // 
            this.PanelAllowMultipleInstancesSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.PanelAllowMultipleInstancesSeparator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelAllowMultipleInstancesSeparator.Location = new System.Drawing.Point(0, 69);
            this.PanelAllowMultipleInstancesSeparator.Name = "PanelAllowMultipleInstancesSeparator";
            this.PanelAllowMultipleInstancesSeparator.Size = new System.Drawing.Size(748, 1);
            this.PanelAllowMultipleInstancesSeparator.TabIndex = 30;
            // 
            // cbAllowMultipleInstances
            // 
            this.cbAllowMultipleInstances.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbAllowMultipleInstances.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbAllowMultipleInstances.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cbAllowMultipleInstances.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbAllowMultipleInstances.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.cbAllowMultipleInstances.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbAllowMultipleInstances.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbAllowMultipleInstances.Image = global::NorneDex.Desktop.Properties.Resources.Icon_CheckboxChecked2;
            this.cbAllowMultipleInstances.Location = new System.Drawing.Point(657, 19);
            this.cbAllowMultipleInstances.Name = "cbAllowMultipleInstances";
            this.cbAllowMultipleInstances.Size = new System.Drawing.Size(32, 30);
            this.cbAllowMultipleInstances.TabIndex = 1;
            this.cbAllowMultipleInstances.UseVisualStyleBackColor = false;
            // 
            // lblAllowMultipleInstances
            // 
            this.lblAllowMultipleInstances.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAllowMultipleInstances.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.lblAllowMultipleInstances.Location = new System.Drawing.Point(6, 19);
            this.lblAllowMultipleInstances.Name = "lblAllowMultipleInstances";
            this.lblAllowMultipleInstances.Size = new System.Drawing.Size(696, 24);
            this.lblAllowMultipleInstances.TabIndex = 0;
            this.lblAllowMultipleInstances.Text = "Allow multiple instances";
            // 
            // PanelFileDownload
            // 
            this.PanelFileDownload.Controls.Add(this.fileDownloadSeperatorPanel);
            this.PanelFileDownload.Controls.Add(this.fileDownloadBorderContainer);
            this.PanelFileDownload.Controls.Add(this.lblFileDownloadLocation);
            this.PanelFileDownload.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelFileDownload.Location = new System.Drawing.Point(0, 175);
            this.PanelFileDownload.Name = "PanelFileDownload";
            this.PanelFileDownload.Size = new System.Drawing.Size(748, 75);
            this.PanelFileDownload.TabIndex = 2;
            // 
            // fileDownloadSeperatorPanel
            // 
            this.fileDownloadSeperatorPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.fileDownloadSeperatorPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fileDownloadSeperatorPanel.Location = new System.Drawing.Point(0, 74);
            this.fileDownloadSeperatorPanel.Name = "fileDownloadSeperatorPanel";
            this.fileDownloadSeperatorPanel.Size = new System.Drawing.Size(748, 1);
            this.fileDownloadSeperatorPanel.TabIndex = 4;
            // 
            // fileDownloadBorderContainer
            // 
            this.fileDownloadBorderContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.fileDownloadBorderContainer.Controls.Add(this.imageSelectFolder);
            this.fileDownloadBorderContainer.Controls.Add(this.txtDicrectory);
            this.fileDownloadBorderContainer.Location = new System.Drawing.Point(291, 9);
            this.fileDownloadBorderContainer.Name = "fileDownloadBorderContainer";
            this.fileDownloadBorderContainer.Size = new System.Drawing.Size(411, 45);
            this.fileDownloadBorderContainer.TabIndex = 3;
            // 
            // imageSelectFolder
            // 
            this.imageSelectFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(22)))), ((int)(((byte)(29)))));
            this.imageSelectFolder.Image = ((System.Drawing.Image)(resources.GetObject("imageSelectFolder.Image")));
            this.imageSelectFolder.Location = new System.Drawing.Point(372, 6);
            this.imageSelectFolder.Name = "imageSelectFolder";
            this.imageSelectFolder.Size = new System.Drawing.Size(31, 30);
            this.imageSelectFolder.TabIndex = 13;
            this.imageSelectFolder.TabStop = false;
            this.imageSelectFolder.Click += new System.EventHandler(this.ImageSelectFolder_Click);
            // 
            // txtDicrectory
            // 
            this.txtDicrectory.AllowShowPassword = false;
            this.txtDicrectory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(22)))), ((int)(((byte)(29)))));
            this.txtDicrectory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.txtDicrectory.HintText = "";
            this.txtDicrectory.HintTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.txtDicrectory.Image = null;
            this.txtDicrectory.Location = new System.Drawing.Point(1, 1);
            this.txtDicrectory.Name = "txtDicrectory";
            this.txtDicrectory.Password = false;
            this.txtDicrectory.Radius = 0;
            this.txtDicrectory.ShowClearTextIcon = false;
            this.txtDicrectory.Size = new System.Drawing.Size(409, 43);
            this.txtDicrectory.TabIndex = 0;
            this.txtDicrectory.TextboxColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(22)))), ((int)(((byte)(29)))));
            // 
            // PanelLanguage
            // 
            this.PanelLanguage.Controls.Add(this.cmbLanguage);
            this.PanelLanguage.Controls.Add(this.languageSeperatorPanel);
            this.PanelLanguage.Controls.Add(this.lblLanguage);
            this.PanelLanguage.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelLanguage.Location = new System.Drawing.Point(0, 100);
            this.PanelLanguage.Name = "PanelLanguage";
            this.PanelLanguage.Size = new System.Drawing.Size(748, 75);
            this.PanelLanguage.TabIndex = 1;
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(42)))), ((int)(((byte)(51)))));
            this.cmbLanguage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.ItemHeight = 23;
            this.cmbLanguage.Location = new System.Drawing.Point(472, 17);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(230, 29);
            this.cmbLanguage.Style = MetroFramework.MetroColorStyle.Silver;
            this.cmbLanguage.TabIndex = 1;
            this.cmbLanguage.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.cmbLanguage.UseCustomBackColor = true;
            this.cmbLanguage.UseCustomForeColor = true;
            this.cmbLanguage.UseSelectable = true;
            this.cmbLanguage.UseStyleColors = true;
            // 
            // languageSeperatorPanel
            // 
            this.languageSeperatorPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.languageSeperatorPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.languageSeperatorPanel.Location = new System.Drawing.Point(0, 74);
            this.languageSeperatorPanel.Name = "languageSeperatorPanel";
            this.languageSeperatorPanel.Size = new System.Drawing.Size(748, 1);
            this.languageSeperatorPanel.TabIndex = 5;
            // 
            // lblLanguage
            // 
            this.lblLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLanguage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.lblLanguage.Location = new System.Drawing.Point(6, 17);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(696, 24);
            this.lblLanguage.TabIndex = 0;
            this.lblLanguage.Text = "Language";
            // 
            // PanelGreetings
            // 
            this.PanelGreetings.Controls.Add(this.lblGreeting);
            this.PanelGreetings.Controls.Add(this.lblSubtitle);
            this.PanelGreetings.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelGreetings.Location = new System.Drawing.Point(0, 0);
            this.PanelGreetings.Name = "PanelGreetings";
            this.PanelGreetings.Size = new System.Drawing.Size(748, 100);
            this.PanelGreetings.TabIndex = 0;
            // 
            // PanelLeftSpace
            // 
            this.PanelLeftSpace.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelLeftSpace.Location = new System.Drawing.Point(0, 0);
            this.PanelLeftSpace.Name = "PanelLeftSpace";
            this.PanelLeftSpace.Size = new System.Drawing.Size(40, 1228);
            this.PanelLeftSpace.TabIndex = 0;
            // 
            // PanelButtons
            // 
            this.PanelButtons.BackColor = System.Drawing.Color.Black;
            this.PanelButtons.Controls.Add(this.btnCheckForUpdates);
            this.PanelButtons.Controls.Add(this.btnSaveSettings);
            this.PanelButtons.Controls.Add(this.btnCancelSettings);
            this.PanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelButtons.Location = new System.Drawing.Point(0, 1228);
            this.PanelButtons.Name = "PanelButtons";
            this.PanelButtons.Size = new System.Drawing.Size(805, 80);
            this.PanelButtons.TabIndex = 0;
            // 
            // btnCheckForUpdates
            // 
            this.btnCheckForUpdates.Border3d = false;
            this.btnCheckForUpdates.Border3dSize = 2;
            this.btnCheckForUpdates.ColorDisabled = System.Drawing.Color.Gray;
            this.btnCheckForUpdates.ColorOff1 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.btnCheckForUpdates.ColorOff2 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.btnCheckForUpdates.ColorOn1 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.btnCheckForUpdates.ColorOn2 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.btnCheckForUpdates.ForeColor = System.Drawing.Color.White;
            this.btnCheckForUpdates.ImageDisabled = null;
            this.btnCheckForUpdates.Location = new System.Drawing.Point(513, 29);
            this.btnCheckForUpdates.Name = "btnCheckForUpdates";
            this.btnCheckForUpdates.Radius = 3;
            this.btnCheckForUpdates.Shadow = false;
            this.btnCheckForUpdates.ShadowColor = System.Drawing.Color.Black;
            this.btnCheckForUpdates.ShadowShift = 2;
            this.btnCheckForUpdates.Size = new System.Drawing.Size(230, 35);
            this.btnCheckForUpdates.StretchImage = false;
            this.btnCheckForUpdates.TabIndex = 2;
            this.btnCheckForUpdates.Text = "Check for Updates";
            this.btnCheckForUpdates.UseVisualStyleBackColor = true;
            this.btnCheckForUpdates.Click += new System.EventHandler(this.BtnCheckForUpdates_Click);
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Border3d = false;
            this.btnSaveSettings.Border3dSize = 2;
            this.btnSaveSettings.ColorDisabled = System.Drawing.Color.Gray;
            this.btnSaveSettings.ColorOff1 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.btnSaveSettings.ColorOff2 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.btnSaveSettings.ColorOn1 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.btnSaveSettings.ColorOn2 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(160)))), ((int)(((byte)(198)))));
            this.btnSaveSettings.ForeColor = System.Drawing.Color.White;
            this.btnSaveSettings.ImageDisabled = null;
            this.btnSaveSettings.Location = new System.Drawing.Point(40, 29);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Radius = 3;
            this.btnSaveSettings.Shadow = false;
            this.btnSaveSettings.ShadowColor = System.Drawing.Color.Black;
            this.btnSaveSettings.ShadowShift = 2;
            this.btnSaveSettings.Size = new System.Drawing.Size(140, 35);
            this.btnSaveSettings.StretchImage = false;
            this.btnSaveSettings.TabIndex = 0;
            this.btnSaveSettings.Text = "Save";
            this.btnSaveSettings.UseVisualStyleBackColor = true;
            this.btnSaveSettings.Click += new System.EventHandler(this.BtnSaveSettings_Click);
            // 
            // btnCancelSettings
            // 
            this.btnCancelSettings.Border3d = false;
            this.btnCancelSettings.Border3dSize = 2;
            this.btnCancelSettings.ColorDisabled = System.Drawing.Color.Gray;
            this.btnCancelSettings.ColorOff1 = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(63)))), ((int)(((byte)(77)))));
            this.btnCancelSettings.ColorOff2 = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(63)))), ((int)(((byte)(77)))));
            this.btnCancelSettings.ColorOn1 = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(63)))), ((int)(((byte)(77)))));
            this.btnCancelSettings.ColorOn2 = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(63)))), ((int)(((byte)(77)))));
            this.btnCancelSettings.ForeColor = System.Drawing.Color.White;
            this.btnCancelSettings.ImageDisabled = null;
            this.btnCancelSettings.Location = new System.Drawing.Point(198, 29);
            this.btnCancelSettings.Name = "btnCancelSettings";
            this.btnCancelSettings.Radius = 3;
            this.btnCancelSettings.Shadow = false;
            this.btnCancelSettings.ShadowColor = System.Drawing.Color.Black;
            this.btnCancelSettings.ShadowShift = 2;
            this.btnCancelSettings.Size = new System.Drawing.Size(140, 35);
            this.btnCancelSettings.StretchImage = false;
            this.btnCancelSettings.TabIndex = 1;
            this.btnCancelSettings.Text = "Cancel";
            this.btnCancelSettings.UseVisualStyleBackColor = true;
            this.btnCancelSettings.Click += new System.EventHandler(this.BtnCancelSettings_Click);
            // 
            // PanelShowSiteNameInCameraWindow
            // 
            this.PanelShowSiteNameInCameraWindow.Controls.Add(this.panel3);
            this.PanelShowSiteNameInCameraWindow.Controls.Add(this.cbShowSiteNameInCameraWindow);
            this.PanelShowSiteNameInCameraWindow.Controls.Add(this.lblShowSiteNameInCameraWindow);
            this.PanelShowSiteNameInCameraWindow.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelShowSiteNameInCameraWindow.Location = new System.Drawing.Point(0, 955);
            this.PanelShowSiteNameInCameraWindow.Name = "PanelShowSiteNameInCameraWindow";
            this.PanelShowSiteNameInCameraWindow.Size = new System.Drawing.Size(748, 70);
            this.PanelShowSiteNameInCameraWindow.TabIndex = 14;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 69);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(748, 1);
            this.panel3.TabIndex = 32;
            // 
            // cbShowSiteNameInCameraWindow
            // 
            this.cbShowSiteNameInCameraWindow.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbShowSiteNameInCameraWindow.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbShowSiteNameInCameraWindow.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cbShowSiteNameInCameraWindow.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbShowSiteNameInCameraWindow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.cbShowSiteNameInCameraWindow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbShowSiteNameInCameraWindow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbShowSiteNameInCameraWindow.Image = global::NorneDex.Desktop.Properties.Resources.Icon_Checkbox2;
            this.cbShowSiteNameInCameraWindow.Location = new System.Drawing.Point(657, 19);
            this.cbShowSiteNameInCameraWindow.Name = "cbShowSiteNameInCameraWindow";
            this.cbShowSiteNameInCameraWindow.Size = new System.Drawing.Size(32, 30);
            this.cbShowSiteNameInCameraWindow.TabIndex = 1;
            this.cbShowSiteNameInCameraWindow.UseVisualStyleBackColor = true;
            // 
            // lblShowSiteNameInCameraWindow
            // 
            this.lblShowSiteNameInCameraWindow.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShowSiteNameInCameraWindow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.lblShowSiteNameInCameraWindow.Location = new System.Drawing.Point(6, 19);
            this.lblShowSiteNameInCameraWindow.Name = "lblShowSiteNameInCameraWindow";
            this.lblShowSiteNameInCameraWindow.Size = new System.Drawing.Size(696, 24);
            this.lblShowSiteNameInCameraWindow.TabIndex = 0;
            this.lblShowSiteNameInCameraWindow.Text = "Show site name in camera window";
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanelSettings);
            this.Controls.Add(this.PanelButtons);
            this.Name = "Settings";
            this.Size = new System.Drawing.Size(805, 1308);
            this.Load += new System.EventHandler(this.Settings_Load);
            this.PanelSettings.ResumeLayout(false);
            this.PanelScrolHider.ResumeLayout(false);
            this.ContentContainer.ResumeLayout(false);
            this.PanelSendLogs.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.PanelStreamCaching.ResumeLayout(false);
            this.cacheSizeLabelsContainer.ResumeLayout(false);
            this.cacheSizeLabelsContainer.PerformLayout();
            this.PanelAskToCancelRecordDownload.ResumeLayout(false);
            this.PanelAskToRestoreLiveStreams.ResumeLayout(false);
            this.PanelAutoChangeSplitView.ResumeLayout(false);
            this.PanelShowIpc.ResumeLayout(false);
            this.PanelHideEmptySites.ResumeLayout(false);
            this.PanelInitialGrid.ResumeLayout(false);
            this.initialGridBorderContainer.ResumeLayout(false);
            this.initialGridBorderContainer.PerformLayout();
            this.PanelFirstDay.ResumeLayout(false);
            this.PanelInitialScreen.ResumeLayout(false);
            this.PanelAllowMultipleInstances.ResumeLayout(false);
            this.PanelFileDownload.ResumeLayout(false);
            this.fileDownloadBorderContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageSelectFolder)).EndInit();
            this.PanelLanguage.ResumeLayout(false);
            this.PanelGreetings.ResumeLayout(false);
            this.PanelButtons.ResumeLayout(false);
            this.PanelShowSiteNameInCameraWindow.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblGreeting;
        private System.Windows.Forms.Label lblSubtitle;
        private System.Windows.Forms.Label lblFileDownloadLocation;
        private NorneDex.Desktop.Controls.Common.GradientButton btnCancelSettings;
        private NorneDex.Desktop.Controls.Common.GradientButton btnSaveSettings;
        private System.Windows.Forms.Panel PanelButtons;
        private System.Windows.Forms.PictureBox imageSelectFolder;
        private MetroFramework.Controls.MetroComboBox cmbFirstDayOfWeek;
        private MetroFramework.Controls.MetroComboBox cmbInitialScreen;
        private System.Windows.Forms.Label lblGridView;
        private NorneDex.Desktop.Controls.Custom.SplitViewIcons splitViewIcon;
        private NorneDex.Desktop.Controls.Common.GradientButton btnCheckForUpdates;
        private NorneDex.Desktop.Controls.Common.RoundTextbox txtDicrectory;
        private System.Windows.Forms.Panel PanelFileDownload;
        private System.Windows.Forms.Panel PanelSettings;
        private System.Windows.Forms.Panel ContentContainer;
        private System.Windows.Forms.Panel PanelGreetings;
        private System.Windows.Forms.Panel fileDownloadBorderContainer;
        private System.Windows.Forms.Panel PanelInitialScreen;
        private System.Windows.Forms.Label lblInitialScreen;
        private System.Windows.Forms.Panel PanelFirstDay;
        private System.Windows.Forms.Label lblFirstDay;
        private System.Windows.Forms.Panel PanelInitialGrid;
        private System.Windows.Forms.Panel initialGridBorderContainer;
        private NorneDex.Desktop.Controls.Common.GradientButton btnInitialGrid;
        private System.Windows.Forms.Label lblInitialGrid;
        private System.Windows.Forms.Panel PanelHideEmptySites;
        private System.Windows.Forms.Label labelHideEmptySitesDesc;
        private System.Windows.Forms.Label labelHideEmptySites;
        private System.Windows.Forms.Panel PanelShowIpc;
        private System.Windows.Forms.CheckBox cbShowIpc;
        private System.Windows.Forms.Label labelShowIpcDesc;
        private System.Windows.Forms.Label labelShowIpc;
        private System.Windows.Forms.CheckBox cbHideEmptySites;
        private System.Windows.Forms.Panel PanelSendLogs;
        private NorneDex.Desktop.Controls.Common.GradientButton BtnSendLogs;
        private System.Windows.Forms.Label LblLogSize2;
        private System.Windows.Forms.Label LblLogSize1;
        private System.Windows.Forms.Panel PanelStreamCaching;
        private System.Windows.Forms.Label lblCacheSize2;
        private System.Windows.Forms.CheckBox cbStreamCaching;
        private System.Windows.Forms.Label lblCacheSize1;
        private System.Windows.Forms.Label lblStreamCaching;
        private System.Windows.Forms.Panel PanelAskToRestoreLiveStreams;
        private System.Windows.Forms.CheckBox cbAskToRestoreLiveStreams;
        private System.Windows.Forms.Label lblAskToRestoreLiveStreams;
        private System.Windows.Forms.Panel PanelAutoChangeSplitView;
        private System.Windows.Forms.CheckBox cbAutoChangeSplitView;
        private System.Windows.Forms.Label lblAutoChangeSplitView;
        private System.Windows.Forms.Panel PanelLeftSpace;
        private System.Windows.Forms.Panel PanelScrolHider;
        private MetroFramework.Controls.MetroScrollBar vScrollBar;
        private System.Windows.Forms.Panel PanelAskToCancelRecordDownload;
        private System.Windows.Forms.CheckBox cbAskToCancelRecordDownload;
        private System.Windows.Forms.Label lblAskToCancelRecordDownload;
        private System.Windows.Forms.Panel fileDownloadSeperatorPanel;
        private System.Windows.Forms.Panel initialScreenSeperatorPanel;
        private System.Windows.Forms.Panel initialGridSeperatorPanel;
        private System.Windows.Forms.Panel firstDaySeperatorPanel;
        private System.Windows.Forms.Panel showCamerasSeperatorPanel;
        private System.Windows.Forms.Panel hideSitesSeperatorPanel;
        private System.Windows.Forms.Panel streamCachingSeperatorPanel;
        private System.Windows.Forms.Panel cancelDownloadSeperatorPanel;
        private System.Windows.Forms.Panel restoreLiveStreamSeperatorPanel;
        private System.Windows.Forms.Panel autoSplitViewSeperatorPanel;
        private System.Windows.Forms.Label BtnClearLogs;
        private System.Windows.Forms.Label btnClearCache;
        private System.Windows.Forms.Panel PanelLanguage;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.Panel languageSeperatorPanel;
        private MetroFramework.Controls.MetroComboBox cmbLanguage;
        private System.Windows.Forms.Panel cacheSizeLabelsContainer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel PanelAllowMultipleInstances;
        private System.Windows.Forms.Panel PanelAllowMultipleInstancesSeparator;
        private System.Windows.Forms.CheckBox cbAllowMultipleInstances;
        private System.Windows.Forms.Label lblAllowMultipleInstances;
        private System.Windows.Forms.Panel PanelShowSiteNameInCameraWindow;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox cbShowSiteNameInCameraWindow;
        private System.Windows.Forms.Label lblShowSiteNameInCameraWindow;
    }
}
