/*
 * Checks the P2P Client and the Device objects it returns: live streams, photos and recordings,
 * sound and talk, recorded playback, record queries and PTZ. The Connect helper builds a fresh
 * client on each call and connects with a fixed token and auth type 19, without calling
 * ConnectAsync first. Only the first test goes through ConnectAsync and DisconnectAsync. Devices
 * are addressed by UID and by channel number.
 */
using Ralnotix.P2P.Standard;
using Ralnotix.P2P.Standard.Entities;
using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
    public class DeviceTests
    {
        private static async Task<Device> Connect(string uid) =>
            await new Client(null).ConnectToDeviceAsync(uid, "token", 19);

        [Fact]
        public async Task ALiveStreamStartsAndStops()
        {
            var client = new Client(null);
            await client.ConnectAsync();
            var device = await client.ConnectToDeviceAsync("IPC-ENTRANCE-01", "token", 19);
            // The client keeps each connected device under its UID and hands back the same
            // instance.
            Assert.Same(device, client.GetDevice("IPC-ENTRANCE-01"));
            Assert.Equal(DeviceConnectionStatus.Connected, device.Status);

            Assert.True(await device.StartStreamAsync(IntPtr.Zero, 0, RealPlayType.MainStream));
            Assert.True(await device.StopStreamAsync(0));
            // Stopping a channel that no longer streams returns false.
            Assert.False(await device.StopStreamAsync(0));

            await client.DisconnectAsync();
            // Disconnecting empties that registry and marks the device instance itself as
            // disconnected.
            Assert.Null(client.GetDevice("IPC-ENTRANCE-01"));
            Assert.Equal(DeviceConnectionStatus.Disconnected, device.Status);
        }

        [Fact]
        public async Task AnEmptyTokenOrAnUnknownUidGivesNoDevice()
        {
            var client = new Client(null);
            // An empty token and an unknown UID both give null in place of a device, and GetDevice
            // also answers null for a null UID.
            Assert.Null(await client.ConnectToDeviceAsync("IPC-ENTRANCE-01", "", 19));
            Assert.Null(await client.ConnectToDeviceAsync("IPC-PARKING-01", "token", 19));
            Assert.Null(client.GetDevice(null));
            Assert.Null(client.GetDevice("IPC-PARKING-01"));
        }

        [Fact]
        public async Task ACaptureIsAJpegAndARecordingLeavesAFile()
        {
            var device = await Connect("IPC-ENTRANCE-01");
            // Capture and recording work on the live stream, so a stream is started on channel 0
            // first.
            await device.StartStreamAsync(IntPtr.Zero, 0, RealPlayType.MainStream);
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            var photo = Path.Combine(folder, "photo.jpg");
            Assert.True(await device.CapturePhotoAsync(photo, 0));
            using (var image = Image.FromFile(photo))
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, image.RawFormat.Guid);

            // The recording path has no extension, and the file that appears ends in .mjpeg.
            Assert.True(await device.RecordStreamAsync(Path.Combine(folder, "recording"), 0));
            Assert.True(device.Recording);
            Assert.True(await device.StopStreamRecordingAsync(0));
            Assert.False(device.Recording);
            Assert.True(new FileInfo(Path.Combine(folder, "recording.mjpeg")).Length > 0);
        }

        [Fact]
        public async Task SoundAndTalkGoOnAndOff()
        {
            var device = await Connect("IPC-ENTRANCE-01");
            // Audio is refused until a stream runs on the channel.
            Assert.False(await device.StartAudioAsync(0));
            await device.StartStreamAsync(IntPtr.Zero, 0, RealPlayType.MainStream);
            Assert.True(await device.StartAudioAsync(0));
            Assert.True(await device.StopAudioAsync());
            Assert.True(await device.StartTalkAsync(0));
            Assert.True(await device.StopTalkAsync());
        }

        [Fact]
        public async Task APlaybackRunsWithSoundAndEndsWhenStopped()
        {
            var device = await Connect("NVR-OFFICE-0001");
            var day = DateTime.Today.AddDays(-1);
            // Yesterday's 03:00–04:00 has no recording, so no playback starts. 08:30–09:30 lies
            // inside the 08:00–09:30 period that the record query test reports.
            Assert.Null(await device.StartPlaybackStreamAsync(IntPtr.Zero, 1, day.AddHours(3), day.AddHours(4)));

            var playback = await device.StartPlaybackStreamAsync(IntPtr.Zero, 1, day.AddHours(8.5), day.AddHours(9.5));
            // The device holds the running playback. Stopping it clears that reference, and later
            // controls on the old playback return false.
            Assert.Same(playback, device.Playback);
            Assert.True(await playback.StartAudioAsync(1));
            Assert.True(await playback.PauseAsync());
            Assert.True(await playback.ResumeAsync());
            Assert.True(await playback.FasterAsync());
            Assert.True(await playback.SkipAsync(-10));
            // Audio started on the playback is stopped through the device.
            Assert.True(await device.StopAudioAsync());
            await playback.StopAsync();
            Assert.Null(device.Playback);
            Assert.False(await playback.PauseAsync());
        }

        [Fact]
        public async Task TheRecordQueryReturnsTheDaysPeriods()
        {
            var device = await Connect("NVR-OFFICE-0001");
            var day = DateTime.Today.AddDays(-1);
            // Each period is a two-element array of start and end. Yesterday gives 08:00–09:30 and
            // 13:15–14:00 (hours 13.25 and 14), and today gives none.
            var periods = await device.QueryRecordsAsync(1, day, day.AddDays(1));
            Assert.Equal(new[] { day.AddHours(8), day.AddHours(9.5) }, periods[0]);
            Assert.Equal(new[] { day.AddHours(13.25), day.AddHours(14) }, periods[1]);
            Assert.Equal(2, periods.Count);
            Assert.Empty(await device.QueryRecordsAsync(1, DateTime.Today, DateTime.Today.AddDays(1)));
            // The record type filters the result: channel 2 on the day before holds one
            // motion-detection period and no alarm period.
            Assert.Empty(await device.QueryRecordsAsync(2, day.AddDays(-1), day, QueryRecordType.ALARM));
            Assert.Single(await device.QueryRecordsAsync(2, day.AddDays(-1), day, QueryRecordType.MOTION_DETECT));
        }

        [Fact]
        public async Task APtzMoveStartsAndStopsOnlyWhereThereIsPtz()
        {
            var gate = await Connect("IPC-GATE-01");
            Assert.True(await gate.Ptz.StartAsync(PtzCommand.LeftUp, 0));
            Assert.True(await gate.Ptz.StopAsync(PtzCommand.LeftUp, 0));
            // A camera without PTZ has a null Ptz.
            Assert.Null((await Connect("IPC-ENTRANCE-01")).Ptz);
        }
    }
}
