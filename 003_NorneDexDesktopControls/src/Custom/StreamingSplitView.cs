/*
 * Keeps a fixed pool of sixteen stream slots and arranges the first N of them into layouts of 1,
 * 4, 6, 8, 9 or 16 cells, where a slot's list position decides its cell. To start a stream, the
 * code uses the slot the user selected, or else searches for the first disconnected slot, growing
 * the layout when that slot lies outside it, and then connects it. Sound and voice are tracked in
 * two shared fields that each point at one slot or none, and every open, close and stop path
 * updates them. Mouse handlers on the slots drive selection, a right-click context menu, a
 * double-click full-screen form and drag-and-drop. A drop either swaps two slots or passes a
 * dropped site item to the StreamDragDrop callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NLog;
using Ralnotix.P2P.Standard;
using RC.ApiClient.Entities;
using NorneDex.Desktop.Controls.Dialogs;
using NorneDex.Desktop.Controls.Screens;
using NorneDex.Desktop.Entities;
using NorneDex.Desktop.Entities.Enums;
using NorneDex.Desktop.Properties;
using Size = System.Drawing.Size;
using Timer = System.Windows.Forms.Timer;

namespace NorneDex.Desktop.Controls.Custom
{
    public class StreamingSplitView : UserControl
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Connection client passed to each slot when it starts a stream; set through SetClient and
        /// null until then.
        /// </summary>
        private Client _client;
        /// <summary>
        /// Pool of the sixteen slots made in the constructor; the list is reordered by sorting and
        /// drag swaps but never grows, and layouts place its first N entries, so a slot's index is
        /// its cell position.
        /// </summary>
        private List<StreamControl> _streams = new List<StreamControl>(); //4x4 matrix
        
        /// <summary>
        /// Slot chosen by the last click or slot search; null until the first selection, which is
        /// why SelectedStream falls back to slot 0.
        /// </summary>
        private StreamControl _selectedStream;
        /// <summary>
        /// Slot currently holding sound, or null; the single field means only one slot is tracked
        /// as playing sound.
        /// </summary>
        private StreamControl _soundStream;
        /// <summary>
        /// Slot currently holding the voice channel, or null; tracked the same way as sound.
        /// </summary>
        private StreamControl _voiceStream;

        // course for drag-and-drop for streams
        private int indexOfItemUnderMouseToDrag = -1;
        /// <summary>
        /// Index of the slot the pointer was over when a slot drag entered it; Stream_DragDrop
        /// swaps this entry with the drag source index.
        /// </summary>
        private int indexOfItemUnderMouseToDrop = -1;

        /// <summary>
        /// Created on the first right-click and reused afterwards; it is parented to either this
        /// control or the full-screen form.
        /// </summary>
        private StreamControlContextMenu _contextMenu;
        /// <summary>
        /// Owner screen used to adjust the layout button, stop playback and move the timeline; it
        /// must be set through SetMissionControlScreen before those paths run.
        /// </summary>
        private MissionControlScreen _missionControlScreen;

        /// <summary>
        /// Borderless form holding one slot in full screen; non-null only while full screen is
        /// shown.
        /// </summary>
        private Form _fullScreenForm;
        /// <summary>
        /// Grid position and size of the slot saved on entering full screen, so leaving it can put
        /// the slot back.
        /// </summary>
        private Point _fullScreenStreamLocation;
        private Size _fullScreenStreamSize;

        public delegate void StreamDragDropHandler(SiteItemEventArgs siteItemEventArgs);
        /// <summary>
        /// Receives site items dropped onto a slot, after that slot has been selected.
        /// </summary>
        public StreamDragDropHandler StreamDragDrop { get; set; }

        /// <summary>
        /// Position cycled by SingleStreamViewPrev and SingleStreamViewNext, kept between 0 and
        /// StreamsPlaying minus one.
        /// </summary>
        private int _currentSingleStreamIndex;

        /// <summary>
        /// Area around the mouse-down point; moving out of it with the left button held starts a
        /// drag, and Rectangle.Empty means no drag is armed.
        /// </summary>
        private Rectangle dragBoxFromMouseDown;

        [Browsable(true)]
        [Category("Key")]
        [Description("Invoked when user chooses a stream")]
        public event EventHandler StreamSelected
        {
            add { _selectedStreamChangedEvenHandler += value; }
            remove { _selectedStreamChangedEvenHandler -= value; }
        }
        /// <summary>
        /// Backing delegate for StreamSelected, raised by SelectStream with null event args.
        /// </summary>
        private EventHandler _selectedStreamChangedEvenHandler;

        #region Events

        public event EventHandler ContextMenuItemClickPostBack
        {
            add { _contextMenuItemClickPostBackEventHandler += value; }
            remove { _contextMenuItemClickPostBackEventHandler -= value; }
        }
        /// <summary>
        /// Raised after each context menu click has been handled and the menu refreshed.
        /// </summary>
        private EventHandler _contextMenuItemClickPostBackEventHandler;

        #endregion

        #region Parameters
        public bool SoundPlaying => _soundStream != null;

        public bool VoiceActivated => _voiceStream != null;

        public SplitView CurrentView { get; set; }

        /// <summary>
        /// Null when no slot is selected, unlike SelectedStream, which falls back to slot 0.
        /// </summary>
        public PtzControlWrapper Ptz => _selectedStream?.Ptz;

        /// <summary>
        /// Counts slots whose Streaming flag is set, whether or not the current layout shows them.
        /// </summary>
        public int StreamsPlaying => _streams.Count(x => x.Streaming);

        /// <summary>
        /// The constructor fills sixteen slots and the list never shrinks, so index 0 exists.
        /// </summary>
        public StreamControl FirstStream => _streams[0];

        /// <summary>
        /// Falls back to slot 0 when nothing is selected, so callers of this property get a slot
        /// even before any click.
        /// </summary>
        public StreamControl SelectedStream => _selectedStream ?? FirstStream;

        /// <summary>
        /// Compares object references rather than indices, because slots move around in the list.
        /// </summary>
        public bool SelectedStreamSoundPlaying => _soundStream != null && ReferenceEquals(_soundStream, _selectedStream);

        public bool SelectedStreamVoiceActivated => _voiceStream != null && ReferenceEquals(_voiceStream, _selectedStream);

        public bool SelectedStreamRecording => _selectedStream != null && _selectedStream.Recording;

        /// <summary>
        /// Set by SelectStream and cleared by Stream, so a slot the user picked serves one Stream
        /// call; while it is false, Stream searches for a free slot.
        /// </summary>
        private bool _selectedSlotForStreaming;

        public bool SelectedSlotForStreaming => _selectedSlotForStreaming;

        #endregion

        /// <summary>
        /// Returns null instead of throwing for an index outside 0 to 15.
        /// </summary>
        public StreamControl GetStreamByIndex(int index)
        {
            return _streams.ElementAtOrDefault(index);
        }

        public StreamingSplitView()
        {
            // Double buffering with all painting in WM_PAINT cuts flicker while slots are moved
            // and resized.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            InitializeComponent();
            RightToLeft = RightToLeft.No;

            // Creates the sixteen slots after InitializeComponent so each gets the designer
            // background colour; each slot's mouse and drag events are routed to this control.
            for (var i = 0; i < 16; ++i)
            {
                var streamControl = new StreamControl(BackColor);
                streamControl.StreamDragDrop += Stream_DragDrop;
                streamControl.StreamMouseDown += Stream_MouseDown;
                streamControl.StreamMouseMove += Stream_MouseMove;
                streamControl.StreamMouseUp += Stream_MouseUp;
                streamControl.StreamDragEnter += Stream_DragEnter;
                _streams.Add(streamControl);
            }

            // Stream_MouseDown passes slot presses on through base.OnMouseDown, which raises this
            // event and arms the drag box.
            MouseDown += StreamingSplitView_MouseDown;
        }

        /// <summary>
        /// Gets the numbers of viedoes.
        /// </summary>
        /// <param name="splitView"></param>
        /// <returns>Am Int</returns>
        private int GetStreamSlotsCount(SplitView splitView)
        {
            // Maps a layout to the number of cells it shows; unknown values count as zero cells,
            // so any slot index is treated as outside the view.
            switch (splitView)
            {
                case SplitView.None: return 0;
                case SplitView.One: return 1;
                case SplitView.TwoByTwo: return 4;
                case SplitView.Six: return 6;
                case SplitView.Eight: return 8;
                case SplitView.ThreeByThree: return 9;
                case SplitView.FourByFour: return 16;
                default: return 0;
            }
        }

        public List<Tuple<int, StreamConnectionInfo>> GetLiveStreams()
        {
            // Pairs each streaming slot's list position with its connection info so RestoreStreams
            // can start each stream again in the same cell; IndexOf compares references, so each
            // slot gets its own index.
            return _streams.Where(s => s.Streaming).Select(s => new Tuple<int, StreamConnectionInfo>(_streams.IndexOf(s), s.ConnectionInfo)).ToList();
        }

        public void RestoreStreams(List<Tuple<int, StreamConnectionInfo>> streams)
        {
            // Indices are expected to come from GetLiveStreams; an index outside 0 to 15 throws,
            // and each stream is started with the client set by SetClient.
            foreach (var (item1, item2) in streams)
            {
                _streams[item1].StartStream(item2, _client);
            }
        }

        /// <summary>
        /// Startw mousedown event.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Mouse event</param>
        private void StreamingSplitView_MouseDown(object sender, MouseEventArgs e)
        {
            // Get the index of the item the mouse is below.
            indexOfItemUnderMouseToDrag = GetStreamIndexFromPoint(PointToClient(new Point(e.X, e.Y)));

            // Only a press over a visible slot arms the drag; the box is centred on the press and
            // sized by the system drag threshold, so a 4x4 DragSize around (100, 50) gives a box
            // from (98, 48) to (102, 52).
            if (indexOfItemUnderMouseToDrag >= 0)
            {
                // Remember the point where the mouse down occurred. The DragSize indicates
                // the size that the mouse can move before a drag event should be started.                
                Size dragSize = SystemInformation.DragSize;

                // Create a rectangle using the DragSize, with the mouse position being
                // at the center of the rectangle.
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                                                               e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
            {
                // Reset the rectangle if the mouse is not over an item in the ListBox.
                dragBoxFromMouseDown = Rectangle.Empty;
            }
        }

        /// <summary>
        /// Stream control - drag enter event
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">System.Windows.Forms.DragEventArgs</param>
        private void Stream_DragEnter(object sender, DragEventArgs e)
        {
            // Only slot drags started here carry an int payload; site items dropped from elsewhere
            // leave the drop index unchanged.
            if (e.Data.GetDataPresent(typeof(int)))
            {
                indexOfItemUnderMouseToDrop = GetStreamIndexFromPoint(PointToClient(new Point(e.X, e.Y)));
            }
        }
        /// <summary>
        /// Obtain the stream index from a new point.
        /// </summary>
        /// <param name="point">System.Drawing.Point</param>
        /// <returns>An int</returns>
        private int GetStreamIndexFromPoint(Point point)
        {
            // Returns the first visible slot, in list order, whose bounds contain the point, or -1
            // when none does; bounds are in this control's client coordinates.
            for (int i = 0; i < 16; i++)
            {
                if (_streams[i].Visible)
                {
                    if (_streams[i].Bounds.Contains(point))
                        return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The stream mouuse move event.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Mouse event</param>
        private void Stream_MouseMove(object sender, MouseEventArgs e)
        {
            // Starts the drag only while the left button is held, a drag is armed and the pointer
            // has left the box; the payload is the source slot index, which Stream_DragEnter
            // checks for.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left &&
                dragBoxFromMouseDown != Rectangle.Empty &&
                !dragBoxFromMouseDown.Contains(((Control)sender).PointToScreen(e.Location)))
            {
                DoDragDrop(indexOfItemUnderMouseToDrag, DragDropEffects.Move | DragDropEffects.Link);
            }
        }

        private void Stream_MouseUp(object sender, MouseEventArgs e)
        {
            // Disarms the drag so that a later move without a new press does not start one.
            dragBoxFromMouseDown = Rectangle.Empty;
        }

        public void SetMissionControlScreen(MissionControlScreen missionControlScreen)
        {
            _missionControlScreen = missionControlScreen;
        }

        public void SetClient(Client client)
        {
            _client = client;
        }

        /// <summary>
        /// Records the layout, optionally moves streaming slots ahead of idle ones, then places the
        /// first N slots.
        /// </summary>
        public void DrawSplitView(SplitView splitView, bool orderByStreaming = true)
        {
            CurrentView = splitView;
            if (orderByStreaming)
            {
                // OrderBy is stable, so each group keeps its relative order: idle, live, idle,
                // live becomes live, live, idle, idle. A new list is assigned, so any index held
                // elsewhere now refers to the new order.
                _streams = _streams.OrderBy(s => !s.Streaming).ToList();
            }

            // SplitView.None and unknown values match no case, so the slots from the previous
            // layout stay in place.
            switch (splitView)
            {
                case SplitView.One:
                    DrawMatrix(1, 1);
                    break;
                case SplitView.TwoByTwo:
                    DrawMatrix(2, 2);
                    break;
                case SplitView.Six:
                    DrawSix();
                    break;
                case SplitView.Eight:
                    DrawEight();
                    break;
                case SplitView.ThreeByThree:
                    DrawMatrix(3, 3);
                    break;
                case SplitView.FourByFour:
                    DrawMatrix(4, 4);
                    break;
            }
        }

        /// <summary>
        /// Changes the split view.
        /// </summary>
        /// <param name="splitView"></param>
        private void ChangeSplitView(SplitView splitView)
        {
            DrawSplitView(splitView);

            // The layout is redrawn on the calling thread, while the screen's button update is
            // sent to the UI thread with Invoke, which waits until it has run.
            Invoke(new MethodInvoker(() =>
            {
                _missionControlScreen.AdjustSplitViewDialogButton();
            }));
        }

        private async Task TryToChangeSplitView(int leastSlotsCount)
        {
            // Walks the enum upward from One until a layout shows at least leastSlotsCount cells
            // or the largest value is reached; nothing changes when the current view is already
            // the largest.
            var splitViews = Enum.GetValues(typeof(SplitView)).Cast<SplitView>();
            var maxSplitView = splitViews.Max();
            if (CurrentView < maxSplitView)
            {
                var newSplitView = SplitView.One;
                while (newSplitView < maxSplitView && leastSlotsCount > GetStreamSlotsCount(newSplitView))
                    newSplitView++;

                ChangeSplitView(newSplitView);

                // Yields once after redrawing, so the caller resumes as a separate continuation.
                await Task.Yield();
            }
        }

        /// <summary>
        /// Connects a slot that SelectStream chose earlier, or else the first free slot found by
        /// SelectNextAvailableSlot; returns without connecting when no slot is found.
        /// </summary>
        public async Task Stream(StreamConnectionInfo streamConnectionInfo, CancellationToken ct)
        {
            // Add stream - only to slot that may receive - i.e. only to empty one.
            if (!_selectedSlotForStreaming)
            {
                var selectedSlot = await SelectNextAvailableSlot();
                if (!selectedSlot)
                    return;
            }

            // The search can return true without selecting anything when the free slot still lies
            // outside the layout, so a null selection ends the call here.
            if (_selectedStream == null)
                return;

            // Cleared before connecting so the next Stream call searches for a slot again instead
            // of reusing this one.
            _selectedSlotForStreaming = false;

            // Closes voice and sound only if this slot holds them, before the slot starts a new
            // stream.
            await StopVoiceAndSoundForSelectedStream();

            bool connectToStreamResult;
            try
            {
                connectToStreamResult = await _selectedStream.StartStream(streamConnectionInfo, _client);
            
            }
            catch (Exception exc)
            {
                // A connect that throws is logged and swallowed, and no dialog is shown, unlike a
                // false result.
                Logger.Error(exc, "_selectedStream.StartStream failed with exception.");

                return;
            }
           
            
            // Checked only after the connect finishes, so cancellation cannot interrupt
            // StartStream; it then reaches the caller as an OperationCanceledException and skips
            // the failure dialog.
            if (ct.IsCancellationRequested)
            {
                // another thread decided to cancel
                ct.ThrowIfCancellationRequested();
            }

            if (!connectToStreamResult)
            {

                // Fills the [StreamName] and [NewLine] placeholders of the localized message.
                var content = new Error(Strings.Controls_Custom_StreamingSplitView_CannotConnectToStreamMessage.Replace("[StreamName]", streamConnectionInfo.DeviceName).Replace("[NewLine]", Environment.NewLine), Strings.Controls_Custom_StreamingSplitView_CannotConnectToStreamTitle) { MessageBoxWidth = 520 };

                var dialog = new Dialog(ParentForm, content, null, 4);

                dialog.Show();
            }
        }
        public async Task StopStream()
        {
            // In the playback tab, the screen's recording playback is stopped before the slot
            // itself.
            if (Context.ActiveTab == Tab.Playback)
            {
                _missionControlScreen.StopPlayingRecording();
            }

            await StopVoiceAndSoundForSelectedStream();
            // Voice and sound held by the selected slot are closed first, so the shared fields are
            // cleared before the slot stops.
            if (_selectedStream != null)
                await _selectedStream.StopStream();
        }

        public async Task StopAllStreams(bool logout = false)
        {
            Logger.Info("Stopping All Streams...");

            // Voice and sound are closed first, whichever slot holds them; then each slot, shown
            // or not, is stopped in turn, with the logout flag passed on.
            await StopVoiceAndSound();
            foreach (StreamControl streamCtrl in _streams)
            {
                await streamCtrl.StopStream(logout);
            }
        }

        private async Task StopVoiceAndSoundForSelectedStream()
        {
            // Closes a channel only when the selected slot holds it, so a channel held by another
            // slot stays open; the field is cleared whatever the close result.
            if (SelectedStreamVoiceActivated)
            {
                Logger.Info("Stopping stream with its voice activated. Closing voice channel...");
                var result = await _voiceStream.CloseVoice();
                Logger.Debug($"Close voice result: {result}");
                _voiceStream = null;
            }

            if (SelectedStreamSoundPlaying)
            {
                Logger.Info("Stopping stream with its sound playing. Closing sound...");
                var result = await _soundStream.CloseSound();
                Logger.Debug($"Close sound result: {result}");
                _soundStream = null;
            }
        }

        private async Task StopVoiceAndSound()
        {
            // Closes voice and sound on whichever slot holds them; unlike CloseSound and
            // CloseVoice, the fields are cleared even when the close reports false.
            if (VoiceActivated)
            {
                var result = await _voiceStream.CloseVoice();
                Logger.Debug($"Close voice result: {result}");
                _voiceStream = null;
            }

            if (SoundPlaying)
            {
                var result = await _soundStream.CloseSound();
                Logger.Debug($"Close sound result: {result}");
                _soundStream = null;
            }
        }

        public async Task<bool> StreamPlayback(DeviceType deviceType, string uid, string token, int authType, int channelId, DateTime startTime, DateTime endTime)
        {
            // Moves the timeline indicator to the start time and centres it before playback, using
            // only the time of day.
            _missionControlScreen.TimeLine.SetIndicatorPosition(startTime.TimeOfDay);
            _missionControlScreen.TimeLine.ShiftToCenterTimeIndicator(startTime.TimeOfDay);

            // Uses SelectedStream, so with nothing selected the playback goes to slot 0.
            return await SelectedStream.StreamPlayback(deviceType, uid, token, authType, channelId, startTime, endTime, _client);
        }

        public async Task<bool> OpenSound()
        {
            Logger.Info("Opening sound...");
            bool result;

            // Voice held by another slot is closed before sound opens; if that close fails, the
            // method returns false and changes nothing more.
            if (_voiceStream != null && !ReferenceEquals(_voiceStream, _selectedStream))
            {
                Logger.Info("Trying to start sound while voice is opened on a different stream. Closing voice...");
                result = await _voiceStream.CloseVoice();
                Logger.Debug($"Close voice result: {result}");
                if (result)
                    _voiceStream = null;
                else
                    return false;
            }

            // Sound held by another slot is closed rather than left running next to the new one; a
            // failed close also returns false.
            if (_soundStream != null && !ReferenceEquals(_soundStream, _selectedStream))
            {
                Logger.Info("Sound is playing on a different channel. Closing sound...");
                result = await _soundStream.CloseSound();
                Logger.Debug($"Close sound result: {result}");
                if (result)
                    _soundStream = null;
                else
                    return false;
            }

            // Unlike OpenVoice, this test has no fallback to slot 0, so without a selection the
            // call fails.
            if (_selectedStream != null)
            {
                Logger.Info("Opening sound...");
                result = await _selectedStream.OpenSound();
                // The slot is recorded as holding sound only when opening succeeds.
                if (result)
                    _soundStream = SelectedStream;

                Logger.Debug($"Open sound result: {result}");
            }
            else
            {
                Logger.Error("Trying to open sound without selected stream!");
                return false;
            }

            return result;
        }

        public async Task<bool> CloseSound()
        {
            Logger.Info("Closing sound...");

            // Returns false both when no slot holds sound and when the close fails; after a
            // failure the field still points at that slot, so a retry reaches it.
            if (_soundStream != null)
            {
                var result = await _soundStream.CloseSound();
                Logger.Debug($"Close sound result: {result}");
                if (result)
                    _soundStream = null;
                else
                    return false;
            }
            else
            {
                Logger.Error("Trying to close sound without opened one!");
                return false;
            }

            return true;
        }

        public async Task<bool> OpenVoice()
        {
            Logger.Info("Opening voice...");
            bool result;

            // Same as OpenSound with the roles swapped: sound on another slot is closed first,
            // then voice on another slot, and either failure returns false.
            if (_soundStream != null && !ReferenceEquals(_soundStream, _selectedStream))
            {
                Logger.Info("Trying to open voice while sound is playing on a different stream. Closing sound...");
                result = await _soundStream.CloseSound();
                Logger.Debug($"Close sound result: {result}");
                if (result)
                    _soundStream = null;
                else
                    return false;
            }

            if (_voiceStream != null && !ReferenceEquals(_voiceStream, _selectedStream))
            {
                Logger.Info("Voice is activated on a different channel. Closing voice channel...");
                result = await _voiceStream.CloseVoice();
                Logger.Debug($"Close voice result: {result}");
                if (result)
                    _voiceStream = null;
                else
                    return false;
            }

            // SelectedStream falls back to slot 0, so this branch is always taken and voice opens
            // on slot 0 when nothing is selected.
            if (SelectedStream != null)
            {
                Logger.Info("Opening voice channel...");
                result = await SelectedStream.OpenVoice();
                if (result)
                    _voiceStream = SelectedStream;

                Logger.Debug($"Open voice result: {result}");
            }
            else
            {
                Logger.Error("Trying to open voice without selected stream!");
                return false;
            }

            return result;
        }

        public async Task<bool> CloseVoice()
        {
            Logger.Info("Closing voice...");

            // Same contract as CloseSound: false when nothing is open or when the close fails, and
            // the field is kept after a failure.
            if (_voiceStream != null)
            {
                var result = await _voiceStream.CloseVoice();
                Logger.Debug($"Close voice result: {result}");
                if (result)
                    _voiceStream = null;
                else
                    return false;
            }
            else
            {
                Logger.Error("Trying to close voice without opened one!");
                return false;
            }

            return true;
        }

        public async Task<string> CaptureImage()
        {
            // Returns null without capturing when no slot is selected or the selected slot is not
            // streaming.
            if (_selectedStream == null)
            {
                return null;
            }

            if (!_selectedStream.Streaming)
            {
                return null;
            }

            var now = DateTime.Now;
            // Date parts are not zero-padded, so 9:05:07 ends in _9_5_7.jpg and names do not sort
            // by time; two captures in the same second get the same name.
            var filename = "capture_" + now.Year + "_" + now.Month + "_" + now.Day + "_" + now.Hour + "_" + now.Minute + "_" + now.Second + ".jpg";

            // Files go to the user's download directory.
            filename = Path.Combine(Context.UserSettings.DownloadDirectory, filename);

            // The sound and flash run before the capture, so they appear even if the capture then
            // fails.
            CaptureIndication();

            return await CaptureImage(filename);
        }

        /// <summary>
        /// Repeats the selection and streaming checks because this overload is public too; returns
        /// the path only when the slot reports success.
        /// </summary>
        public async Task<string> CaptureImage(string filename)
        {
            if (_selectedStream == null)
            {
                return null;
            }

            if (!_selectedStream.Streaming)
            {
                return null;
            }

            var res = await _selectedStream.CaptureImage(filename);

            if (!res)
                return null;

            return filename;
        }

        private void CaptureIndication()
        {
            var player = new SoundPlayer();
            player.SoundLocation = @"Sound\snapshot.wav";
            // Play returns at once while the sound plays.
            player.Play();

            // A white panel covering the selected slot acts as a flash for one 65 ms tick; the
            // tick handler stops and disposes both the timer and the panel, so the flash runs
            // once.
            var flash = new Panel
            {
                Width = SelectedStream.Width,
                Height = SelectedStream.Height,
                BackColor = Color.White
            };
            SelectedStream.Controls.Add(flash);
            flash.BringToFront();
            var timer = new Timer
            {
                Interval = 65
            };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                flash.Visible = false;
                SelectedStream.Controls.Remove(flash);
                timer.Dispose();
                flash.Dispose();
                timer = null;
                flash = null;
            };
            timer.Start();
        }

        public async Task<string> RecordStream()
        {
            if (_selectedStream == null)
            {
                return null;
            }

            var now = DateTime.Now;

            // Same unpadded, one-second naming as captures, but no extension is added here; the
            // slot receives this base path.
            var filename = "recording_" + now.Year + "_" + now.Month + "_" + now.Day + "_" + now.Hour + "_" + now.Minute + "_" + now.Second;

            filename = Path.Combine(Context.UserSettings.DownloadDirectory, filename);

            var res = await _selectedStream.RecordStream(filename);

            if (!res)
                return null;

            return filename;
        }

        public async Task<bool> StopStreamRecording()
        {
            if (_selectedStream == null)
            {
                return false;
            }

            return await _selectedStream.StopStreamRecording();
        }

        public async Task<bool> ToggleRecording()
        {
            if (_selectedStream == null)
                return false;

            if (_selectedStream.Recording)
                return await _selectedStream.StopStreamRecording();

            // RecordStream returns null on failure, so comparing with default turns the returned
            // path into a success flag.
            return await RecordStream() != default;
        }

        public async Task<bool> SelectNextAvailableSlot()
        {
            var noFreeSlotString = Strings.Controls_Custom_StreamingSplitView_NoSlotsDialog_Message.Replace("[NewLine]",Environment.NewLine);
            bool freeSlotFound = false;
            int streamIndex = 0;

            while (streamIndex < _streams.Count)
            {
                // A slot is free only when it is not authorizing and its status is Disconnected;
                // the search follows list order, so after sorting the first idle slot after the
                // live ones is found.
                if (_streams[streamIndex].Authorizing || _streams[streamIndex].ConnectionStatus != ConnectionStatus.Disconnected)
                    streamIndex++;
                else
                {
                    freeSlotFound = true;
                    break;
                }
            }

            if (freeSlotFound)
            {
                // The free slot lies beyond the cells the layout shows, for example index 5 in a
                // 4-cell view, so the layout must grow to at least index + 1 = 6 cells.
                if (streamIndex >= GetStreamSlotsCount(CurrentView))
                {
                    // With auto-change on, the layout grows without asking; otherwise a dialog
                    // asks the user, and its action grows the layout.
                    if (Context.UserSettings.AutoChangeSplitView)
                        await TryToChangeSplitView(streamIndex + 1);
                    else
                    {
                        var content =
                            new ErrorWithAction(noFreeSlotString, Strings.Controls_Custom_StreamingSplitView_NoSlotsDialog_ActionButton, Strings.Controls_Custom_StreamingSplitView_NoSlotsDialog_Title)
                            {
                                Action = delegate () { return TryToChangeSplitView(streamIndex + 1); },
                                MessageBoxWidth = 520
                            };

                        var dialog = new Dialog(ParentForm, content);

                        var res = await dialog.ShowDialogAsync();
                        // Any answer other than Yes cancels without selecting a slot.
                        if (res is not DialogResult.Yes)
                            return false;
                    }

                    // Checked again because the layout may still be too small, for example when
                    // the view was already the largest; then nothing is selected, but true is
                    // still returned.
                    if (streamIndex < GetStreamSlotsCount(CurrentView))
                        SelectStream(streamIndex);
                }
                else
                    SelectStream(streamIndex);
                return true;
            }
            else
            {
                // Reached when all sixteen slots are authorizing or not disconnected.
                var content = new Error(noFreeSlotString, Strings.Controls_Custom_StreamingSplitView_NoSlotsDialog_Title){MessageBoxWidth = 520};
                var dialog = new Dialog(ParentForm, content);
                await dialog.ShowDialogAsync();
                return false;
            }
        }

        public void SelectStream(int index)
        {
            // Throws for an index outside 0 to 15.
            SelectStream(_streams[index]);
        }

        private void SelectStream(StreamControl stream)
        {
            if (stream == null)
                return;

            // Clears every slot's highlight so only the new slot is marked selected.
            foreach (var streamControl in _streams)
                streamControl.Selected = false;

            _selectedStream = stream;
            _selectedStream.Selected = true;

            // Marks this slot as the target of the next Stream call.
            _selectedSlotForStreaming = true;

            _selectedStreamChangedEvenHandler?.Invoke(this, null);
        }

        private void DrawMatrix(int x, int y)
        {
            // Cells use integer division, so leftover pixels stay empty at the right and bottom:
            // the designer size 851x566 in a 3x3 grid gives 283x188 cells covering 849x564.
            var streamCount = x * y;
            var left = 0;
            var top = 0;
            var width = Width / x;
            var height = Height / y;
            // Removes all slots from the children first, so slots beyond the layout are not shown.
            Controls.Clear();
            for (var i = 0; i < streamCount; ++i)
            {
                var stream = _streams[i];
                stream.Top = top;
                stream.Left = left;
                stream.Width = width;
                stream.Height = height;
                Controls.Add(stream);
                left += width;
                // A row is full once left reaches x cell widths, and the next row starts at the
                // left edge.
                if (left == width * x)
                {
                    left = 0;
                    top += height;
                }
            }
        }

        /// <summary>
        /// Uses a 3x3 cell grid: slot 0 spans the top-left 2x2 block, slots 1 and 2 stack in the
        /// right column, and slots 3 to 5 fill the bottom row; at 851x566, slot 0 is 566x376.
        /// </summary>
        private void DrawSix()
        {
            //6
            //4 + 1
            // + 1
            var left = 0;
            var top = 0;
            var width = Width / 3;
            var height = Height / 3;
            Controls.Clear();

            //0 to 6
            var i = 0;
            var streamControl = _streams[i++];
            streamControl.Top = top;
            streamControl.Left = left;
            streamControl.Width = width * 2;
            streamControl.Height = height * 2;
            Controls.Add(streamControl);
            left = width * 2;

            //1 to 6
            streamControl = _streams[i++];
            streamControl.Top = top;
            streamControl.Left = left;
            streamControl.Width = width;
            streamControl.Height = height;
            Controls.Add(streamControl);
            top += height;

            //2 to 6
            streamControl = _streams[i++];
            streamControl.Top = top;
            streamControl.Left = left;
            streamControl.Width = width;
            streamControl.Height = height;
            Controls.Add(streamControl);
            // Returns to the left edge of the third row for the last three slots.
            left = 0;
            top += height;

            //3,4,5 to 6
            for (; i < 6; i++)
            {
                streamControl = _streams[i];
                streamControl.Top = top;
                streamControl.Left = left;
                streamControl.Width = width;
                streamControl.Height = height;
                Controls.Add(streamControl);
                left += width;
                if (left == width * 3)
                {
                    left = 0;
                    top += height;
                }
            }
        }

        /// <summary>
        /// Uses a 4x4 cell grid: slot 0 spans the top-left 3x3 block, slots 1 to 3 run down the
        /// right column, and slots 4 to 7 fill the bottom row.
        /// </summary>
        private void DrawEight()
        {
            var left = 0;
            var top = 0;
            var width = Width / 4;
            var height = Height / 4;
            Controls.Clear();

            var i = 0;
            var streamControl = _streams[i++];
            streamControl.Top = top;
            streamControl.Left = left;
            streamControl.Width = width * 3;
            streamControl.Height = height * 3;
            Controls.Add(streamControl);

            left = width * 3;
            for (var index = 0; index < 3; index++)
            {
                streamControl = _streams[i++];
                streamControl.Top = top;
                streamControl.Left = left;
                streamControl.Width = width;
                streamControl.Height = height;
                Controls.Add(streamControl);
                top += height;
            }
            // After the column loop, top is three cell heights, the start of the bottom row.
            left = 0;
            for (; i < 8; i++)
            {
                streamControl = _streams[i];
                streamControl.Top = top;
                streamControl.Left = left;
                streamControl.Width = width;
                streamControl.Height = height;
                Controls.Add(streamControl);
                left += width;
                if (left == width * 4)
                {
                    left = 0;
                    top += height;
                }
            }
        }

        /// <summary>
        /// Runs the action named by the clicked item on the selected slot, then refreshes the menu
        /// items and raises ContextMenuItemClickPostBack; unlisted names only trigger the refresh.
        /// </summary>
        private async void ContextMenu_ItemClick(object sender, EventArgs e)
        {
            switch (((ContextMenuItemEventArgs)e).ItemName)
            {
                case "StopVideo":
                    {
                        await StopStream();
                        break;
                    }
                case "StopAllVideos":
                    {
                        await StopAllStreams();
                        break;
                    }
                case "StartAudio":
                    {
                        // The audio and voice items toggle, depending on whether the selected slot
                        // holds the channel.
                        if (SelectedStreamSoundPlaying)
                            await CloseSound();
                        else 
                            await OpenSound();
                        break;
                    }
                case "StartVoice":
                    {
                        if (SelectedStreamVoiceActivated)
                            await CloseVoice();
                        else 
                            await OpenVoice();
                        break;
                    }
                case "StartRecording":
                    {
                        await ToggleRecording();
                        break;
                    }
                case "TakeSnapshot":
                    {
                        CaptureImage();
                        break;
                    }
            }
            _contextMenu.SetMenuItems();
            _contextMenuItemClickPostBackEventHandler?.Invoke(this, null);
        }

        private void Stream_DragDrop(object sender, EventArgs e)
        {
            // A SiteItemEventArgs marks an item dropped from outside: the target slot is selected,
            // so a following Stream call targets it, and the callback handles the item; the drop
            // is ignored when no callback is set.
            var args = e as SiteItemEventArgs;
            if (args != null)
            {
                if (StreamDragDrop == null)
                    return;
                var stream = (StreamControl)sender;
                SelectStream(stream);
                StreamDragDrop(args);
            }
            else
            {
                // Any other drop is a slot drag: the source and target entries are swapped, so
                // dragging index 0 onto 3 puts the former slot 3 first, and the layout is redrawn
                // without sorting so the swap stays in place.
                if (indexOfItemUnderMouseToDrag >= 0 &&
                    indexOfItemUnderMouseToDrop >= 0 &&
                    indexOfItemUnderMouseToDrag != indexOfItemUnderMouseToDrop)
                {
                    var tempStream = _streams[indexOfItemUnderMouseToDrop];
                    _streams[indexOfItemUnderMouseToDrop] = _streams[indexOfItemUnderMouseToDrag];
                    _streams[indexOfItemUnderMouseToDrag] = tempStream;
#pragma warning disable 618
                    DrawSplitView(CurrentView, false);
#pragma warning restore 618
                }
            }
        }

        private bool MouseOverControl(Control control)
        {
            // Converts the global mouse position into the control's client coordinates and tests
            // it against the client area.
            return control.ClientRectangle.Contains(control.PointToClient(MousePosition));
        }

        public void RemoveContextMenu()
        {
            // Leaves the menu alone while the pointer is over it, so clicking the menu does not
            // close it; otherwise the menu is removed from whichever parent holds it.
            if (_contextMenu != null && !MouseOverControl(_contextMenu))
            {
                if (Controls.Contains(_contextMenu))
                {
                    Controls.Remove(_contextMenu);
                }
                if (_fullScreenForm != null && _fullScreenForm.Controls.Contains(_contextMenu))
                {
                    _fullScreenForm.Controls.Remove(_contextMenu);
                }
            }
        }

        private void Stream_MouseDown(object sender, MouseEventArgs e)
        {
            var stream = (StreamControl)sender;

            // Any press on a slot closes an open menu and selects that slot before the button is
            // checked.
            RemoveContextMenu();

            SelectStream(stream);
            if (e.Button == MouseButtons.Right)
            {
                if (_contextMenu == null)
                {
                    _contextMenu = new StreamControlContextMenu();
                    _contextMenu.ItemClick += ContextMenu_ItemClick;
                }
                _contextMenu.StreamControl = stream;
                // In full screen, the menu goes onto the full-screen form; otherwise it goes onto
                // this control, in both cases clamped to stay inside the parent.
                if (_fullScreenForm != null)
                {
                    _contextMenu.Location = GetInboundLocation(e.Location, _fullScreenForm);
                    _fullScreenForm.Controls.Add(_contextMenu);
                }
                else
                {
                    _contextMenu.Location = GetInboundLocation(PointToClient(e.Location), this);
                    Controls.Add(_contextMenu);
                }
                _contextMenu.BringToFront();
            }
            else if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                // A double-click on a streaming slot moves it into a borderless form the size of
                // its screen; ShowDialog blocks here until that form closes.
                if (_fullScreenForm == null)
                {
                    if (!stream.Streaming)
                        return;
                    _fullScreenForm = new Form
                    {
                        BackColor = BackColor,
                        FormBorderStyle = FormBorderStyle.None,
                        Size = Screen.GetBounds(stream).Size,
                        StartPosition = FormStartPosition.CenterScreen,
                        ShowIcon = false,
                        KeyPreview = true
                    };
                    _fullScreenForm.KeyDown += FullScreenForm_KeyDown;
                    // Saves the grid position so a second double-click or Escape can put the slot
                    // back.
                    _fullScreenStreamLocation = stream.Location;
                    _fullScreenStreamSize = stream.Size;
                    stream.Top = 0;
                    stream.Left = 0;
                    stream.Width = _fullScreenForm.Width;
                    stream.Height = _fullScreenForm.Height;
                    stream.Selected = false;
                    _fullScreenForm.Controls.Add(stream);
                    stream.Focus();
                    _fullScreenForm.ShowDialog();
                }
                else
                {
                    // A second double-click, which arrives while the form is open, returns the
                    // slot to this control at its saved place before the form is removed.
                    stream.Location = _fullScreenStreamLocation;
                    stream.Size = _fullScreenStreamSize;
                    Controls.Add(stream);
                    RemoveFullScreenForm();
                }
                return;
            }
            // Raising this control's MouseDown with the slot's arguments arms the drag in
            // StreamingSplitView_MouseDown; the double-click path returns before this line, so it
            // never arms a drag.
            base.OnMouseDown(e);
        }

        private void FullScreenForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Finds the slot by its control name, searching child controls recursively; if
                // none is found, only the form is removed.
                var stream = (StreamControl)_fullScreenForm.Controls.Find("StreamControl", true).FirstOrDefault();
                if (stream != null)
                {
                    stream.Location = _fullScreenStreamLocation;
                    stream.Size = _fullScreenStreamSize;
                    Controls.Add(stream);
                }
                RemoveFullScreenForm();
            }
        }

        private void RemoveFullScreenForm()
        {
            if (_fullScreenForm != null)
            {
                // Children are removed first because disposing a form disposes its child controls,
                // which would destroy the slot.
                _fullScreenForm.Controls.Clear();
                _fullScreenForm.Close();
                _fullScreenForm.Dispose();
                _fullScreenForm = null;
            }
        }

        public void SingleStreamViewPrev()
        {
            // Needs at least two streaming slots, and the index wraps, so with 3 playing, Prev
            // from 0 goes to 2. The list is indexed directly, so it matches streaming slots while
            // they sit at the front, as the sorting in DrawSplitView leaves them.
            if (StreamsPlaying > 1)
            {
                _currentSingleStreamIndex--;
                if (_currentSingleStreamIndex < 0)
                {
                    _currentSingleStreamIndex = StreamsPlaying - 1;
                }

                // Replaces the layout with one slot filling the control; CurrentView is left
                // unchanged.
                Controls.Clear();
                _streams[_currentSingleStreamIndex].Top = 0;
                _streams[_currentSingleStreamIndex].Left = 0;
                _streams[_currentSingleStreamIndex].Width = Width;
                _streams[_currentSingleStreamIndex].Height = Height;
                _streams[_currentSingleStreamIndex].Selected = false;
                Controls.Add(_streams[_currentSingleStreamIndex]);
            }
        }

        public void SingleStreamViewNext()
        {
            if (StreamsPlaying > 1)
            {
                _currentSingleStreamIndex++;
                // Wraps to 0 past the last playing slot, so with 3 playing, Next from 2 goes to 0.
                if (_currentSingleStreamIndex >= StreamsPlaying)
                {
                    _currentSingleStreamIndex = 0;
                }

                Controls.Clear();
                _streams[_currentSingleStreamIndex].Top = 0;
                _streams[_currentSingleStreamIndex].Left = 0;
                _streams[_currentSingleStreamIndex].Width = Width;
                _streams[_currentSingleStreamIndex].Height = Height;
                _streams[_currentSingleStreamIndex].Selected = false;
                Controls.Add(_streams[_currentSingleStreamIndex]);
            }
        }

        private Point GetInboundLocation(Point location, Control control)
        {
            // Clamps the menu so it fits: with a control width of 851 and a 200-wide menu, a click
            // at x 700 gives 651, and a menu larger than the control gets a negative coordinate.
            var x = location.X + _contextMenu.Width < control.Width ? location.X : control.Width - _contextMenu.Width;
            var y = location.Y + _contextMenu.Height < control.Height ? location.Y : control.Height - _contextMenu.Height;

            return new Point(x, y);
        }

        public void UpdateContextMenu()
        {
            // Does nothing before the first right-click has created the menu.
            _contextMenu?.SetMenuItems();
        }

        public void UpdateStreamsTitles()
        {
            // Only streaming slots are updated, so idle slots keep whatever title they had.
            foreach (StreamControl streamCtrl in _streams.Where(s => s.Streaming))
            {
                if (Context.UserSettings.ShowSiteNameInCameraWindow)
                {
                    // Looks up the site by the slot's connection SiteId; a slot with no connection
                    // info or an unknown site gets a null name.
                    var siteName = Context.Sites.FirstOrDefault(s => s.Id == streamCtrl.ConnectionInfo?.SiteId)?.Name;
                    streamCtrl.ShowTitle(siteName);
                }
                else
                {
                    streamCtrl.RemoveTitle();
                }
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Slots that the current layout doesn't show are no children, so they are disposed here.
            if (disposing)
            {
                _streams.ForEach(s => s.Dispose());
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // StreamingSplitView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(27)))), ((int)(((byte)(31)))));
            this.Name = "StreamingSplitView";
            this.Size = new System.Drawing.Size(851, 566);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
