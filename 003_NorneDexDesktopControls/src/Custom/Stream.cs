/*
 * Shows one device video stream, live or recorded playback, inside a picture box and layers
 * loader, message, title and recording overlays on top of it. StartStream and StreamPlayback both
 * run one private routine. It picks a shared or self-made client, connects the device by uid,
 * starts the stream into this control's window handle, and remembers the uid and channel. The
 * sound, talk, capture and recording calls then look the device up through the client by that uid
 * and act on the remembered channel, refusing while Streaming is false. StopStream tears down the
 * overlays, the stream and any playback, then clears the uid, and overlays forward mouse presses
 * through StreamMouseDown.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using NLog;
using Ralnotix.P2P.Standard;
using Ralnotix.P2P.Standard.Entities;
using NorneDex.Desktop.Controls.Common;
using NorneDex.Desktop.Entities;
using NorneDex.Desktop.Properties;

namespace NorneDex.Desktop.Controls.Custom
{
    public class Stream : PictureBox
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private bool _localClient;
        /// <summary>
        /// Device uid of the current stream; every _client.GetDevice lookup uses it, and StopStream
        /// sets it back to null.
        /// </summary>
        private string _uid;
        private int _channelId;
        private Client _client;
        private CircularProgressBar _circularProgress;
        /// <summary>
        /// Pixel limits for the square loader; ShowLoader clamps its side into the range 110 to
        /// 204.
        /// </summary>
        private const int _maxLoaderWidth = 204;
        private const int _minLoaderWidth = 110;
        private Label _messageLabel;
        private Label _titleLabel;
        /// <summary>
        /// Times one start attempt; only a successful start stops it and reports the elapsed
        /// milliseconds.
        /// </summary>
        private readonly Stopwatch _stopwatch = new Stopwatch();
        private PtzControlWrapper _ptzControlWrapper;
        private ElapsedTimeLabel _streamRecordingLabel;

        /// <summary>
        /// Cached snapshots are kept here under the per-user application-data folder as
        /// &lt;uid&gt;.jpg; StartStream shows one before the stream starts when caching is enabled.
        /// </summary>
        private readonly string _cacheFileFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\RALNOTIX\NorneDexDesktop\cache";

        /// <summary>
        /// True only with a client, a device known to it under _uid, and that device Connected;
        /// every device operation below checks it first.
        /// </summary>
        public bool Streaming => _client != null && _client.GetDevice(_uid) != null && _client.GetDevice(_uid).Status == DeviceConnectionStatus.Connected;

        /// <summary>
        /// Mirrors the device's flag, so it is false whenever Streaming is false.
        /// </summary>
        public bool Recording => Streaming && _client.GetDevice(_uid).Recording;
        /// <summary>
        /// SoundPlaying and VoiceActivated track only what this control started; StopStream resets
        /// both without calling the device's audio or talk stop.
        /// </summary>
        public bool SoundPlaying { get; private set; }
        public bool VoiceActivated { get; private set; }
        public PtzControlWrapper Ptz
        {
            get
            {
                if (!Streaming)
                {
                    // The cached wrapper is dropped as well, so none outlives the stream.
                    _ptzControlWrapper = null;
                    return null;
                }
                // Rebuilt on every read while the device exposes PTZ; a device without PTZ gives
                // no wrapper.
                if (_client.GetDevice(_uid).Ptz != null)
                {
                    _ptzControlWrapper = new PtzControlWrapper(_client.GetDevice(_uid).Ptz, _channelId);
                }
                else
                    _ptzControlWrapper = null;
                return _ptzControlWrapper;
            }
        }

        /// <summary>
        /// Raised when the loader or a message or title label is pressed, with this control as
        /// sender, so clicks on an overlay reach the stream's listeners.
        /// </summary>
        public event MouseEventHandler StreamMouseDown;

        public Stream() : base()
        {
            // User painting with optimized double buffering reduces flicker while overlays redraw;
            // ResizeRedraw repaints on every size change.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Resizing rebuilds whichever overlays are showing so they follow the new size.
            Resize += Stream_Resize;
        }

        /// <summary>
        /// Returns (success, message): the message is empty on success, a localized text on a
        /// reported failure, and a fixed text when an exception was caught. Playback is chosen when
        /// startTime has a value; the two public callers pass both times or neither, so endTime is
        /// set whenever startTime is.
        /// </summary>
        private async Task<Tuple<bool, string>> StartStream(StreamConnectionInfo streamConnectionInfo, Client client, DateTime? startTime = null, DateTime? endTime = null)
        {
            // Reusing the control for another device first tears down the old stream, including a
            // self-made client.
            if (Streaming)
            {
                Logger.Info($"This control is alrealy used for streaming by device with id {_uid}. Stopping stream...");
                await StopStream();
            }

            // For uid ABC the path is <cache folder>\ABC.jpg; it is shown only if caching is
            // enabled and the file exists.
            var imagePath = Path.Combine(_cacheFileFolder, streamConnectionInfo.Uid + ".jpg");
            if (Context.UserSettings.EnableStreamCaching && File.Exists(imagePath))
            {
                ImageLocation = imagePath;
            }

            Logger.Info($"Start streaming device with uid {streamConnectionInfo.Uid}");

            _uid = streamConnectionInfo.Uid;
            // Without a shared client a private one is created and connected here, and StopStream
            // disposes it; a supplied client is never disposed by this control.
            if (client == null)
            {
                _localClient = true;
                Logger.Warn("No client was supplied. Creating local client. Note: it's prefered to use a shared client for improved performence");
                _client = new Client(null);
                await _client.ConnectAsync();
            }
            else
            {
                _localClient = false;
                _client = client;
            }

            // Reset before Start so the measurement covers only this attempt, from device connect
            // to stream start.
            _stopwatch.Reset();
            _stopwatch.Start();
            try
            {
                Device device = await _client.ConnectToDeviceAsync(streamConnectionInfo.Uid, streamConnectionInfo.Token, streamConnectionInfo.AuthType);

                // The early failure returns here and below do not call StopStream, so _uid and
                // _client stay set.
                if (device == null)
                {
                    Logger.Error($"Failed to connect to device with uid {streamConnectionInfo.Uid}.");
                    return new Tuple<bool, string>(false, Strings.Controls_Custom_Stream_FailedToConnect);
                }

                // A device that comes back not yet connected gets one more connect attempt with
                // the same token; its result is not checked, and the stream start below decides.
                if (device.Status != DeviceConnectionStatus.Connected)
                {
                    await device.ConnectAsync(streamConnectionInfo.Token, 19);
                }

                // The channel is remembered for live streams and playback alike; stop, sound,
                // talk, capture and recording use it.
                _channelId = streamConnectionInfo.ChannelId;

                if (startTime.HasValue)
                {
                    // The control's window handle is handed to the device; playback fails when the
                    // call returns null, live streaming when it returns false.
                    if (await device.StartPlaybackStreamAsync(Handle, (uint)streamConnectionInfo.ChannelId, startTime.Value, endTime.Value) == null)
                    {
                        Logger.Error($"Failed to start playback for device with uid {streamConnectionInfo.Uid}.");
                        return new Tuple<bool, string>(false, Strings.Controls_Custom_Stream_FailedToStartPlayback);
                    }
                }
                else
                {
                    if (!await device.StartStreamAsync(Handle, streamConnectionInfo.ChannelId, streamConnectionInfo.RealPlayType))
                    {
                        Logger.Error($"Failed to start stream for device with uid {streamConnectionInfo.Uid}.");
                        return new Tuple<bool, string>(false, Strings.Controls_Custom_Stream_FailedToStartStream);
                    }
                }

                _stopwatch.Stop();
                Logger.Info($"Stream started for camera with uid {streamConnectionInfo.Uid}.");
                Logger.Debug($"Starting stream for camera with uid {streamConnectionInfo.Uid} took {_stopwatch.Elapsed}");
                // Connect time goes to analytics only after success, tagged with the user's
                // fingerprint and user id.
                await Context.Analytics.TrackTime("P2P Stream", "Connect Time", "P2P Stream Start Time", _stopwatch.ElapsedMilliseconds, Context.UserSettings.Fingerprint, Context.UserInformation.UserId.ToString());
                return new Tuple<bool, string>(true, "");
            }
            catch (Exception e)
            {
                // Any exception, from connecting through the analytics call, undoes partial work
                // via StopStream. So even a stream that started is stopped if analytics throws.
                Logger.Error($"Failed to start stream for camera with uid {streamConnectionInfo.Uid}. " + e.Message);
                await StopStream();
                return new Tuple<bool, string>(false, $"Failed to start stream");
            }
        }

        /// <summary>
        /// Live stream entry; with a null client a private client is created and owned by this
        /// control.
        /// </summary>
        public async Task<Tuple<bool, string>> StartStream(StreamConnectionInfo streamConnectionInfo, Client client = null)
        {
            return await StartStream(streamConnectionInfo, client, null, null);
        }

        /// <summary>
        /// Recorded playback between startTime and endTime on the channel in streamConnectionInfo.
        /// </summary>
        public async Task<Tuple<bool, string>> StreamPlayback(StreamConnectionInfo streamConnectionInfo , DateTime startTime, DateTime endTime, Client client = null)
        {
            return await StartStream(streamConnectionInfo, client, startTime, endTime);
        }

        /// <summary>
        /// Overlays and the cached image are cleared first, even when there is no client and false
        /// is returned.
        /// </summary>
        public async Task<bool> StopStream(bool logout = false)
        {
            RemoveStreamRecordingInfo();
            RemoveTitle();
            RemoveLoader();
            RemoveMessage();
            ImageLocation = null;
            if (_client == null)
            {
                Logger.Warn($"Trying to stop stream but has no client");
                return false;
            }

            VoiceActivated = false;
            SoundPlaying = false;
            // The returned value reflects StopStreamAsync only; a preceding recording stop's
            // result is overwritten.
            bool stopResult = false;
            try
            {
                Device device = _client.GetDevice(_uid);

                if (device != null)
                {
                    // An active recording is stopped before the stream itself, on the same
                    // channel.
                    if (device.Recording)
                    {
                        stopResult = await device.StopStreamRecordingAsync(_channelId);
                    }
                    stopResult = await device.StopStreamAsync(_channelId);

                    if (device.Playback != null)
                    {
                        await device.Playback.StopAsync();
                    }

                    // With logout set, the device is also logged out after its stream and playback
                    // are stopped.
                    if (logout)
                    {
                        await device.LogoutAsync();
                    }

                }

                // Only a locally created client is disposed; a shared one serves other controls.
                if (_localClient)
                {
                    if (_client != null)
                    {
                        await _client.DisconnectAsync();
                        _client.Dispose();
                        _client = null;
                    }
                }

                // A new window handle replaces the one handed to the device, and the control is
                // repainted; both are skipped if a device call above throws.
                RecreateHandle();
                Invalidate();
            }
            catch (Exception e)
            {
                Logger.Error($"Failed to Stop stream for camera with uid {_uid}. " + e.Message);
            }

            // Cleared whether or not the teardown threw.
            _uid = null;
            return stopResult;
        }

        /// <summary>
        /// Returns true without a device call when sound is already on; during playback the
        /// playback's audio is opened instead of the live audio.
        /// </summary>
        public async Task<bool> OpenSound()
        {
            Logger.Info($"Openning sound on device {_uid}");
            if (!Streaming)
            {
                Logger.Warn($"Attempting to start sound on device ({_uid}) that is not connected.");
                return false;
            }

            if (SoundPlaying)
            {
                Logger.Warn($"Attempting to start sound on device ({_uid}) where sound is already playing.");
                return true;
            }

            try
            {
                Device device = _client.GetDevice(_uid);

                if (device == null)
                {
                    Logger.Warn("Unable to open sound - device is null");
                    return false;
                }

                // The device call's result becomes SoundPlaying, so a failed open leaves it false
                // and a retry calls the device again.
                SoundPlaying = device.Playback == null ? await device.StartAudioAsync(_channelId) : await device.Playback.StartAudioAsync(_channelId);
                Logger.Debug($"Open sound result: {SoundPlaying}");
                
                return SoundPlaying;
            }
            catch (Exception e)
            {
                Logger.Error(e, $"Failed opening sound on device with id {_uid}");
                return false;
            }
        }

        /// <summary>
        /// Returns true without a device call when SoundPlaying is already false.
        /// </summary>
        public async Task<bool> CloseSound()
        {
            Logger.Info($"Closing sound on device {_uid}");
            if (!Streaming)
            {
                Logger.Warn($"Attempting to close sound on device ({_uid}) that is not connected.");
                return false;
            }

            if (!SoundPlaying)
            {
                Logger.Warn($"Attempting to close sound on device ({_uid}) where sound is not playing.");
                return true;
            }

            try
            {
                Device device = _client.GetDevice(_uid);

                if (device == null)
                {
                    Logger.Warn("Unable to close sound - device is null");
                    return false;
                }

                bool result = await device.StopAudioAsync();
                Logger.Debug($"Stop sound result: {result}");
                // A failed stop keeps SoundPlaying true, so a later CloseSound retries the device.
                SoundPlaying = !result;

                return result;
            }
            catch (Exception e)
            {
                Logger.Error(e, $"Failed closing sound on device with id {_uid}");
                return false;
            }
        }

        /// <summary>
        /// Starts two-way talk on the remembered channel; returns true at once when already active.
        /// </summary>
        public async Task<bool> OpenVoice()
        {
            Logger.Info($"Start talking on device {_uid}");
            if (!Streaming)
            {
                Logger.Warn($"Attempting to start talking on device ({_uid}) that is not connected.");
                return false;
            }

            if (VoiceActivated)
            {
                Logger.Warn($"Attempting to start talking on device ({_uid}) where voice is already activated.");
                return true;
            }

            try
            {
                Device device = _client.GetDevice(_uid);

                if (device == null)
                {
                    Logger.Warn("Unable to open voice - device is null");
                    return false;
                }

                VoiceActivated = await device.StartTalkAsync(_channelId);
                Logger.Debug($"Start talk result: {VoiceActivated}");
                return VoiceActivated;
            }
            catch (Exception e)
            {
                Logger.Error(e, $"Failed talking on device with id {_uid}");
                return false;
            }
        }

        public async Task<bool> CloseVoice()
        {
            Logger.Info($"Stop talking on device {_uid}");
            if (!Streaming)
            {
                Logger.Warn($"Attempting to stop talking on device ({_uid}) that is not connected.");
                return false;
            }

            if (!VoiceActivated)
            {
                Logger.Warn($"Attempting to stop talking on device ({_uid}) where sound is not playing.");
                return true;
            }

            try
            {
                Device device = _client.GetDevice(_uid);

                if (device == null)
                {
                    Logger.Warn("Unable to close voice - device is null");
                    return false;
                }

                bool result = await device.StopTalkAsync();
                Logger.Debug($"Stop sound result: {result}");
                // As with sound, a failed stop keeps VoiceActivated set so the call can be
                // retried.
                VoiceActivated = !result;

                return result;
            }
            catch (Exception e)
            {
                Logger.Error(e, $"Failed to stop talking on device with id {_uid}");
                return false;
            }
        }

        /// <summary>
        /// The device writes the snapshot to filename for the stream's channel; false when not
        /// streaming, when the device is missing, or when the call throws.
        /// </summary>
        public async Task<bool> CaptureImage(string filename)
        {
            Logger.Info($"Capturing image from device {_uid}");
            if (!Streaming)
            {
                Logger.Warn($"Attempting to capture image from device ({_uid}) that is not connected.");
                return false;
            }

            try
            {
                Device device = _client.GetDevice(_uid);

                if (device == null)
                {
                    Logger.Warn("Unable to capture image - device is null");
                    return false;
                }

                bool result = await device.CapturePhotoAsync(filename, _channelId);
                Logger.Debug($"Capture image result: {result}");
                return result;
            }
            catch (Exception e)
            {
                Logger.Error(e, $"Failed capturing image from device with id {_uid}");
                return false;
            }
        }

        public async Task<bool> RecordStream(string filename)
        {
            Logger.Info($"Recording stream from device {_uid}");
            if (!Streaming)
            {
                Logger.Warn($"Attempting to record stream from device ({_uid}) that is not connected.");
                return false;
            }

            try
            {
                Device device = _client.GetDevice(_uid);

                if (device == null)
                {
                    Logger.Warn("Unable to record stream - device is null");
                    return false;
                }
                // The overlay appears before the device call and comes down only if it throws; a
                // false result leaves it showing until StopStreamRecording or StopStream.
                ShowStreamRecordingInfo();
                bool result = await device.RecordStreamAsync(filename, _channelId);
                Logger.Debug($"Record stream result: {result}");

                return result;
            }
            catch (Exception e)
            {
                RemoveStreamRecordingInfo();
                Logger.Error(e, $"Failed recording stream from device with id {_uid}");
                return false;
            }
        }

        public async Task<bool> StopStreamRecording()
        {
            Logger.Info($"Stopping stream recording from device {_uid}");
            // Removed before any check, so the overlay disappears even when false is returned.
            RemoveStreamRecordingInfo();
            
            if (!Streaming)
            {
                Logger.Warn($"Attempting to stop stream recording from device ({_uid}) that is not connected.");
                return false;
            }

            try
            {
                Device device = _client.GetDevice(_uid);

                if (device == null)
                {
                    Logger.Warn("Unable to stop stream recording - device is null");
                    return false;
                }

                // Stopping when the device is not recording returns false, unlike the sound and
                // voice closers, which return true when there is nothing to stop.
                if (!device.Recording)
                {
                    Logger.Warn($"Attempting to stop stream recording from device ({_uid}) that is not recording.");
                    return false;
                }

                bool result = await device.StopStreamRecordingAsync(_channelId);
                Logger.Debug($"Stop stream recording result: {result}");

                return result;
            }
            catch (Exception e)
            {
                Logger.Error(e, $"Failed stopping stream recording from device with id {_uid}");
                return false;
            }
        }

        

        /// <summary>
        /// Removes title, message and any earlier loader first, so only the new loader shows
        /// afterwards.
        /// </summary>
        public void ShowLoader(string insideText, string bottomText = null, Font font = null, Font secondaryFont = null)
        {
            RemoveTitle();
            RemoveMessage();
            RemoveLoader();

            // Example: a 300x200 control gives 180, under 204, so a 180 loader at (60, 10); a
            // 100x400 control gives 80, raised to 110, at (-5, 145), wider than the control.
            int minHeightWidth = Width < Height ? Width - 20 : Height - 20;
            int width = _maxLoaderWidth < minHeightWidth ? _maxLoaderWidth : minHeightWidth;
            if (width < _minLoaderWidth)
            {
                width = _minLoaderWidth;
            }

            _circularProgress = new CircularProgressBar
            {
                Size = new Size(width, width),
                OuterMargin = -7,
                OuterWidth = 7,
                ProgressWidth = 7,
                ProgressColor = Color.FromArgb(151, 151, 151),
                OuterColor = Color.FromArgb(217, 217, 217),
                BackColor = Color.Transparent,
                InnerColor = Color.Transparent,
                Location = new Point(Width / 2 - width / 2, Height / 2 - width / 2),
                Text = insideText,
                BottomText = bottomText ?? "",
                ForeColor = Color.White,
                Font = font ?? new Font("Lato", 12),
                SecondaryFont = secondaryFont ?? new Font("Lato", 12),
                SubscriptColor = Color.LightGreen,
                SuperscriptColor = Color.Yellow
            };
            // Forcing the handle makes Stream_Resize's IsHandleCreated check true, so this loader
            // is rebuilt on resize.
            _circularProgress.CreateControl();
            _circularProgress.CircularProgressMouseDown += CircularProgressMouseDown;
            Controls.Add(_circularProgress);
            _circularProgress.BringToFront();
        }

        private void CircularProgressMouseDown(object sender, MouseEventArgs e)
        {
            StreamMouseDown?.Invoke(this, e);
        }

        /// <summary>
        /// Unsubscribes before removal and disposes even a loader never added; with nothing shown
        /// it only sets the field to null.
        /// </summary>
        public void RemoveLoader()
        {
            if (_circularProgress != null && Controls.Contains(_circularProgress))
            {
                _circularProgress.CircularProgressMouseDown -= CircularProgressMouseDown;
                Controls.Remove(_circularProgress);
            }
            _circularProgress?.Dispose();
            _circularProgress = null;
        }

        public void ShowMessage(string message)
        {
            RemoveMessage();

            // Full-width label whose top edge sits at mid-height, with the text centered inside
            // it.
            _messageLabel = new Label
            {
                Width = Width,
                AutoSize = false,
                Location = new Point(0, Height / 2),
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("Lato", 10),
                Text = message
            };
            _messageLabel.CreateControl();
            _messageLabel.MouseDown += Label_MouseDown;
            Controls.Add(_messageLabel);
            _messageLabel.BringToFront();
        }

        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            StreamMouseDown?.Invoke(this, e);
        }

        public void RemoveMessage()
        {
            if (_messageLabel != null && Controls.Contains(_messageLabel))
            {
                _messageLabel.MouseDown -= Label_MouseDown;
                Controls.Remove(_messageLabel);
            }
            _messageLabel?.Dispose();
            _messageLabel = null;
        }

        /// <summary>
        /// Each showing overlay is recreated at the new size from its own text, and a rebuilt
        /// loader falls back to the default fonts. Rebuilding the loader also removes the title and
        /// message, so the next checks see null and only the loader remains.
        /// </summary>
        private void Stream_Resize(object sender, EventArgs e)
        {
            if (_circularProgress != null && _circularProgress.IsHandleCreated)
            {
                ShowLoader(_circularProgress.Text, _circularProgress.BottomText);
            }
            if (_messageLabel != null && _messageLabel.IsHandleCreated)
            {
                ShowMessage(_messageLabel.Text);
            }
            if (_titleLabel != null && _titleLabel.IsHandleCreated)
            {
                ShowTitle(_titleLabel.Text);
            }
        }

        /// <summary>
        /// Clears the title, loader and message and refreshes the handle like StopStream, without
        /// touching the device, the client, the cached image or the recording overlay.
        /// </summary>
        public void StopAuthorizing()
        {
            RemoveTitle();
            RemoveLoader();
            RemoveMessage();
            RecreateHandle();
			Invalidate();
		}

        public void RemoveTitle()
        {
            if (_titleLabel != null && Controls.Contains(_titleLabel))
            {
                _titleLabel.MouseDown -= Label_MouseDown;
                Controls.Remove(_titleLabel);
            }
            _titleLabel?.Dispose();
            _titleLabel = null;
        }

        /// <summary>
        /// Auto-sized label in the top-left corner; its width is capped at the control's width when
        /// it is created.
        /// </summary>
        public void ShowTitle(string title)
        {
            RemoveTitle();
            _titleLabel = new Label()
            {
                AutoSize = true,
                Location = new Point(1, 1),
                Font = new Font("Lato", 10),
                ForeColor = Color.White,
                Text = title
            };

            if (_titleLabel.Width > Width)
            {
                _titleLabel.Width = Width;
            }

            _titleLabel.CreateControl();
            _titleLabel.MouseDown += Label_MouseDown;
            Controls.Add(_titleLabel);
            _titleLabel.BringToFront();
        }

        public void RemoveStreamRecordingInfo()
        {
            if (_streamRecordingLabel != null && Controls.Contains(_streamRecordingLabel))
            {
                // HideLabel runs before removal; like the other Remove methods, this one only sets
                // the field to null when nothing is shown.
                _streamRecordingLabel.HideLabel();
                Controls.Remove(_streamRecordingLabel);
            }
            _streamRecordingLabel?.Dispose();
            _streamRecordingLabel = null;
        }

        /// <summary>
        /// Unlike the other overlays this label forwards no mouse presses, and its MaxWidth is the
        /// control's width at creation, not updated on resize.
        /// </summary>
        public void ShowStreamRecordingInfo()
        {
            RemoveStreamRecordingInfo();
            _streamRecordingLabel = new ElapsedTimeLabel
            {
                Location = new Point(30, 30),
                Text = Strings.Controls_Custom_Stream_Recording,
                MaxWidth = Width
            };
            _streamRecordingLabel.Image.Image = Resources.Icon_Recording;
            _streamRecordingLabel.CreateControl();
            Controls.Add(_streamRecordingLabel);
            _streamRecordingLabel.ShowLabel();
            _streamRecordingLabel.BringToFront();
        }
    }
}
