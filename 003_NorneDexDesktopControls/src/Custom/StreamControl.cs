/*
 * Wraps one video feed control in a framed container that tracks connection status, passes user
 * input and drag-drop to the host, and relays sound, voice, recording and capture calls to the
 * inner feed. Live and playback starts both go through the private StartStream, which sets
 * ConnectionStatus to Connecting, awaits the feed and, on success, may show the site name and
 * schedules a one-time blurred preview capture. StopStream picks its teardown from the current
 * state: streaming or connecting first, then authorizing, otherwise it only clears overlays.
 * Selection shows or hides four docked edge panels drawn over the feed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using NLog;
using Ralnotix.P2P.Standard;
using Ralnotix.P2P.Standard.Entities;
using NorneDex.Desktop.Entities;
using NorneDex.Desktop.Entities.Enums;
using NorneDex.Desktop.Helpers;
using NorneDex.Desktop.Properties;
using Timer = System.Timers.Timer;

namespace NorneDex.Desktop.Controls.Custom
{
    /// <summary>
    /// The host assigns handler properties to react to clicks, mouse and drag events, and drives
    /// the feed through the async start, stop and media methods.
    /// </summary>
    public class StreamControl : UserControl
    {
        #region private members

        /// <summary>
        /// Backing value for Selected; it is written only by SetSelection, so the flag and the
        /// border visibility stay in step.
        /// </summary>
        private bool _selected;
        /// <summary>
        /// Fills the whole control in BorderColor, and the feed sits 1 pixel inside it, which
        /// leaves a thin frame visible on every side.
        /// </summary>
        private readonly Panel _background;
        private readonly Panel _borderLeft, _borderRight, _borderTop, _borderBottom;
        /// <summary>
        /// The inner feed control; every media, overlay and status call on this class is forwarded
        /// to it.
        /// </summary>
        private readonly Stream _stream;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        #endregion

        #region public invokes

        /// <summary>
        /// These are delegate properties, not events, so assigning one replaces any earlier
        /// handler. Each is invoked with this control as sender rather than the inner feed.
        /// </summary>
        public EventHandler StreamClick { get; set; }
        public EventHandler StreamDragDrop { get; set; }
        public MouseEventHandler StreamMouseDown { get; set; }
        public MouseEventHandler StreamMouseMove { get; set; }
        public MouseEventHandler StreamMouseUp { get; set; }
        public DragEventHandler StreamDragEnter { get; set; }

        #endregion

        #region public members

        #region public properties

        /// <summary>
        /// Set by the host; StopStream reads it only when the feed is neither streaming nor
        /// connecting, to decide whether to call StopAuthorizing.
        /// </summary>
        public bool Authorizing { get; set; }

        /// <summary>
        /// Needs both this control's own status and the inner feed to agree, so it stays false
        /// during Connecting even if the feed already reports streaming.
        /// </summary>
        public bool Streaming =>
            ConnectionStatus == ConnectionStatus.Connected && _stream != null && _stream.Streaming;

        public bool Connecting =>
            ConnectionStatus == ConnectionStatus.Connecting && _stream != null;

        /// <summary>
        /// These three ignore ConnectionStatus and consult only the inner feed.
        /// </summary>
        public bool Recording => _stream != null && _stream.Streaming && _stream.Recording;
        public bool SoundPlaying => _stream != null && _stream.Streaming && _stream.SoundPlaying;
        public bool VoiceActivated => _stream != null && _stream.Streaming && _stream.VoiceActivated;

        public PtzControlWrapper Ptz => _stream?.Ptz;
        /// <summary>
        /// StopStream sets this to null, which is why reads elsewhere use the null-conditional
        /// operator.
        /// </summary>
        public StreamConnectionInfo ConnectionInfo { get; set; } = new StreamConnectionInfo();
        /// <summary>
        /// Changed only by StartStream and StopStream.
        /// </summary>
        public ConnectionStatus ConnectionStatus { get; private set; }

        /// <summary>
        /// The setter runs SetSelection on every assignment, even when the value is unchanged.
        /// </summary>
        public bool Selected
        {
            get => _selected;
            set => SetSelection(value);
        }

        /// <summary>
        /// Read once, in the constructor, so a later change does not recolor the frame.
        /// </summary>
        public Color BorderColor = Color.DarkGray;
        /// <summary>
        /// Also read only in the constructor, when the four edge panels are created.
        /// </summary>
        public Color SelectedBorderColor = Color.FromArgb(100, 255, 100);

        #endregion

        #region public Methods

        public StreamControl(Color backColor)
        {
            // Double buffering with full repaint on resize reduces flicker while the tile is
            // resized.
            SetStyle(ControlStyles.ResizeRedraw |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);
            // This wires the Resize handler before _background and _stream exist, which is why
            // that handler checks both for null.
            InitializeComponent();

            BackColor = backColor;

            // Sized from the control's size at construction; later changes are applied by
            // StreamControl_Resize.
            _background = new Panel
            {
                BackColor = BorderColor,
                Top = 0,
                Left = 0,
                Width = Width,
                Height = Height
            };
            // For a 200 x 100 control the feed is 198 x 98 at (1, 1), leaving the 1-pixel frame.
            _stream = new Stream
            {
                Top = 1,
                Left = 1,
                Width = Width - 2,
                Height = Height - 2,
                BackColor = BackColor
            };

            // Each edge panel is 2 pixels thick and hidden until the control is selected.
            _borderLeft = new Panel
            {
                Width = 2,
                BackColor = SelectedBorderColor,
                Dock = DockStyle.Left,
                Visible = false
            };
            _borderRight = new Panel
            {
                Width = 2,
                BackColor = SelectedBorderColor,
                Dock = DockStyle.Right,
                Visible = false
            };
            _borderTop = new Panel
            {
                Height = 2,
                BackColor = SelectedBorderColor,
                Dock = DockStyle.Top,
                Visible = false
            };
            _borderBottom = new Panel
            {
                Height = 2,
                BackColor = SelectedBorderColor,
                Dock = DockStyle.Bottom,
                Visible = false
            };

            _stream.Click += Picture_Click;
            _stream.MouseDown += Stream_MouseDown;
            // The inner control's standard MouseDown and its own StreamMouseDown both go to the
            // same handler.
            _stream.StreamMouseDown += Stream_MouseDown;
            _stream.MouseMove += Stream_MouseMove;
            _stream.MouseUp += Stream_MouseUp;

            _background.Controls.Add(_stream);
            _background.Controls.Add(_borderLeft);
            _background.Controls.Add(_borderRight);
            _background.Controls.Add(_borderTop);
            _background.Controls.Add(_borderBottom);

            Controls.Add(_background);

            // Raising the edge panels above the feed in z-order makes them paint over its outer
            // pixels rather than being hidden behind it.
            _borderLeft.BringToFront();
            _borderRight.BringToFront();
            _borderTop.BringToFront();
            _borderBottom.BringToFront();

            AllowDrop = true;
        }

        /// <summary>
        /// A null startTime means live view; otherwise playback, which also reads endTime.Value, so
        /// a null endTime throws, is caught below and ends as Disconnected. Failures return false
        /// instead of throwing.
        /// </summary>
        private async Task<bool> StartStream(Client client, DateTime? startTime = null, DateTime? endTime = null)
        {
            try
            {
                ConnectionStatus = ConnectionStatus.Connecting;
                _stream.ShowLoader(Strings.Controls_Custom_StreamControl_Connecting);

                // Item1 carries success and Item2 the message to display; both branches overwrite
                // this initial value.
                var result = new Tuple<bool, string>(false, "");
                if (startTime == null)
                {
                    result = await _stream.StartStream(ConnectionInfo, client);
                }
                else
                {
                    result = await _stream.StreamPlayback(ConnectionInfo, startTime.Value, endTime.Value, client);
                }

                // The loader is removed before the result is checked, so success and failure both
                // clear it.
                _stream.RemoveLoader();

                if (!result.Item1)
                {
                    ConnectionStatus = ConnectionStatus.Disconnected;
                    // Clearing the image keeps a stale preview from showing behind the error
                    // message.
                    _stream.ImageLocation = null;
                    _stream.ShowMessage(result.Item2);
                    return false;
                }

                // When no site matches ConnectionInfo.SiteId, the name is null and null is passed
                // to ShowTitle.
                if (Context.UserSettings.ShowSiteNameInCameraWindow)
                {
                    var siteName = Context.Sites
                        .FirstOrDefault(s => s.Id == ConnectionInfo?.SiteId)
                        ?.Name;
                    _stream.ShowTitle(siteName);
                }

                // This one-shot timer (AutoReset false) fires once, after 1000 ms, on a
                // thread-pool thread, and disposes itself. The delay gives the feed time to
                // produce frames before the cached preview is captured. The preview is then
                // cleared on the UI thread, whose context is taken here.
                var uiContext = System.Threading.SynchronizationContext.Current;
                var timer = new Timer {Interval = 1000, AutoReset = false};

                // ConnectionInfo is read when the timer fires, not when it is scheduled, so a
                // StopStream in between leaves the uid null.
                timer.Elapsed += async (sender, e) =>
                {
                    await CaptureStreamBluryCache(_stream, ConnectionInfo?.Uid);
                    ((Timer) sender).Dispose();
                    uiContext.Post(state => _stream.ImageLocation = null, null);
                };
                timer.Start();

                // Set after the timer starts; because the timer waits 1000 ms, the status is
                // already Connected when it fires.
                ConnectionStatus = ConnectionStatus.Connected;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed playback call, resets status, clears overlays
                // and shows a fixed message.
                ConnectionStatus = ConnectionStatus.Disconnected;
                _stream.RemoveLoader();
                _stream.ImageLocation = null;
                _stream.ShowMessage("Failed to start stream");
                Logger.Error(ex,
                    $"Failed to start {(startTime == null ? "stream" : "playback")} from device with uid {ConnectionInfo?.Uid}");
                return false;
            }
        }

        /// <summary>
        /// ConnectionInfo is stored first because the private overload and the preview timer both
        /// read it from the property.
        /// </summary>
        public async Task<bool> StartStream(StreamConnectionInfo streamConnectionInfo, Client client = null)
        {
            ConnectionInfo = streamConnectionInfo;
            return await StartStream(client);
        }

        public async Task StopStream(bool logout = false)
        {
            if (Streaming || Connecting)
            {
                // Cleared before awaiting the stop, so handlers that read ConnectionInfo during
                // teardown see null.
                ConnectionInfo = null;
                await _stream.StopStream(logout);
                ConnectionStatus = ConnectionStatus.Disconnected;
            }

            else if (Authorizing)
            {
                ConnectionInfo = null;
                _stream.StopAuthorizing();
                ConnectionStatus = ConnectionStatus.Disconnected;
            }
            else
            {
                // Nothing is active, so only overlays left from an earlier attempt, such as an
                // error message or title, are removed.
                _stream.RemoveStreamRecordingInfo();
                _stream.RemoveTitle();
                _stream.RemoveLoader();
                _stream.RemoveMessage();
            }
        }

        public async Task<bool> StreamPlayback(DeviceType deviceType, string uid, string token, int authType,
            int channelId, DateTime startTime, DateTime endTime, Client client = null)
        {
            // Playback always requests the main stream, and SiteId is left unset.
            ConnectionInfo = new StreamConnectionInfo
            {
                DeviceType = deviceType,
                Uid = uid,
                Token = token,
                ChannelId = channelId,
                RealPlayType = RealPlayType.MainStream,
                AuthType = authType
            };
            return await StartStream(client, startTime, endTime);
        }

        /// <summary>
        /// These media methods return the inner feed's result unchanged.
        /// </summary>
        public async Task<bool> OpenSound()
        {
            return await _stream.OpenSound();
        }

        public async Task<bool> CloseSound()
        {
            return await _stream.CloseSound();
        }

        public async Task<bool> OpenVoice()
        {
            return await _stream.OpenVoice();
        }

        public async Task<bool> CloseVoice()
        {
            return await _stream.CloseVoice();
        }

        /// <summary>
        /// Also used by CaptureStreamBluryCache to produce its temporary image.
        /// </summary>
        public async Task<bool> CaptureImage(string filename)
        {
            return await _stream.CaptureImage(filename);
        }

        public async Task<bool> RecordStream(string filename)
        {
            return await _stream.RecordStream(filename);
        }

        public async Task<bool> StopStreamRecording()
        {
            return await _stream.StopStreamRecording();
        }
        
        /// <summary>
        /// Null fonts and bottom text are forwarded as they are.
        /// </summary>
        public void ShowLoader(string insideText, string bottomText = null, Font font = null, Font secondaryFont = null)
        {
            _stream.ShowLoader(insideText, bottomText, font, secondaryFont);
        }
        
        public void RemoveLoader()
        {
            _stream.RemoveLoader();
        }

        #endregion
        #region private methods

        /// <summary>
        /// This writes a blurred snapshot to
        /// &lt;AppData&gt;\RALNOTIX\NorneDexDesktop\cache\&lt;uid&gt;.jpg. It first captures
        /// &lt;uid&gt;_tmp.jpg and deletes that afterwards. Errors are logged and never thrown,
        /// because the timer handler has no caller to receive them.
        /// </summary>
        private async Task CaptureStreamBluryCache(Stream streamControl, string uid)
        {
            try
            {
                // Caching is skipped when the user setting is off or the feed has already stopped
                // by the time the timer fires.
                if (!Context.UserSettings.EnableStreamCaching)
                {
                    return;
                }

                if (!streamControl.Streaming)
                {
                    return;
                }

                string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                              @"\RALNOTIX\NorneDexDesktop\cache";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                // The uid becomes the file name stem, and the suffixes are appended to it below.
                string filename = Path.Combine(path, uid);
                if (!await streamControl.CaptureImage(filename + "_tmp.jpg"))
                {
                    Logger.Warn($"Image not captured from device with uid {uid}");
                    return;
                }

                // Image.FromStream needs its stream open for the image's lifetime, so the image is
                // copied into a new Bitmap before the file stream and decoded image are released.
                using (FileStream stream = File.Open(filename + "_tmp.jpg", FileMode.Open))
                {
                    using (Image imageB = Image.FromStream(stream))
                    {
                        using (Bitmap bitmap = new Bitmap(imageB))
                        {
                            GaussianBlur blur = new GaussianBlur(bitmap);
                            // The blurred bitmap is disposed once saved, and saving replaces any
                            // earlier cache for the same uid.
                            using (Bitmap image = blur.Process(5))
                            {
                                image.Save(filename + ".jpg");
                            }
                        }
                    }
                }

                // Runs after the using blocks have closed the temporary file, so the delete is not
                // blocked by an open handle.
                File.Delete(filename + "_tmp.jpg");
            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"There was a problem caching stream preview");
            }
        }

        private void SetSelection(bool selected)
        {
            _selected = selected;

            if (selected)
            {
                ShowSelectedBorder();
            }
            else
            {
                HideSelectedBorder();
            }
        }

        private void Picture_Click(object sender, EventArgs e)
        {
            StreamClick?.Invoke(this, e);
        }

        /// <summary>
        /// Keeps the 1-pixel frame at any size: a 300 x 200 control gives a 298 x 198 feed.
        /// </summary>
        private void StreamControl_Resize(object sender, EventArgs e)
        {
            if (_background != null && _stream != null)
            {
                _background.Size = Size;
                _stream.Width = Width - 2;
                _stream.Height = Height - 2;
            }
        }

        private void Stream_MouseUp(object sender, MouseEventArgs e)
        {
            StreamMouseUp?.Invoke(this, e);
        }

        private void Stream_MouseMove(object sender, MouseEventArgs e)
        {
            StreamMouseMove?.Invoke(this, e);
        }

        /// <summary>
        /// Only mouse-down is converted, through this control's PointToScreen; move and up events
        /// keep the inner control's coordinates.
        /// </summary>
        private void Stream_MouseDown(object sender, MouseEventArgs e)
        {
            var childPoint = PointToScreen(e.Location);
            var newEvent = new MouseEventArgs(e.Button, e.Clicks, childPoint.X, childPoint.Y, e.Delta);
            StreamMouseDown?.Invoke(this, newEvent);
        }

        /// <summary>
        /// A site item is accepted without notifying the host; an int payload is accepted and also
        /// passed to StreamDragEnter; anything else is refused.
        /// </summary>
        private void StreamControl_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(SiteItemEventArgs)))
            {
                e.Effect = DragDropEffects.Move;
            }
            else if (e.Data.GetDataPresent(typeof(int)))
            {
                e.Effect = DragDropEffects.Move;
                StreamDragEnter?.Invoke(this, e);
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// With no handler assigned, drops are ignored even though DragEnter accepted them.
        /// </summary>
        private void StreamControl_DragDrop(object sender, DragEventArgs e)
        {
            if (StreamDragDrop == null)
            {
                return;
            }

            if (e.Data.GetDataPresent(typeof(SiteItemEventArgs)))
            {
                // The site item is unwrapped and passed as the event data, while an int payload
                // passes the raw DragEventArgs so the host extracts it.
                var siteItemEventArgs = (SiteItemEventArgs) e.Data.GetData(typeof(SiteItemEventArgs));
                StreamDragDrop(this, siteItemEventArgs);
            }
            else if (e.Data.GetDataPresent(typeof(int)))
            {
                StreamDragDrop(this, e);
            }
        }

        private void ShowSelectedBorder()
        {
            _borderLeft.Show();
            _borderRight.Show();
            _borderTop.Show();
            _borderBottom.Show();
        }

        private void HideSelectedBorder()
        {
            _borderLeft.Hide();
            _borderRight.Hide();
            _borderTop.Hide();
            _borderBottom.Hide();
        }

        public void ShowTitle(string title)
        {
            _stream.ShowTitle(title);
        }

        public void RemoveTitle()
        {
            _stream.RemoveTitle();
        }

        #endregion

        #region Dispose & InitializeComponent

        /// <summary>
        /// Only components is disposed here; the inner feed and panels are child controls and are
        /// disposed through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Nothing in this class assigns it, so it stays null and the branch in Dispose does not
        /// run.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Hooks the drag and resize handlers that the constructor relies on.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AllowDrop = true;
            AutoScaleMode = AutoScaleMode.None;
            Name = "StreamControl";
            DragDrop += StreamControl_DragDrop;
            DragEnter += StreamControl_DragEnter;
            Resize += StreamControl_Resize;
            ResumeLayout(false);
        }

        #endregion
    }
    #endregion
}
