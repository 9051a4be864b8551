/*
 * Drives the logged-in main window on the Playback tab against a `TestServer` instance, using the
 * `ClickNode`, `WaitForStreams`, `MenuItem` and `Grid` helpers of `MissionControlTests`. The
 * helpers in this class read private layout fields of `DateSelector` to work out where a day's
 * cell lies, then raise mouse events there. The tests check three things: which calendar days are
 * marked, which time spans the timeline marks, and how playback reacts to its buttons and menu.
 * `RecordedDays` must match the recordings in the server's data, since every expected mark is
 * derived from it.
 */
using NorneDex.Desktop;
using NorneDex.Desktop.Controls.Custom;
using NorneDex.Desktop.Controls.Dialogs;
using NorneDex.Desktop.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Tests.MissionControlTests;

namespace Tests
{
    public class PlaybackTests
    {
        /// <summary>The days of Lobby (recorder channel 1) that netsdk.json lists recordings for.</summary>
        private static readonly DateTime[] RecordedDays = { DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-3) };

        /// <summary>
        /// Logs in, switches to Playback and picks the device in the sites tree. It returns only
        /// once `_playbackDevice` is set, because the date and timeline steps that follow need a
        /// selected device.
        /// </summary>
        private static MainForm PlaybackOf(CloudApi.CloudServer server, string device)
        {
            var form = App.LogIn(server);
            Ui.Run(() => Ui.Click(Ui.Find<Label>(Ui.Find<TitleBarTabs>(form, "Tabs"), "Playback")));
            ClickNode(form, device);
            Ui.WaitFor(() => Ui.Field<object>(form.MissionControlScreen, "_playbackDevice") != null);
            return form;
        }

        private static DateSelector Dates(MainForm form) => Ui.Run(() => Ui.Find<DateSelector>(form.MissionControlScreen, "DateSelector"));

        /// <summary>
        /// Builds the keys `_markedDates` holds, in "year_month_day" form without padding, for
        /// example "2025_3_7". Only the recorded days in the given month are kept, so early in a
        /// month the current month's set may be empty.
        /// </summary>
        private static string[] Marked(DateSelector dates, int year, int month) =>
            RecordedDays.Where(d => d.Year == year && d.Month == month).Select(d => $"{d.Year}_{d.Month}_{d.Day}").ToArray();

        /// <summary>Clicks the day's cell of the shown month, once the month is drawn.</summary>
        private static void ClickDay(DateSelector dates, DateTime day)
        {
            Ui.Run(() => dates.Refresh());
            // The cell positions that `ClickCell` reads stay at zero until the calendar has been
            // drawn, so clicking earlier would miss the grid.
            Ui.WaitFor(() => Ui.Field<int>(dates, "_calendarStartY") > 0);
            ClickCell(dates, day);
        }

        private static void ClickCell(DateSelector dates, DateTime day) => Ui.Run(() =>
        {
            // Offsets the day by the weekday of the 1st, counted from `FirstDayOfWeek`. Example:
            // the 1st falls on Wednesday (3) and weeks start on Monday (1). Then (3 - 1 + 7) % 7 =
            // 2, and day 10 gives cell 2 + 9 = 11, which is column 4 of row 1.
            var cell = ((int)new DateTime(day.Year, day.Month, 1).DayOfWeek - (int)dates.FirstDayOfWeek + 7) % 7 + day.Day - 1;
            // The 5 pixels move the click inside the cell, away from its edge.
            var x = Ui.Field<int>(dates, "_calendarStartX") + cell % 7 * Ui.Field<int>(dates, "_columnWidth") + 5;
            var y = Ui.Field<int>(dates, "_calendarStartY") + cell / 7 * Ui.Field<int>(dates, "_rowHeight") + 5;
            Ui.Raise(dates, "OnClick", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        });

        private static void ShowMonth(DateSelector dates, DateTime day)
        {
            // Compares months as single numbers, year * 12 + month. It only steps back, so it
            // suits days at or before the month shown, as `RecordedDays` are.
            while (Ui.Run(() => dates.CurrentYear * 12 + dates.CurrentMonth) > day.Year * 12 + day.Month)
                Ui.Run(() => Ui.Click(Ui.Find<PictureBox>(dates, "btnPrev")));
            Ui.WaitFor(() => dates.CurrentMonth == day.Month);
        }

        [Fact]
        public void PickingADeviceMarksTheRecordedDaysOfTheShownMonth()
        {
            using (var server = TestServer.Start())
            {
                var form = PlaybackOf(server, "Lobby");
                var dates = Dates(form);
                // The set is read once, so this wait succeeds only if the control updates that
                // same set object rather than replacing it.
                var marked = Ui.Run(() => Ui.Field<HashSet<string>>(dates, "_markedDates"));
                Ui.WaitFor(() => marked.SetEquals(Marked(dates, DateTime.Today.Year, DateTime.Today.Month)));

                var previous = DateTime.Today.AddMonths(-1);
                Ui.Run(() => Ui.Click(Ui.Find<PictureBox>(dates, "btnPrev")));
                // After stepping back a month, the field is read again and must hold the previous
                // month's recorded days.
                Ui.WaitFor(() => Ui.Field<HashSet<string>>(dates, "_markedDates").SetEquals(Marked(dates, previous.Year, previous.Month)));

                // A second subscriber runs at once on the UI thread, and a step back over the new
                // year counts as a step back.
                var changes = new List<Tuple<int, int>>();
                var uiThread = Ui.Run(() => Thread.CurrentThread.ManagedThreadId);
                Ui.Run(() =>
                {
                    dates.MonthChanged += (sender, e) => changes.Add(Tuple.Create(((MonthChangedEventArgs)e).Change, Thread.CurrentThread.ManagedThreadId));
                    // Selecting 10 January makes the next back step cross into December of the
                    // year before. That step must be reported as -1, not +11.
                    dates.SelectedDate = new DateTime(previous.Year, 1, 10);
                    Ui.Click(Ui.Find<PictureBox>(dates, "btnPrev"));
                });
                // `Single` checks the event fired exactly once. It also fired before `Ui.Run`
                // returned, on the same thread whose id `Ui.Run` reported.
                Assert.Equal(Tuple.Create(-1, uiThread), changes.Single());
                App.Close(form);
            }
        }

        [Fact]
        public void ADayShowsItsRecordingsAndADayWithoutSaysSo()
        {
            using (var server = TestServer.Start())
            {
                var form = PlaybackOf(server, "Lobby");
                var dates = Dates(form);
                var timeline = Ui.Run(() => form.MissionControlScreen.TimeLine);
                var day = RecordedDays[0];
                ShowMonth(dates, day);
                var selectedOn = new List<int>();
                Ui.Run(() => dates.DateSelected += (sender, e) => selectedOn.Add(Thread.CurrentThread.ManagedThreadId));
                ClickDay(dates, day);
                // The day's click raised `DateSelected` once, on the same thread that runs the
                // `Ui.Run` blocks.
                Assert.Equal(Ui.Run(() => Thread.CurrentThread.ManagedThreadId), selectedOn.Single());
                // Two marked spans mean the server's two recordings for that day were loaded.
                Ui.WaitFor(() => Ui.Field<List<DateTime[]>>(timeline, "_markedTimes").Count == 2);
                // The second span runs from 13:15 (13.25 hours) to 14:00 of that day.
                Assert.Equal(new[] { day.AddHours(13.25), day.AddHours(14) }, Ui.Run(() => Ui.Field<List<DateTime[]>>(timeline, "_markedTimes")[1]));

                // Releasing a scroll arrow while a step waits for the UI thread stops the scroll.
                var display = Ui.Run(() => Ui.Field<Panel>(timeline, "TimelineDisplay"));
                var scrollLeft = Ui.Run(() => Ui.Field<Panel>(timeline, "ScrollLeftPanel"));
                var before = Ui.Run(() => display.Left);
                Ui.Run(() =>
                {
                    Ui.Raise(scrollLeft, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                    // The sleep keeps the thread running this block busy for 300 ms, so a scroll
                    // step queued meanwhile can run only after the mouse is released. The wait
                    // below only requires that the display moved left.
                    Thread.Sleep(300);
                    Ui.Raise(scrollLeft, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                });
                Ui.WaitFor(() => display.Left < before);

                // Two days ago has no recording, so a no-recordings error appears and the timeline
                // marks are cleared.
                ClickDay(dates, day.AddDays(-1));
                Assert.Equal(Strings.Controls_Screens_MissionControlScreen_NoRecordingsDialog_Title, App.Dialog<Error>(form, "Error").DialogBase.Title);
                Assert.Empty(Ui.Run(() => Ui.Field<List<DateTime[]>>(timeline, "_markedTimes")));
                App.Close(form);
            }
        }

        [Fact]
        public void ARecordingPlaysFromTheTimelineAndTheVideoControlsAndMenuActOnIt()
        {
            using (var server = TestServer.Start())
            {
                var form = PlaybackOf(server, "Lobby");
                var dates = Dates(form);
                var day = RecordedDays[0];
                ShowMonth(dates, day);
                ClickDay(dates, day);
                var timeline = Ui.Run(() => form.MissionControlScreen.TimeLine);
                Ui.WaitFor(() => Ui.Field<List<DateTime[]>>(timeline, "_markedTimes").Count == 2);

                // 08:30 is 26 + 8 * 180 + 30 * 3 pixels from the timeline's left edge.
                Ui.Run(() => Ui.Raise(Ui.Field<Panel>(timeline, "TimelineDisplay"), "OnClick", new MouseEventArgs(MouseButtons.Left, 1, 1556, 10, 0)));
                WaitForStreams(form, 1);
                Assert.Equal(new TimeSpan(8, 30, 0), Ui.Run(() => timeline.GetIndicationPosition()));
                var controls = Ui.Run(() => Ui.Find<VideoControls>(form.MissionControlScreen, "VideoControls"));
                var playPause = Ui.Run(() => Ui.Find<PlaybackIcon>(controls, "BtnPlayPause"));
                // A playing stream shows the Pause icon, and each click toggles between Play and
                // Pause.
                Ui.WaitFor(() => playPause.IconStyle == PlaybackIcon.Icon.Pause);

                Ui.Run(() => Ui.Click(playPause));
                Ui.WaitFor(() => playPause.IconStyle == PlaybackIcon.Icon.Play);
                Ui.Run(() => Ui.Click(playPause));
                Ui.WaitFor(() => playPause.IconStyle == PlaybackIcon.Icon.Pause);
                // These three buttons are only clicked; no outcome of theirs is checked.
                Ui.Run(() => Ui.Click(Ui.Find<PlaybackIcon>(controls, "BtnSkipForward")));
                Ui.Run(() => Ui.Click(Ui.Find<PlaybackIcon>(controls, "BtnSkipBackward")));
                Ui.Run(() => Ui.Click(Ui.Find<PlaybackIcon>(controls, "BtnFastForward")));

                // The same menu item toggles the sound: the first call starts sound on the
                // selected stream, the second stops it.
                MenuItem(form, 0, "StartAudio");
                Ui.WaitFor(() => Grid(form).SelectedStreamSoundPlaying);
                MenuItem(form, 0, "StartAudio");
                Ui.WaitFor(() => !Grid(form).SoundPlaying);

                // Stopping the video leaves no stream in the grid and turns the button back to
                // Play.
                MenuItem(form, 0, "StopVideo");
                WaitForStreams(form, 0);
                Ui.WaitFor(() => playPause.IconStyle == PlaybackIcon.Icon.Play);
                App.Close(form);
            }
        }
    }
}
