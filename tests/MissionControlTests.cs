/*
 * Drives the mission control screen after App.LogIn: the sites tree, opening cameras by click or
 * drop, PIN sites and the PTZ pad, the stream context menu, grid views and pages, saved layouts
 * and tab switches. The internal static helpers reach the grid, its slots and the tree. They fake
 * mouse, key and drag input by raising the controls' protected handlers on the UI thread, and
 * ExitTests imports them with using static. Most tests open streams from the tree, then poll
 * StreamsPlaying or wait for a dialog before closing the form.
 */
using NorneDex.Desktop;
using NorneDex.Desktop.Controls.Common;
using NorneDex.Desktop.Controls.Custom;
using NorneDex.Desktop.Controls.Dialogs;
using NorneDex.Desktop.Entities.Enums;
using NorneDex.Desktop.Properties;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class MissionControlTests
    {
        /// <summary>
        /// The grid belongs to MissionControlScreen, so these helpers need a logged-in form.
        /// </summary>
        internal static StreamingSplitView Grid(MainForm form) => Ui.Run(() => form.MissionControlScreen.StreamingSplitView);

        /// <summary>
        /// Slot indexes also reach slots the current view does not show, which the one-slot paging
        /// test relies on.
        /// </summary>
        internal static StreamControl Slot(MainForm form, int index) => Ui.Run(() => Grid(form).GetStreamByIndex(index));

        internal static TreeView Tree(MainForm form) => Ui.Run(() => Ui.Find<TreeView>(form.MissionControlScreen, "sitesTree"));

        /// <summary>
        /// Searches depth-first by text. Each node maps to itself when its text matches, or else to
        /// the first match in its subtree, and FirstOrDefault keeps the first non-null. So the
        /// first match in tree order wins, and null means there is none. Because LINQ is lazy, no
        /// later sibling is searched after a hit.
        /// </summary>
        internal static TreeNode Node(MainForm form, string text) => Ui.Run(() =>
        {
            TreeNode Find(TreeNodeCollection nodes) =>
                nodes.Cast<TreeNode>().Select(n => n.Text == text ? n : Find(n.Nodes)).FirstOrDefault(n => n != null);
            return Find(Tree(form).Nodes);
        });

        /// <summary>
        /// Only top-level texts are read, and these are the sites.
        /// </summary>
        internal static string[] Roots(MainForm form) => Ui.Run(() => Tree(form).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

        /// <summary>Presses and releases the mouse on a row of the sites list.</summary>
        internal static void ClickNode(MainForm form, string text)
        {
            var tree = Tree(form);
            var node = Node(form, text);
            Ui.Run(() =>
            {
                // The point lies five pixels into the row and halfway down it. For bounds X=20,
                // Y=40 and height 16 it is (25, 48).
                var point = new Point(node.Bounds.X + 5, node.Bounds.Y + node.Bounds.Height / 2);
                // Down and up at the same point make one left click on that row.
                Ui.Raise(tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
                Ui.Raise(tree, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
            });
        }

        /// <summary>
        /// Waits until the count equals exactly the given number, not at least it.
        /// </summary>
        internal static void WaitForStreams(MainForm form, int count) => Ui.WaitFor(() => Grid(form).StreamsPlaying == count);

        /// <summary>Presses a mouse button on the video of a slot.</summary>
        internal static void Press(StreamControl slot, MouseButtons button, int clicks = 1) =>
            Ui.Raise(Ui.Descendants(slot).OfType<NorneDex.Desktop.Controls.Custom.Stream>().Single(), "OnMouseDown", new MouseEventArgs(button, clicks, 10, 10, 0));

        private static void Drop(StreamControl slot, object data) => Ui.Run(() =>
        {
            // Drag events carry screen coordinates, so (10, 10) in the slot is converted first.
            // DragEnter is raised before DragDrop, with Move allowed and chosen. The data is
            // either a tree node's SiteItemEventArgs or a slot index.
            var point = slot.PointToScreen(new Point(10, 10));
            Ui.Raise(slot, "OnDragEnter", new DragEventArgs(new DataObject(data), 0, point.X, point.Y, DragDropEffects.Move, DragDropEffects.Move));
            Ui.Raise(slot, "OnDragDrop", new DragEventArgs(new DataObject(data), 0, point.X, point.Y, DragDropEffects.Move, DragDropEffects.Move));
        });

        internal static void MenuItem(MainForm form, int slot, string item) => Ui.Run(() =>
        {
            // A right press opens the context menu as a child of the grid, where the item is found
            // by its control name.
            Press(Slot(form, slot), MouseButtons.Right);
            Ui.Click(Grid(form).Controls.OfType<StreamControlContextMenu>().Single().Controls[item]);
        });

        internal static void OpenStreams(MainForm form, params string[] devices)
        {
            foreach (var device in devices)
                ClickNode(form, device);
            // The expected total is devices.Length, so the grid must hold no playing stream
            // beforehand.
            WaitForStreams(form, devices.Length);
        }

        [Fact]
        public void TheSitesListShowsTheAccountSearchesAndSorts()
        {
            using (var server = TestServer.Start())
            {
                var form = App.LogIn(server);
                // The tree starts in the account's own order, and the only child under Head Office
                // is the recorder.
                Assert.Equal(new[] { "Head Office", "Warehouse", "Empty Kiosk" }, Roots(form));
                Assert.Equal(new[] { "Office NVR" }, Ui.Run(() => Node(form, "Head Office").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));

                var search = Ui.Run(() => Ui.Find<RoundTextbox>(form.MissionControlScreen, "txtSearchCamera"));
                // Setting the text is followed by a raised KeyUp. The key itself is arbitrary.
                void Search(string text) => Ui.Run(() =>
                {
                    search.Text = text;
                    Ui.Raise(search, "OnKeyUp", new KeyEventArgs(Keys.E));
                });
                // "gate" matches only under Warehouse, so it is the one root left. Clearing the
                // text brings back all three.
                Search("gate");
                Assert.Equal(new[] { "Warehouse" }, Roots(form));
                Search("");

                // The sort icon reverses the order to Empty Kiosk, Warehouse, Head Office.
                Ui.Run(() => Ui.Click(Ui.Find<PictureBox>(form.MissionControlScreen, "pictureSortOrder")));
                Assert.Equal(new[] { "Empty Kiosk", "Warehouse", "Head Office" }, Roots(form));
                var list = Ui.Run(() => Ui.Find<SitesListControl>(form.MissionControlScreen, "SitesListControl"));
                // The menu item is reached through a private field. With the direction reversed by
                // the icon, alphabetical order comes out descending: Warehouse, Head Office, Empty
                // Kiosk.
                Ui.Run(() => Ui.Field<ToolStripMenuItem>(list, "mnuAlphabeticalOrder").PerformClick());
                Assert.Equal(new[] { "Warehouse", "Head Office", "Empty Kiosk" }, Roots(form));
                App.Close(form);
            }
        }

        [Fact]
        public void ACameraOpensByClickOrDropAndAFullGridOrARefusingDeviceSaysSo()
        {
            using (var server = TestServer.Start())
            {
                // The grid has one slot, no automatic view change, and site names shown in the
                // video windows.
                var form = App.LogIn(server, s =>
                {
                    s.SplitViewSelection = SplitView.One;
                    s.AutoChangeSplitView = false;
                    s.ShowSiteNameInCameraWindow = true;
                });
                OpenStreams(form, "Entrance");
                // Slot 0 carries a label with the site name, Head Office.
                Assert.Contains(Ui.Run(() => Ui.Descendants(Slot(form, 0)).OfType<Label>().Select(l => l.Text).ToList()), t => t == "Head Office");

                // With the single slot taken, opening Lobby brings up an ErrorWithAction offer.
                // Accepting it switches to a 2×2 view and plays both streams.
                ClickNode(form, "Lobby");
                var offer = App.Dialog<ErrorWithAction>(form, "ErrorWithAction");
                Ui.Run(() => Ui.Click(Ui.Find<GradientButton>(offer, "btnAction")));
                WaitForStreams(form, 2);
                Assert.Equal(SplitView.TwoByTwo, Ui.Run(() => Grid(form).CurrentView));

                // A tree node's Tag holds the SiteItemEventArgs used as drag data. Dropping it on
                // slot 3, the fourth slot of 2×2, opens Corridor there.
                var corridor = Ui.Run(() => (SiteItemEventArgs)Node(form, "Corridor").Tag);
                Drop(Slot(form, 3), corridor);
                WaitForStreams(form, 3);
                Assert.Equal("Corridor", Ui.Run(() => Slot(form, 3).ConnectionInfo.DeviceName));

                // Parking cannot be connected, so an Error dialog with the cannot-connect title
                // appears.
                ClickNode(form, "Parking");
                Assert.Equal(Strings.Controls_Custom_StreamingSplitView_CannotConnectToStreamTitle, App.Dialog<Error>(form, "Error").DialogBase.Title);
                App.Close(form);
            }
        }

        [Fact]
        public void APinSiteAsksForItsPinAndThePtzPadMovesItsCamera()
        {
            using (var server = TestServer.Start())
            {
                var form = App.LogIn(server);
                // Gate PTZ sits on the PIN site, so clicking it asks for the PIN first.
                ClickNode(form, "Gate PTZ");
                var pin = App.Dialog<PinCode>(form, "PinCode");
                void Enter(string code) => Ui.Run(() =>
                {
                    Ui.Find<RoundTextbox>(pin, "txtPinCode").Text = code;
                    Ui.Click(Ui.Find<GradientButton>(pin, "btnLoginToSite"));
                });
                // The wrong code shows the failure label. The right one opens the stream and keeps
                // the site session under site id 11.
                Enter("0000");
                Ui.WaitFor(() => Ui.Find<Label>(pin, "lblLoginFailed").Visible);
                Enter("4321");
                WaitForStreams(form, 1);
                Assert.True(Ui.Run(() => form.MissionControlScreen.SiteSessions.ContainsKey(11)));

                var pad = Ui.Run(() => Ui.Find<PtzControls>(form.MissionControlScreen, "PtzControls"));
                Ui.WaitFor(() => pad.Visible);
                var up = Ui.Run(() => Ui.Find<PictureBox>(pad, "btnPtzUp"));
                // Saves the whole grid to a temporary JPEG and averages the brightness of a 200 by
                // 25 pixel block, x 20 to 219 and y 305 to 329, which is 5000 pixels in all.
                double PtzTextBrightness()
                {
                    var file = Ui.Run(() => Grid(form).CaptureImage(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpg")));
                    using (var image = new Bitmap(file))
                        return Enumerable.Range(20, 200).SelectMany(x => Enumerable.Range(305, 25).Select(y => image.GetPixel(x, y).GetBrightness())).Average();
                }
                // Holding Up must raise that average by more than 0.05 over the still frame, and
                // releasing it must bring the average back under that mark.
                var still = PtzTextBrightness();
                Ui.Run(() => Ui.Raise(up, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
                Ui.WaitOnTestThread(() => PtzTextBrightness() > still + 0.05);
                Ui.Run(() => Ui.Raise(up, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
                Ui.WaitOnTestThread(() => PtzTextBrightness() < still + 0.05);

                // Selecting slot 0 makes the next tree click replace its stream, so Corridor takes
                // that slot and one stream keeps playing.
                Ui.Run(() => Press(Slot(form, 0), MouseButtons.Left));
                ClickNode(form, "Corridor");
                Ui.WaitFor(() => Slot(form, 0).ConnectionInfo.DeviceName == "Corridor" && Grid(form).StreamsPlaying == 1);
                // Corridor has no PTZ, so the pad hides and the grid's Ptz turns null.
                Ui.WaitFor(() => !pad.Visible && Grid(form).Ptz == null);
                App.Close(form);
            }
        }

        [Fact]
        public void TheStreamMenuTogglesSoundVoiceAndRecordingTakesASnapshotAndStops()
        {
            using (var server = TestServer.Start())
            {
                var form = App.LogIn(server);
                // LogIn set a fresh temporary download folder, so the Single checks below see only
                // this test's files.
                var downloads = Context.UserSettings.DownloadDirectory;
                OpenStreams(form, "Entrance", "Lobby");
                var grid = Grid(form);

                // Each item toggles. The first press turns sound or voice on for the selected
                // stream, and the second turns it off, which is checked on the grid-wide flag.
                MenuItem(form, 0, "StartAudio");
                Ui.WaitFor(() => grid.SelectedStreamSoundPlaying);
                MenuItem(form, 0, "StartAudio");
                Ui.WaitFor(() => !grid.SoundPlaying);
                MenuItem(form, 0, "StartVoice");
                Ui.WaitFor(() => grid.SelectedStreamVoiceActivated);
                MenuItem(form, 0, "StartVoice");
                Ui.WaitFor(() => !grid.VoiceActivated);

                MenuItem(form, 0, "StartRecording");
                Ui.WaitFor(() => grid.SelectedStreamRecording);
                // The elapsed label shows the recording text followed by a time under one minute,
                // such as " 00:00:03".
                Ui.WaitFor(() => Ui.Descendants(Slot(form, 0)).OfType<ElapsedTimeLabel>().Any(l => l.Controls.OfType<Label>().Single().Text.StartsWith(Strings.Controls_Custom_Stream_Recording + " 00:00:")));
                MenuItem(form, 0, "StartRecording");
                Ui.WaitFor(() => !grid.SelectedStreamRecording);
                // Stopping leaves exactly one non-empty recording_ file.
                Assert.True(new FileInfo(Directory.GetFiles(downloads, "recording_*").Single()).Length > 0);

                MenuItem(form, 0, "TakeSnapshot");
                // The test waits for the snapshot file, then checks that it is a JPEG.
                Ui.WaitFor(() => Directory.GetFiles(downloads, "capture_*.jpg").Any());
                using (var snapshot = Image.FromFile(Directory.GetFiles(downloads, "capture_*.jpg").Single()))
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, snapshot.RawFormat.Guid);

                // StopVideo ends only slot 0's stream. StopAllVideos, taken from slot 1's menu,
                // ends the rest.
                MenuItem(form, 0, "StopVideo");
                WaitForStreams(form, 1);
                MenuItem(form, 1, "StopAllVideos");
                WaitForStreams(form, 0);
                App.Close(form);
            }
        }

        [Fact]
        public void TheGridChangesPagesSwapsSlotsAndGoesFullScreen()
        {
            using (var server = TestServer.Start())
            {
                var form = App.LogIn(server, s => s.SplitViewSelection = SplitView.TwoByTwo);
                OpenStreams(form, "Entrance", "Lobby");
                var mcs = Ui.Run(() => form.MissionControlScreen);
                void ChooseView(string button)
                {
                    // Opens the view dialog from the ChangeView icons, then picks the size and
                    // saves in one UI-thread run.
                    Ui.Run(() => Ui.Click(Ui.Find<SplitViewIcons>(mcs, "ChangeView")));
                    var selection = App.Dialog<SplitViewSelection>(form, "SplitViewSelection");
                    Ui.Run(() =>
                    {
                        Ui.Click(Ui.Find<GradientButton>(selection, button));
                        Ui.Click(Ui.Find<GradientButton>(selection, "btnSaveSettings"));
                    });
                }

                ChooseView("btnSplitTo9");
                Assert.Equal(SplitView.ThreeByThree, Ui.Run(() => Grid(form).CurrentView));
                // A 3×3 view holds nine StreamControl children.
                Assert.Equal(9, Ui.Run(() => Grid(form).Controls.OfType<StreamControl>().Count()));

                ChooseView("btnSplitTo1");
                // In the one-slot view, slot 1 (Lobby) is taken before paging. NextView then shows
                // that very control as the grid's only child.
                var second = Slot(form, 1);
                Assert.True(Ui.Run(() => Ui.Find<GradientButton>(mcs, "NextView").Visible));
                Ui.Run(() => Ui.Click(Ui.Find<GradientButton>(mcs, "NextView")));
                Assert.Same(second, Ui.Run(() => Grid(form).Controls.OfType<StreamControl>().Single()));
                // Narrowing the form by 40 pixels keeps the page, and the shown slot is resized to
                // fill the grid.
                Ui.Run(() => form.Width -= 40);
                Assert.Same(second, Ui.Run(() => Grid(form).Controls.OfType<StreamControl>().Single()));
                Assert.Equal(Ui.Run(() => Grid(form).Size), Ui.Run(() => second.Size));

                ChooseView("btnSplitTo4");
                var first = Slot(form, 0);
                // Pressing slot 0 selects it. Dropping index 0 on slot 2 then moves that control
                // to index 2.
                Ui.Run(() => Press(first, MouseButtons.Left));
                Drop(Slot(form, 2), 0);
                Assert.Same(first, Slot(form, 2));

                // A double-click moves the slot into a separate form sized to its screen, and
                // Escape on that form puts the slot back in the main form. The click is posted,
                // and the test then polls for the new form.
                Ui.Post(() => Press(first, MouseButtons.Left, 2));
                Ui.WaitFor(() => first.FindForm() != form && first.FindForm() != null);
                var fullScreen = Ui.Run(() => first.FindForm());
                Assert.Equal(Screen.GetBounds(first).Size, Ui.Run(() => fullScreen.Size));
                Ui.Run(() => Ui.Raise(fullScreen, "OnKeyDown", new KeyEventArgs(Keys.Escape)));
                Ui.WaitFor(() => first.FindForm() == form);
                App.Close(form);
            }
        }

        [Fact]
        public void ALayoutIsSavedOpenedFromTheFavouritesRenamedAndDeleted()
        {
            using (var server = TestServer.Start())
            {
                var form = App.LogIn(server);
                OpenStreams(form, "Entrance", "Lobby");
                // Saving names the open layout Morning, which then shows up as a tree node.
                Ui.Run(() => Ui.Click(Ui.Find<GradientButton>(form, "BtnSaveEnvironment")));
                var save = App.Dialog<SaveEnvironment>(form, "SaveEnvironment");
                Ui.Run(() =>
                {
                    Ui.Find<RoundTextbox>(save, "txtName").Text = "Morning";
                    Ui.Click(Ui.Find<GradientButton>(save, "BtnSave"));
                });
                Ui.WaitFor(() => Node(form, "Morning") != null);

                // With every stream stopped, clicking the saved layout reopens its two streams.
                Ui.Run(() => Grid(form).StopAllStreams());
                WaitForStreams(form, 0);
                ClickNode(form, "Morning");
                WaitForStreams(form, 2);

                var tree = Tree(form);
                // Hovering a layout node shows buttons inside the tree. The 14-pixel-wide one
                // renames the layout and the 20-pixel-wide one deletes it.
                GradientButton HoverButton(string layout, int size) => Ui.Run(() =>
                {
                    Ui.Raise(tree, "OnNodeMouseHover", new TreeNodeMouseHoverEventArgs(Node(form, layout)));
                    return tree.Controls.OfType<GradientButton>().Single(b => b.Width == size);
                });
                Ui.Run(() => Ui.Click(HoverButton("Morning", 14)));
                var rename = App.Dialog<SaveEnvironment>(form, "SaveEnvironment");
                Ui.Run(() =>
                {
                    Ui.Find<RoundTextbox>(rename, "txtName").Text = "Evening";
                    Ui.Click(Ui.Find<GradientButton>(rename, "BtnSave"));
                });
                Ui.WaitFor(() => Node(form, "Evening") != null && Node(form, "Morning") == null);

                Ui.Run(() => Ui.Click(HoverButton("Evening", 20)));
                var confirm = App.Dialog<Confirm>(form, "Confirm");
                Ui.Run(() => Ui.Click(Ui.Find<GradientButton>(confirm, "BtnYes")));
                Ui.WaitFor(() => Node(form, "Evening") == null);
                // After deletion the shared layout list is empty, as Morning was the only layout.
                Assert.Empty(Context.Environments);
                App.Close(form);
            }
        }

        [Fact]
        public void LeavingLiveViewStopsTheStreamsAndComingBackRestoresThem()
        {
            using (var server = TestServer.Start())
            {
                // With this setting on, coming back to live view asks whether to restore the
                // streams.
                var form = App.LogIn(server, s => s.AskToRestoreLiveViewStreams = true);
                OpenStreams(form, "Entrance", "Lobby");
                var tabs = Ui.Run(() => Ui.Find<TitleBarTabs>(form, "Tabs"));

                // Switching to Playback stops the live streams, makes Playback the active tab and
                // shows the date selector.
                Ui.Run(() => Ui.Click(Ui.Find<Label>(tabs, "Playback")));
                WaitForStreams(form, 0);
                Assert.Equal(Tab.Playback, Context.ActiveTab);
                Assert.True(Ui.Run(() => Ui.Find<DateSelector>(form.MissionControlScreen, "DateSelector").Visible));

                Ui.Run(() => Ui.Click(Ui.Find<Label>(tabs, "LiveView")));
                // Back on Live View a ConfirmWithAction dialog offers the restore, and OK brings
                // both streams back.
                var restore = App.Dialog<ConfirmWithAction>(form, "ConfirmWithAction");
                Ui.Run(() => Ui.Click(Ui.Find<GradientButton>(restore, "BtnOK")));
                WaitForStreams(form, 2);
                App.Close(form);
            }
        }
    }
}
