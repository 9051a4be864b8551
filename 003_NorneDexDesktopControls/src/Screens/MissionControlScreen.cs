/*
 * Hosts the screen shown after login: a sites column on the left and a video area on the right,
 * and it wires the site list, split view, date selector, timeline, video controls and title bar
 * into the handlers here. On Live View, clicking or dropping a device resolves its connection
 * through GetConnectionInfo, which may first log in to the site with a PIN and caches that session
 * in SiteSessions, and then streams it into the split view. On Playback, the same click connects
 * the device through the shared _client and marks the shown month's recorded days. Picking a day
 * marks its recording periods on the timeline, and moving the tracker starts playback, which the
 * video controls then steer. A tab switch runs in two steps: TitleBar_BeforeTabChange saves the
 * live streams and starts stopping all streams, and TitleBar_TabChanged shows the new tab, awaits
 * that stop and may restore the saved streams.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NLog;
using Ralnotix.P2P.Standard;
using Ralnotix.P2P.Standard.Entities;
using NorneDex.Desktop.Controls.Common;
using NorneDex.Desktop.Controls.Custom;
using NorneDex.Desktop.Controls.Dialogs;
using NorneDex.Desktop.Entities;
using NorneDex.Desktop.Entities.Enums;
using NorneDex.Desktop.Properties;

namespace NorneDex.Desktop.Controls.Screens
{
    /// <summary>
    /// The screen after login: the sites list on the left and the video grid on the right. On the
    /// Live View tab a device opens a live stream; on the Playback tab it is picked for playback
    /// by date and time, with the date selector, timeline and video controls.
    /// </summary>
    public class MissionControlScreen : UserControl
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>Seconds a skip moves the playback.</summary>
        private const int SkipSeconds = 10;

        private readonly TitleBar _titleBar;
        /// <summary>
        /// The one P2P client of the screen; the split view gets it through SetClient, and every
        /// playback lookup by Uid goes through its GetDevice, so a device connected in
        /// PickPlaybackDevice is found here later.
        /// </summary>
        private readonly Client _client = new Client(null);
        private readonly SitesListControl _sitesList = new SitesListControl { Dock = DockStyle.Fill };
        private readonly DateSelector _dateSelector = new DateSelector { Dock = DockStyle.Bottom };
        private readonly PtzControls _ptzControls = new PtzControls { Dock = DockStyle.Right, Visible = false };
        private readonly VideoControls _videoControls = new VideoControls { Dock = DockStyle.Right };
        /// <summary>
        /// Holds the timeline and the video controls; ShowTab makes it visible only on the Playback
        /// tab.
        /// </summary>
        private readonly Panel _playbackPanel = new Panel { Dock = DockStyle.Bottom, Height = 61 };
        /// <summary>
        /// Its icon follows the current grid through AdjustSplitViewDialogButton, and clicking it
        /// opens the grid selection dialog.
        /// </summary>
        private readonly SplitViewIcons _changeView = new SplitViewIcons { Name = "ChangeView", Size = new Size(30, 30), Location = new Point(15, 10), Cursor = Cursors.Hand };
        /// <summary>
        /// This button and the next page through streams, and they are visible only while the grid
        /// is SplitView.One.
        /// </summary>
        private readonly GradientButton _previousView = new GradientButton { Name = "PreviousView", Text = "<", Size = new Size(30, 30), Location = new Point(60, 10) };
        private readonly GradientButton _nextView = new GradientButton { Name = "NextView", Text = ">", Size = new Size(30, 30), Location = new Point(95, 10) };
        private readonly ToolTip _toolTip = new ToolTip();

        /// <summary>The live streams and grid kept while the Playback tab is shown.</summary>
        private List<Tuple<int, StreamConnectionInfo>> _liveStreams;
        /// <summary>
        /// Saved together with _liveStreams and redrawn before the streams are restored, so they
        /// come back into the grid they were saved from.
        /// </summary>
        private SplitView _liveView;

        /// <summary>The device picked on the Playback tab, and the day whose recordings are marked.</summary>
        private StreamConnectionInfo _playbackDevice;
        /// <summary>
        /// Midnight of the chosen day; tracker times are added to it as offsets in
        /// TimeLine_TrackerPositionChange.
        /// </summary>
        private DateTime _playbackDay;

        /// <summary>Set when a device is dropped on a slot, so the click that began the drag opens nothing.</summary>
        private bool _dropped;

        /// <summary>The stop of the previous tab's streams, awaited before the next tab restores any.</summary>
        private Task _stopping = Task.CompletedTask;

        /// <summary>
        /// The constructor builds the layout, then wires the events, then applies the user's
        /// initial split view and tab, so the handlers are in place before the first ShowTab.
        /// </summary>
        public MissionControlScreen(TitleBar titleBar)
        {
            _titleBar = titleBar;
            BackColor = Color.FromArgb(29, 33, 41);

            var toolbar = new Panel { Dock = DockStyle.Bottom, Height = 50 };
            toolbar.Controls.AddRange(new Control[] { _changeView, _previousView, _nextView });
            // WinForms docks the last-added control first, so the video controls take the right
            // edge of the playback panel and the timeline fills what is left.
            _playbackPanel.Controls.AddRange(new Control[] { TimeLine, _videoControls });
            TimeLine.Dock = DockStyle.Fill;
            StreamingSplitView.Dock = DockStyle.Fill;
            var videoArea = new Panel { Dock = DockStyle.Fill };
            // The same rule applies here: the playback panel takes the bottom edge, the toolbar
            // sits just above it, the PTZ controls take the right edge of the remaining space, and
            // the split view, added first, fills the rest.
            videoArea.Controls.AddRange(new Control[] { StreamingSplitView, _ptzControls, toolbar, _playbackPanel });
            var sitesColumn = new Panel { Dock = DockStyle.Left, Width = 285 };
            sitesColumn.Controls.AddRange(new Control[] { _sitesList, _dateSelector });
            // The sites column is docked left first and the video area fills the remainder; inside
            // the column the date selector takes the bottom and the list fills.
            Controls.AddRange(new Control[] { videoArea, sitesColumn });

            _toolTip.SetToolTip(_changeView, Strings.Controls_Screens_MissionControlScreen_Tooltips_ChangeView);
            _toolTip.SetToolTip(_previousView, Strings.Controls_Screens_MissionControlScreen_Tooltips_PreviousView);
            _toolTip.SetToolTip(_nextView, Strings.Controls_Screens_MissionControlScreen_Tooltips_NextView);
            _changeView.Click += ChangeView_Click;
            // Paging moves between streams only within the one-slot grid, where these buttons are
            // visible.
            _previousView.Click += (sender, e) => StreamingSplitView.SingleStreamViewPrev();
            _nextView.Click += (sender, e) => StreamingSplitView.SingleStreamViewNext();

            // The connect is started and the same client is handed to the split view, so live
            // streams and playback share one connection.
            _client.ConnectAsync();
            StreamingSplitView.SetClient(_client);
            StreamingSplitView.SetMissionControlScreen(this);
            StreamingSplitView.StreamDragDrop = StreamingSplitView_StreamDragDrop;
            // StreamingSplitView.Ptz can change with the selected stream or after a context menu
            // action, so the PTZ panel's visibility is recomputed after both.
            StreamingSplitView.StreamSelected += (sender, e) => UpdatePtz();
            StreamingSplitView.ContextMenuItemClickPostBack += (sender, e) => UpdatePtz();
            // The one-slot view keeps the stream that paging chose and only fits it to the new size.
            StreamingSplitView.Resize += (sender, e) =>
            {
                var shown = StreamingSplitView.Controls.OfType<StreamControl>().FirstOrDefault();
                if (StreamingSplitView.CurrentView == SplitView.One && shown != null)
                    shown.Size = StreamingSplitView.Size;
                else
                    StreamingSplitView.DrawSplitView(StreamingSplitView.CurrentView, false);
            };
            _sitesList.SiteItemClick = SitesList_SiteItemClick;
            _sitesList.EnvironmentClick = SitesList_EnvironmentClick;
            _ptzControls.PtzParameterChange += PtzControls_PtzParameterChange;

            // The stored setting is cast to DayOfWeek, so 0 means Sunday and 1 means Monday.
            _dateSelector.FirstDayOfWeek = (DayOfWeek)Context.UserSettings.FirstDayOfWeek;
            // A month change re-marks that month's recorded days; picking a day marks that day's
            // recording periods on the timeline.
            _dateSelector.MonthChanged += (sender, e) => MarkRecordedDays(((MonthChangedEventArgs)e).FirstDayOfMonth);
            _dateSelector.DateSelected += (sender, e) => MarkRecordings(((DateSelectorEventArgs)e).SelectedDate);
            TimeLine.TrackerPositionChange += TimeLine_TrackerPositionChange;
            _videoControls.VideoControlButtonClick += VideoControls_VideoControlButtonClick;

            // The handlers rely on BeforeTabChange running while Context.ActiveTab still names the
            // old tab, because ShowTab in TabChanged overwrites it.
            _titleBar.BeforeTabChange = TitleBar_BeforeTabChange;
            _titleBar.TabChanged = TitleBar_TabChanged;
            _titleBar.SetTab(Context.UserSettings.InitialScreen);
            StreamingSplitView.DrawSplitView(Context.UserSettings.SplitViewSelection);
            AdjustSplitViewDialogButton();
            ShowTab(Context.UserSettings.InitialScreen);
        }

        public StreamingSplitView StreamingSplitView { get; } = new StreamingSplitView();

        /// <summary>
        /// The sessions of the sites logged in to with a PIN, by site id.
        /// </summary>
        public Dictionary<int, SiteSession> SiteSessions { get; } = new Dictionary<int, SiteSession>();

        public Timeline TimeLine { get; } = new Timeline();

        public void PopulateSitesTree() => _sitesList.PopulateSitesTree();

        /// <summary>
        /// Shows the current grid on the change-view button, and the paging buttons in the
        /// one-slot grid.
        /// </summary>
        public void AdjustSplitViewDialogButton()
        {
            // Maps the grid to its icon; for example TwoByTwo gives Four and ThreeByThree gives
            // Nine, and any view not listed gives One.
            var view = StreamingSplitView.CurrentView;
            _changeView.IconStyle = view == SplitView.TwoByTwo ? SplitViewIcons.Icon.Four
                : view == SplitView.Six ? SplitViewIcons.Icon.Six
                : view == SplitView.Eight ? SplitViewIcons.Icon.Eight
                : view == SplitView.ThreeByThree ? SplitViewIcons.Icon.Nine
                : view == SplitView.FourByFour ? SplitViewIcons.Icon.Sixteen
                : SplitViewIcons.Icon.One;
            _changeView.Invalidate();
            _previousView.Visible = _nextView.Visible = view == SplitView.One;
        }

        public async Task StopAllStreamsAndDisconnectAllClients()
        {
            // Streams are stopped before the client they run on is disconnected.
            await StreamingSplitView.StopAllStreams(true);
            await _client.DisconnectAsync();
        }

        /// <summary>
        /// Called when the video is stopped on the Playback tab: the playback ends, the controls
        /// show Play again.
        /// </summary>
        public void StopPlayingRecording()
        {
            // With no picked device, an unknown Uid or no running playback, nothing is stopped,
            // but the controls are still reset to Play.
            _client.GetDevice(_playbackDevice?.Uid)?.Playback?.StopAsync();
            _videoControls.ResetControls();
        }

        /// <summary>
        /// Sets Context.ActiveTab first, since the tab-change and click handlers branch on it. The
        /// list then switches between checkboxes on Playback and normal order on Live View, and is
        /// repopulated in the new mode.
        /// </summary>
        private void ShowTab(Tab tab)
        {
            Context.ActiveTab = tab;
            var playback = tab == Tab.Playback;
            _sitesList.ListMode = playback ? ListMode.Checkboxes : ListMode.NormalOrder;
            _sitesList.ClearSelectedNode();
            _dateSelector.Visible = _playbackPanel.Visible = playback;
            // Saving an environment is offered only on Live View, which matches that only Live
            // View streams are saved and restored.
            _titleBar.SaveEnvironmentContainer.Visible = !playback;
            PopulateSitesTree();
        }

        private void TitleBar_BeforeTabChange(object sender, EventArgs e)
        {
            // Live View is left: the running streams and the grid are snapshotted before they are
            // stopped below, since stopping would empty them.
            if (Context.ActiveTab == Tab.LiveView)
            {
                _liveStreams = StreamingSplitView.GetLiveStreams();
                _liveView = StreamingSplitView.CurrentView;
            }
            else
            {
                // Playback is left: the picked device and all date and time marks are dropped, so
                // a later return starts clean.
                _playbackDevice = null;
                _dateSelector.ClearAllMarkedDates();
                TimeLine.ClearMarks();
                _videoControls.ResetControls();
            }
            // The stop is stored rather than awaited so the tab change goes on at once;
            // TitleBar_TabChanged awaits it before restoring anything, so the old stop cannot end
            // restored streams.
            _stopping = StreamingSplitView.StopAllStreams();
        }

        private async void TitleBar_TabChanged(object sender, EventArgs e)
        {
            ShowTab(_titleBar.SelectedTab);
            await _stopping;
            // Returns on any tab but Live View, and when no streams were saved; a null list gives
            // null > 0, which is false, so it returns too.
            if (Context.ActiveTab != Tab.LiveView || !(_liveStreams?.Count > 0))
                return;

            var streams = _liveStreams;
            // The field is cleared, so a later switch cannot restore the same list a second time.
            _liveStreams = null;
            // The saved grid is drawn and the button adjusted before the streams are restored into
            // it; the method is handed to the confirm dialog as its Action when the user is asked.
            Task Restore()
            {
                StreamingSplitView.DrawSplitView(_liveView);
                AdjustSplitViewDialogButton();
                StreamingSplitView.RestoreStreams(streams);
                return Task.CompletedTask;
            }

            // Without the ask setting, the streams come back at once with no dialog.
            if (!Context.UserSettings.AskToRestoreLiveViewStreams)
            {
                await Restore();
                return;
            }

            var confirm = new ConfirmWithAction(Strings.Controls_Screens_MissionControlScreen_RestorePreviousState,
                Strings.Controls_Screens_MissionControlScreen_RestorePreviousStateConnecting) { Action = Restore };
            using (var dialog = new Dialog(ParentForm, confirm))
                await dialog.ShowDialogAsync();
        }

        private async void SitesList_SiteItemClick(SiteItemEventArgs args)
        {
            // On Playback a click picks the device for playback instead of opening a live stream.
            if (Context.ActiveTab == Tab.Playback)
            {
                await PickPlaybackDevice(args);
                return;
            }

            // A press may begin a drag to a slot: the stream opens once the button is up, unless it
            // was dropped on a slot meanwhile.
            _dropped = false;
            // Polls every 50 ms until no mouse button is held; a quick click passes after one or
            // two checks and opens the stream. If the device was dropped meanwhile, the drop
            // handler has already opened it, so _dropped keeps it from opening twice.
            while (MouseButtons != MouseButtons.None)
                await Task.Delay(50);
            if (!_dropped)
                await OpenStream(args);
        }

        private async void StreamingSplitView_StreamDragDrop(SiteItemEventArgs args)
        {
            // Set before the stream opens, so the waiting click handler sees the drop when the
            // button comes up.
            _dropped = true;
            await OpenStream(args);
        }

        private async Task OpenStream(SiteItemEventArgs args)
        {
            var info = await GetConnectionInfo(args);
            // Null means the PIN dialog was cancelled or an error was already shown, so nothing
            // more is reported.
            if (info == null)
                return;

            try
            {
                // A canceled stream is ignored; the PTZ panel is refreshed afterwards either way.
                await StreamingSplitView.Stream(info, CancellationToken.None);
            }
            catch (OperationCanceledException)
            {
            }
            UpdatePtz();
        }

        /// <summary>
        /// Opens the device's P2P session, first logging in to its site with the PIN where the site
        /// requires one. Null when the PIN was not given or the session could not be had.
        /// </summary>
        private async Task<StreamConnectionInfo> GetConnectionInfo(SiteItemEventArgs args)
        {
            // A site id not in Context.Sites gives null without any message.
            var site = Context.Sites.FirstOrDefault(s => s.Id == args.SiteId);
            if (site == null)
                return null;

            string siteSessionToken = null;
            if (site.RequirePin)
            {
                // A cached session is reused until its expiration, compared in UTC; a missing or
                // expired one prompts for the PIN again.
                if (!SiteSessions.TryGetValue(site.Id, out var siteSession) || siteSession.SessionExpiration <= DateTime.UtcNow)
                {
                    // The dialog closes with OK before it hands on the session.
                    var pinCode = new PinCode(site.Name, args);
                    var entered = new TaskCompletionSource<SiteSession>();
                    // Stores the new session under its own SiteId before completing the task;
                    // TrySetResult ignores any call after the first.
                    pinCode.PinCodeEntered = session => entered.TrySetResult(SiteSessions[session.SiteId] = session);
                    using (var dialog = new Dialog(ParentForm, pinCode, pinCode.FocusControl))
                        if (await dialog.ShowDialogAsync() != DialogResult.OK)
                            return null;
                    // The session handed on by the dialog is taken only after the dialog has
                    // closed with OK.
                    siteSession = await entered.Task;
                }
                siteSessionToken = siteSession.SessionId;
            }

            // IPC devices get a camera session. Every other type gets a recorder session: an NVR
            // uses its own DeviceId, and a device under a recorder uses NvrId, or 0 if it has
            // none. For example, an NVR with DeviceId 7 asks for recorder 7, and a channel with
            // NvrId 3 asks for recorder 3.
            var session = args.DeviceType == DeviceType.IPC
                ? await Context.RalnotixApi.GetIpcP2PSession(site.Id, args.DeviceId, siteSessionToken)
                : await Context.RalnotixApi.GetNvrP2PSession(site.Id, args.DeviceType == DeviceType.NVR ? args.DeviceId : args.NvrId ?? 0, siteSessionToken);
            // A missing session is logged and shown to the user, and the caller gets null.
            if (session == null)
            {
                Logger.Warn($"No P2P session for device {args.DeviceId} of site {site.Id}");
                ShowMessage(Strings.Controls_Screens_MissionControlScreen_ConnectionErrorDialog_Message, Strings.Controls_Screens_MissionControlScreen_ConnectionErrorDialog_Title);
                return null;
            }

            return new StreamConnectionInfo
            {
                SiteId = site.Id,
                DeviceName = args.DeviceName,
                DeviceType = args.DeviceType,
                Uid = session.P2pUid,
                Token = session.AuthenticationToken,
                AuthType = session.AuthType,
                ChannelId = session.ChannelNo ?? args.ChannelId ?? 0,
                RealPlayType = RealPlayType.MainStream
            };
        }

        private void SitesList_EnvironmentClick(NorneDexEnvironment environment)
        {
            // An environment without sessions adds none; a session for a site already cached
            // replaces it. Sessions are merged before the layout is restored.
            foreach (var siteSession in environment.SiteSessions ?? new Dictionary<int, SiteSession>())
                SiteSessions[siteSession.Key] = siteSession.Value;
            RestoreLayout(environment);
        }

        private async void RestoreLayout(NorneDexEnvironment environment)
        {
            // Current streams are stopped before the environment's grid is drawn; null saved
            // streams restore as an empty list.
            await StreamingSplitView.StopAllStreams();
            StreamingSplitView.DrawSplitView(environment.SplitView);
            AdjustSplitViewDialogButton();
            StreamingSplitView.RestoreStreams(environment.LiveStreams ?? new List<Tuple<int, StreamConnectionInfo>>());
        }

        private void ChangeView_Click(object sender, EventArgs e)
        {
            var selection = new SplitViewSelection(StreamingSplitView.CurrentView);
            selection.SelectionApplied += (s, args) =>
            {
                StreamingSplitView.DrawSplitView(((SplitViewSelectionEventArgs)args).SelectedSplitView);
                AdjustSplitViewDialogButton();
            };
            // The dialog is shown without blocking, and the grid is redrawn only when a selection
            // is applied.
            new Dialog(ParentForm, selection).Show();
        }

        private void UpdatePtz() => _ptzControls.Visible = StreamingSplitView.Ptz != null;

        private async void PtzControls_PtzParameterChange(object sender, EventArgs e)
        {
            var args = (PtzEventArgs)e;
            var ptz = StreamingSplitView.Ptz;
            // Without a PTZ-capable selected stream, the change is ignored; a refused command is
            // only logged.
            if (ptz != null && !await ptz.Execute(args.Action, args.Stop))
                Logger.Warn($"PTZ {args.Action} (stop: {args.Stop}) was refused");
        }

        /// <summary>
        /// Connects the device picked on the Playback tab and marks the days of the shown month
        /// that have recordings.
        /// </summary>
        private async Task PickPlaybackDevice(SiteItemEventArgs args)
        {
            var info = await GetConnectionInfo(args);
            if (info == null)
                return;

            // A failed device login shows an error and leaves any earlier picked device in place.
            if (await _client.ConnectToDeviceAsync(info.Uid, info.Token, info.AuthType) == null)
            {
                ShowMessage(Strings.Controls_Screens_MissionControlScreen_DeviceLoginErrorDialog_Message, Strings.Controls_Screens_MissionControlScreen_DeviceLoginErrorDialog_Title);
                return;
            }

            _playbackDevice = info;
            // The previous device's timeline marks are cleared, and then the month shown in the
            // date selector is queried for the new device.
            TimeLine.ClearMarks();
            await MarkRecordedDays(new DateTime(_dateSelector.CurrentYear, _dateSelector.CurrentMonth, 1));
        }

        private async Task MarkRecordedDays(DateTime firstDayOfMonth)
        {
            var device = _client.GetDevice(_playbackDevice?.Uid);
            if (device == null)
                return;

            // Queries from the first of the month to the first of the next, so a month starting on
            // March 1 covers up to April 1. A day is marked by the date of each period's start
            // (period[0]), with duplicates removed.
            var periods = await device.QueryRecordsAsync(_playbackDevice.ChannelId, firstDayOfMonth, firstDayOfMonth.AddMonths(1));
            _dateSelector.ClearAndMarkDates(periods.Select(period => period[0].Date).Distinct().ToArray());
        }

        private async Task MarkRecordings(DateTime day)
        {
            var device = _client.GetDevice(_playbackDevice?.Uid);
            if (device == null)
            {
                // A day picked before any device shows a prompt to select one.
                ShowMessage(Strings.Controls_Screens_MissionControl_SelectRecordingMessage, null);
                return;
            }

            _playbackDay = day.Date;
            // Covers the chosen day from midnight to the next midnight; with no periods, the
            // timeline is cleared and a message is shown.
            var periods = await device.QueryRecordsAsync(_playbackDevice.ChannelId, _playbackDay, _playbackDay.AddDays(1));
            if (periods.Count == 0)
            {
                TimeLine.ClearMarks();
                ShowMessage(Strings.Controls_Screens_MissionControlScreen_NoRecordingsDialog_Message, Strings.Controls_Screens_MissionControlScreen_NoRecordingsDialog_Title);
                return;
            }
            TimeLine.ClearAndMarkTimes(periods);
        }

        /// <summary>
        /// Plays the picked device back from the chosen time to the end of the recording there.
        /// </summary>
        private async void TimeLine_TrackerPositionChange(object sender, EventArgs e)
        {
            // The tracker time is an offset into _playbackDay, so 13:29:30 on that day becomes
            // that day at 13:29:30. The recording is the one the timeline finds within the
            // following minute.
            var start = _playbackDay + ((TrackerPositionChangeEventArgs)e).Time;
            var recording = TimeLine.FirstOrDefaultMarkedTime(start, start.AddMinutes(1));
            if (_playbackDevice == null || recording == null)
                return;

            // A start before the recording is moved to the recording's start; for example,
            // 13:29:30 with a recording from 13:30 to 14:00 plays from 13:30 to 14:00.
            if (start < recording.Item1)
                start = recording.Item1;
            if (await StreamingSplitView.StreamPlayback(_playbackDevice.DeviceType, _playbackDevice.Uid, _playbackDevice.Token, _playbackDevice.AuthType,
                    _playbackDevice.ChannelId, start, recording.Item2))
                _videoControls.ShowPause();
        }

        private async void VideoControls_VideoControlButtonClick(object sender, EventArgs e)
        {
            var playback = _client.GetDevice(_playbackDevice?.Uid)?.Playback;
            // With no picked device or no playback running, the buttons do nothing.
            if (playback == null)
                return;

            switch (((VideoControlClickEventArgs)e).Icon)
            {
                case PlaybackIcon.Icon.Play:
                    // Play resumes, and the button switches to Pause only when the resume
                    // succeeds; Pause works the same way in reverse.
                    if (await playback.ResumeAsync())
                        _videoControls.ShowPause();
                    break;
                case PlaybackIcon.Icon.Pause:
                    if (await playback.PauseAsync())
                        _videoControls.ShowPlay();
                    break;
                case PlaybackIcon.Icon.SkipForward:
                    // Skips move SkipSeconds forward or, negated, backward.
                    await playback.SkipAsync(SkipSeconds);
                    break;
                case PlaybackIcon.Icon.SkipBackward:
                    await playback.SkipAsync(-SkipSeconds);
                    break;
                // The fast-forward icon speeds playback up and the fast-backward icon slows it
                // down.
                case PlaybackIcon.Icon.FastForward:
                    await playback.FasterAsync();
                    break;
                case PlaybackIcon.Icon.FastBackward:
                    await playback.SlowerAsync();
                    break;
            }
        }

        /// <summary>
        /// Errors are shown without blocking, in a fixed 520-wide box; a null title is passed
        /// through as given.
        /// </summary>
        private void ShowMessage(string message, string title) =>
            new Dialog(ParentForm, new Error(message, title) { MessageBoxWidth = 520 }).Show();
    }
}
