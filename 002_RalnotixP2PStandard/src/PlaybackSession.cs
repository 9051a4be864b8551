using System;
using System.Threading.Tasks;
using Ralnotix.P2P.Standard.NetSDK;

namespace Ralnotix.P2P.Standard
{
    /// <summary>
    /// A running playback by time. The device drops it when it is stopped or plays to its end.
    /// </summary>
    public class PlaybackSession
    {
        private readonly Device _device;

        internal PlaybackSession(Device device)
        {
            _device = device;
            // Kept in a field: the SDK calls it while the playback runs.
            PositionCallback = OnPosition;
        }

        internal IntPtr Handle { get; set; }

        internal NetSdk.fDownLoadPosCallBack PositionCallback { get; }

        public Task<bool> PauseAsync() => Control(NetSdk.PlayBackPause);

        public Task<bool> ResumeAsync() => Control(NetSdk.PlayBackResume);

        /// <summary>Doubles the speed, up to 16 times.</summary>
        public Task<bool> FasterAsync() => Control(NetSdk.PlayBackFast);

        /// <summary>Halves the speed, down to an eighth.</summary>
        public Task<bool> SlowerAsync() => Control(NetSdk.PlayBackSlow);

        /// <summary>Skips the given seconds forward, or back when negative.</summary>
        public Task<bool> SkipAsync(int seconds) => Control(NetSdk.PlayBackSeek, seconds);

        public Task<bool> StartAudioAsync(int channelId) => Task.Run(() => NetSdk.OpenSound(Handle));

        public Task StopAsync() => Task.Run(() =>
        {
            NetSdk.StopPlayBack(Handle);
            _device.PlaybackEnded(this);
        });

        private Task<bool> Control(int command, int value = 0) => Task.Run(() => NetSdk.PlayBackControl(Handle, command, value));

        private void OnPosition(IntPtr playHandle, int totalSeconds, int playedSeconds, IntPtr user)
        {
            if (playedSeconds >= totalSeconds)
                _device.PlaybackEnded(this);
        }
    }
}
