// Stand-in for the vendor's native P2P device SDK (a device library that can't be had here). It is
// compiled into Ralnotix.P2P.Standard in place of the SDK's wrapper and holds only the functions
// that Device calls. It accepts any non-empty token for the devices listed in netsdk.json beside it
// (or in the file named by the NETSDK_DATA environment variable), draws a plain test card (uid,
// channel, time) into the window it is given, writes a real JPEG on capture and a Motion-JPEG file
// while recording, and reports the recordings that the file lists.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Ralnotix.P2P.Standard.NetSDK
{
    public enum TalkCodingType
    {
        PCM,
        G711A
    }

    public struct NetTime
    {
        public int Year, Month, Day, Hour, Minute, Second;
    }

    public static class NetSdk
    {
        /// <summary>Reports the played and total seconds of a playback; played equals total at its end.</summary>
        public delegate void fDownLoadPosCallBack(IntPtr playHandle, int totalSeconds, int playedSeconds, IntPtr user);

        public delegate void DataCallBack(IntPtr playHandle, int dataType, IntPtr buffer, int size, IntPtr user);

        public const int PlayBackPause = 1, PlayBackResume = 2, PlayBackFast = 3, PlayBackSlow = 4, PlayBackSeek = 5;

        private class Login
        {
            public string Uid;
            public JObject Device;
            /// <summary>The PTZ move running, shown on the test card.</summary>
            public string PtzMove;
        }

        private static readonly string[] PtzMoves = { "Up", "Down", "Left", "Right", "LeftUp", "RightUp", "LeftDown", "RightDown", "ZoomIn", "ZoomOut" };

        private class Play
        {
            public Login Login;
            public int Channel;
            public Control Window;
            public DateTime Start = DateTime.Now;
            public DateTime? PlaybackStart, PlaybackEnd;
            public double Speed = 1, Offset;
            public bool Paused;
            public DateTime LastTick = DateTime.Now;
            public NetInPlayBackByTimeInfo Info;
            public FileStream Recording;
            public System.Threading.Timer Timer;
            public PaintEventHandler Painter;

            public DateTime Time => PlaybackStart?.AddSeconds(Offset) ?? DateTime.Now;
        }

        private static readonly Dictionary<IntPtr, object> Handles = new Dictionary<IntPtr, object>();
        private static int _nextHandle;
        private static IntPtr _soundHandle;
        private static JObject _data;

        public static bool Init(int waitTimeMs)
        {
            var file = Environment.GetEnvironmentVariable("NETSDK_DATA");
            if (string.IsNullOrEmpty(file))
                file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "netsdk.json");
            lock (Handles)
                _data = JObject.Parse(File.ReadAllText(file));
            return true;
        }

        /// <summary>Logs in to a device; IntPtr.Zero when the token is empty or the uid unknown.</summary>
        public static IntPtr LoginP2P(string uid, string token, int authType, out int channelCount, out bool hasPtz)
        {
            var device = _data?["devices"]?.FirstOrDefault(d => (string)d["uid"] == uid) as JObject;
            channelCount = (int?)device?["channels"] ?? 0;
            hasPtz = (bool?)device?["ptz"] == true;
            return string.IsNullOrEmpty(token) || device == null ? IntPtr.Zero : Add(new Login { Uid = uid, Device = device });
        }

        public static bool Logout(IntPtr login) => Close(login);

        public static IntPtr RealPlay(IntPtr login, int channel, int realPlayType, IntPtr hWnd)
        {
            if (!(Get(login) is Login device) || channel > (int)device.Device["channels"])
                return IntPtr.Zero;
            return Show(new Play { Login = device, Channel = channel }, hWnd);
        }

        public static bool StopRealPlay(IntPtr play) => Close(play);

        /// <summary>Plays a channel back from a start time; IntPtr.Zero when no recording covers the range.</summary>
        public static IntPtr PlayBackByTime(IntPtr login, int channel, ref NetInPlayBackByTimeInfo info)
        {
            var start = info.stStartTime.ToDateTime();
            var end = info.stStopTime.ToDateTime();
            if (!(Get(login) is Login device) || !FindRecords(login, channel, 0, start, end).Any())
                return IntPtr.Zero;
            return Show(new Play { Login = device, Channel = channel, PlaybackStart = start, PlaybackEnd = end, Info = info }, info.hWnd);
        }

        public static bool PlayBackControl(IntPtr playback, int command, int value)
        {
            if (!(Get(playback) is Play play) || play.PlaybackStart == null)
                return false;
            lock (play)
            {
                switch (command)
                {
                    case PlayBackPause: play.Paused = true; break;
                    case PlayBackResume: play.Paused = false; break;
                    case PlayBackFast: play.Speed = Math.Min(play.Speed * 2, 16); break;
                    case PlayBackSlow: play.Speed = Math.Max(play.Speed / 2, 0.125); break;
                    case PlayBackSeek: play.Offset = Math.Max(0, play.Offset + value); break;
                    default: return false;
                }
            }
            return true;
        }

        public static bool StopPlayBack(IntPtr playback) => Close(playback);

        /// <summary>Opens the sound of a live or playback handle, closing any other sound first.</summary>
        public static bool OpenSound(IntPtr play)
        {
            if (!(Get(play) is Play))
                return false;
            _soundHandle = play;
            return true;
        }

        public static bool CloseSound()
        {
            _soundHandle = IntPtr.Zero;
            return true;
        }

        public static IntPtr StartTalk(IntPtr login, int channel, ref NetDevTalkDecodeInfo info) =>
            Get(login) is Login device ? Add(new Play { Login = device, Channel = channel }) : IntPtr.Zero;

        public static bool StopTalk(IntPtr talk) => Close(talk);

        /// <summary>Writes the current picture of a live or playback handle to a JPEG (or BMP) file.</summary>
        public static bool CapturePicture(IntPtr play, string file, int captureFormat)
        {
            if (!(Get(play) is Play source))
                return false;
            using (var frame = Frame(source))
                frame.Save(file, captureFormat == 0 ? ImageFormat.Bmp : ImageFormat.Jpeg);
            return true;
        }

        /// <summary>Writes one JPEG frame a second to the file until StopSaveRealData.</summary>
        public static bool SaveRealData(IntPtr play, string file)
        {
            if (!(Get(play) is Play source) || source.Recording != null)
                return false;
            source.Recording = File.Create(file);
            WriteFrame(source);
            return true;
        }

        public static bool StopSaveRealData(IntPtr play)
        {
            if (!(Get(play) is Play source) || source.Recording == null)
                return false;
            lock (source)
            {
                source.Recording.Dispose();
                source.Recording = null;
            }
            return true;
        }

        /// <summary>Starts or stops a pan, tilt or zoom command (0-7 the eight directions, 8 zoom in, 9 zoom out).</summary>
        public static bool PtzControl(IntPtr login, int channel, int command, bool stop)
        {
            if (!(Get(login) is Login device) || (bool?)device.Device["ptz"] != true || command < 0 || command >= PtzMoves.Length)
                return false;
            device.PtzMove = stop ? null : PtzMoves[command];
            return true;
        }

        /// <summary>The recorded periods of a channel that overlap a time range; type 0 is every type.</summary>
        public static NetTime[][] QueryRecordFile(IntPtr login, int channel, int recordType, NetTime start, NetTime end) =>
            FindRecords(login, channel, recordType, start.ToDateTime(), end.ToDateTime())
                .Select(r => new[] { r.Item1.ToNetTime(), r.Item2.ToNetTime() }).ToArray();

        private static IEnumerable<Tuple<DateTime, DateTime>> FindRecords(IntPtr login, int channel, int recordType, DateTime start, DateTime end)
        {
            if (!(Get(login) is Login device))
                return Enumerable.Empty<Tuple<DateTime, DateTime>>();
            // Each recording names its day as a number of days before today, so the list stays recent.
            return (device.Device["recordings"] ?? new JArray())
                .Where(r => (int)r["channel"] == channel && (recordType == 0 || recordType == ((int?)r["type"] ?? 0)))
                .Select(r => Tuple.Create(DateTime.Today.AddDays(-(int)r["daysAgo"]).Add(TimeSpan.Parse((string)r["from"])),
                                          DateTime.Today.AddDays(-(int)r["daysAgo"]).Add(TimeSpan.Parse((string)r["to"]))))
                .Where(r => r.Item1 < end && r.Item2 > start)
                .OrderBy(r => r.Item1);
        }

        private static IntPtr Show(Play play, IntPtr hWnd)
        {
            var handle = Add(play);
            play.Window = hWnd == IntPtr.Zero ? null : Control.FromHandle(hWnd);
            play.Painter = (sender, e) =>
            {
                using (var frame = Frame(play))
                    e.Graphics.DrawImage(frame, ((Control)sender).ClientRectangle);
            };
            if (play.Window != null)
                play.Window.Paint += play.Painter;
            play.Timer = new System.Threading.Timer(_ => Tick(handle, play), null, 0, 1000);
            return handle;
        }

        private static void Tick(IntPtr handle, Play play)
        {
            lock (play)
            {
                if (play.PlaybackStart != null && !play.Paused)
                    play.Offset += (DateTime.Now - play.LastTick).TotalSeconds * play.Speed;
                play.LastTick = DateTime.Now;
                WriteFrame(play);
            }
            if (play.PlaybackEnd != null)
            {
                var total = (int)(play.PlaybackEnd.Value - play.PlaybackStart.Value).TotalSeconds;
                var played = Math.Min(total, (int)play.Offset);
                play.Info.cbDownLoadPos?.Invoke(handle, total, played, play.Info.dwPosUser);
                if (played >= total)
                    Close(handle);
            }
            Repaint(play.Window);
        }

        private static void Repaint(Control window)
        {
            try
            {
                if (window?.IsHandleCreated == true)
                    window.BeginInvoke((Action)window.Invalidate);
            }
            catch (InvalidOperationException)
            {
                // The window went away meanwhile.
            }
        }

        private static void WriteFrame(Play play)
        {
            if (play.Recording == null)
                return;
            using (var frame = Frame(play))
                frame.Save(play.Recording, ImageFormat.Jpeg);
            play.Recording.Flush();
        }

        /// <summary>The test card: the uid, channel and time on a plain background.</summary>
        private static Bitmap Frame(Play play)
        {
            var bitmap = new Bitmap(640, 360);
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 20))
            {
                graphics.Clear(play.PlaybackStart == null ? Color.FromArgb(40, 60, 90) : Color.FromArgb(60, 40, 90));
                var text = $"{play.Login.Uid}\nchannel {play.Channel}\n{play.Time:yyyy-MM-dd HH:mm:ss}" +
                           (play.PlaybackStart == null ? "" : $"\nplayback x{play.Speed}{(play.Paused ? " paused" : "")}");
                graphics.DrawString(text, font, Brushes.White, 20, 20);
                if (play.Login.PtzMove != null)
                    graphics.DrawString("PTZ " + play.Login.PtzMove, font, Brushes.White, 20, 300);
            }
            return bitmap;
        }

        private static IntPtr Add(object item)
        {
            lock (Handles)
            {
                var handle = new IntPtr(++_nextHandle);
                Handles[handle] = item;
                return handle;
            }
        }

        private static object Get(IntPtr handle)
        {
            lock (Handles)
                return Handles.TryGetValue(handle, out var item) ? item : null;
        }

        private static bool Close(IntPtr handle)
        {
            object item;
            lock (Handles)
            {
                if (!Handles.TryGetValue(handle, out item))
                    return false;
                Handles.Remove(handle);
                if (item is Login)
                    foreach (var owned in Handles.Where(h => (h.Value as Play)?.Login == item).Select(h => h.Key).ToList())
                        Close(owned);
            }
            if (item is Play play)
            {
                play.Timer?.Dispose();
                lock (play)
                    play.Recording?.Dispose();
                if (_soundHandle == handle)
                    _soundHandle = IntPtr.Zero;
                if (play.Window != null)
                    play.Window.Paint -= play.Painter;
                Repaint(play.Window);
            }
            return true;
        }
    }
}
