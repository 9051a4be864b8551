using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Ralnotix.P2P.Standard.Entities;
using Ralnotix.P2P.Standard.NetSDK;

namespace Ralnotix.P2P.Standard
{
    /// <summary>
    /// A camera or recorder logged in over P2P. Live streams are kept per channel; sound, talk,
    /// capture and recording act on the stream of a channel, or on the playback when that channel
    /// has no live stream.
    /// </summary>
    public class Device
    {
        /// <summary>
        /// Recordings are written as Motion-JPEG; callers pass a file name without an extension.
        /// </summary>
        private const string RecordingExtension = ".mjpeg";

        private readonly Dictionary<int, IntPtr> _streams = new Dictionary<int, IntPtr>();
        private readonly HashSet<int> _recordingChannels = new HashSet<int>();
        private IntPtr _login;
        private IntPtr _talk;

        public Device(string uid)
        {
            Uid = uid;
        }

        public string Uid { get; }

        public DeviceConnectionStatus Status { get; private set; }

        /// <summary>
        /// True while any channel of the device is being recorded.
        /// </summary>
        public bool Recording
        {
            get
            {
                lock (_streams)
                    return _recordingChannels.Count > 0;
            }
        }

        /// <summary>
        /// Null when the device has no PTZ.
        /// </summary>
        public DevicePtz Ptz { get; private set; }

        /// <summary>
        /// Null unless a playback runs.
        /// </summary>
        public PlaybackSession Playback { get; private set; }

        public Task<bool> ConnectAsync(string token, int authType) => Task.Run(() =>
        {
            if (Status == DeviceConnectionStatus.Connected)
                return true;

            _login = NetSdk.LoginP2P(Uid, token, authType, out _, out var hasPtz);
            if (_login == IntPtr.Zero)
                return false;

            Ptz = hasPtz ? new DevicePtz(_login) : null;
            Status = DeviceConnectionStatus.Connected;
            return true;
        });

        public Task LogoutAsync() => Task.Run(() => Logout());

        internal void Logout()
        {
            NetSdk.Logout(_login);
            lock (_streams)
            {
                _streams.Clear();
                _recordingChannels.Clear();
            }
            _login = _talk = IntPtr.Zero;
            Ptz = null;
            Playback = null;
            Status = DeviceConnectionStatus.Disconnected;
        }

        /// <summary>
        /// Renders the channel's live video into the window; a stream already open on that channel
        /// is replaced.
        /// </summary>
        public Task<bool> StartStreamAsync(IntPtr hWnd, int channelId, RealPlayType type) => Task.Run(() =>
        {
            StopStream(channelId);
            var play = NetSdk.RealPlay(_login, channelId, (int)type, hWnd);
            if (play == IntPtr.Zero)
                return false;

            lock (_streams)
                _streams[channelId] = play;
            return true;
        });

        public Task<bool> StopStreamAsync(int channelId) => Task.Run(() => StopStream(channelId));

        private bool StopStream(int channelId)
        {
            IntPtr play;
            lock (_streams)
            {
                if (!_streams.TryGetValue(channelId, out play))
                    return false;
                _streams.Remove(channelId);
                _recordingChannels.Remove(channelId);
            }
            return NetSdk.StopRealPlay(play);
        }

        /// <summary>
        /// Plays the channel back from start to end into the window; null when it can't start,
        /// for example when nothing was recorded then.
        /// </summary>
        public Task<PlaybackSession> StartPlaybackStreamAsync(IntPtr hWnd, uint channelId, DateTime start, DateTime end) => Task.Run(async () =>
        {
            if (Playback != null)
                await Playback.StopAsync();

            var session = new PlaybackSession(this);
            var info = new NetInPlayBackByTimeInfo
            {
                stStartTime = start.ToNetTime(),
                stStopTime = end.ToNetTime(),
                hWnd = hWnd,
                cbDownLoadPos = session.PositionCallback,
                bReserved = new byte[1024]
            };
            session.Handle = NetSdk.PlayBackByTime(_login, (int)channelId, ref info);
            if (session.Handle == IntPtr.Zero)
                return null;

            Playback = session;
            return session;
        });

        internal void PlaybackEnded(PlaybackSession session)
        {
            if (Playback == session)
                Playback = null;
        }

        public Task<bool> StartAudioAsync(int channelId) => Task.Run(() => NetSdk.OpenSound(PlayHandle(channelId)));

        /// <summary>
        /// Stops the sound, whether it comes from a live stream or from the playback.
        /// </summary>
        public Task<bool> StopAudioAsync() => Task.Run(() => NetSdk.CloseSound());

        public Task<bool> StartTalkAsync(int channelId) => Task.Run(() =>
        {
            if (_talk != IntPtr.Zero)
                return true;

            var decodeInfo = new NetDevTalkDecodeInfo
            {
                encodeType = TalkCodingType.PCM,
                nAudioBit = 16,
                dwSampleRate = 8000,
                nPacketPeriod = 25,
                reserved = new byte[60]
            };
            _talk = NetSdk.StartTalk(_login, channelId, ref decodeInfo);
            return _talk != IntPtr.Zero;
        });

        public Task<bool> StopTalkAsync() => Task.Run(() =>
        {
            var result = NetSdk.StopTalk(_talk);
            _talk = IntPtr.Zero;
            return result;
        });

        /// <summary>
        /// Writes the channel's current picture as a JPEG at exactly that path.
        /// </summary>
        public Task<bool> CapturePhotoAsync(string filename, int channelId) =>
            Task.Run(() => NetSdk.CapturePicture(PlayHandle(channelId), filename, (int)CaptureFormat.JPEG));

        /// <summary>
        /// Records the channel into the file name with the recording extension added.
        /// </summary>
        public Task<bool> RecordStreamAsync(string filename, int channelId) => Task.Run(() =>
        {
            if (!NetSdk.SaveRealData(PlayHandle(channelId), Path.ChangeExtension(filename, RecordingExtension)))
                return false;

            lock (_streams)
                _recordingChannels.Add(channelId);
            return true;
        });

        public Task<bool> StopStreamRecordingAsync(int channelId) => Task.Run(() =>
        {
            lock (_streams)
                _recordingChannels.Remove(channelId);
            return NetSdk.StopSaveRealData(PlayHandle(channelId));
        });

        /// <summary>
        /// The recorded periods of a channel that overlap the range, each as { start, end }.
        /// </summary>
        public Task<List<DateTime[]>> QueryRecordsAsync(int channelId, DateTime start, DateTime end, QueryRecordType type = QueryRecordType.ALL) =>
            Task.Run(() => NetSdk.QueryRecordFile(_login, channelId, (int)type, start.ToNetTime(), end.ToNetTime())
                .Select(period => new[] { period[0].ToDateTime(), period[1].ToDateTime() })
                .ToList());

        private IntPtr PlayHandle(int channelId)
        {
            lock (_streams)
                return _streams.TryGetValue(channelId, out var play) ? play : Playback?.Handle ?? IntPtr.Zero;
        }
    }
}
