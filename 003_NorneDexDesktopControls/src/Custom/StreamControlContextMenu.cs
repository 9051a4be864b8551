using System;
using System.Drawing;
using System.Windows.Forms;
using NorneDex.Desktop.Properties;

namespace NorneDex.Desktop.Controls.Custom
{
    /// <summary>
    /// The menu of a stream slot. Its items are named for the actions StreamingSplitView takes;
    /// their labels follow the stream's state. A click raises ItemClick and closes the menu.
    /// </summary>
    public class StreamControlContextMenu : Control
    {
        private const int ItemHeight = 30;
        private static readonly string[] ItemNames = { "StopVideo", "StopAllVideos", "StartAudio", "StartVoice", "StartRecording", "TakeSnapshot" };

        public event EventHandler ItemClick;

        private StreamControl _streamControl;

        /// <summary>
        /// The slot the menu acts on; setting it labels the items for that slot.
        /// </summary>
        public StreamControl StreamControl
        {
            get => _streamControl;
            set
            {
                _streamControl = value;
                SetMenuItems();
            }
        }

        public StreamControlContextMenu()
        {
            BackColor = Color.FromArgb(33, 42, 51);
            Size = new Size(200, ItemNames.Length * ItemHeight);
            for (var i = 0; i < ItemNames.Length; i++)
            {
                var item = new Label
                {
                    Name = ItemNames[i],
                    Bounds = new Rectangle(0, i * ItemHeight, Width, ItemHeight),
                    TextAlign = ContentAlignment.MiddleLeft,
                    Padding = new Padding(10, 0, 0, 0),
                    ForeColor = Color.White,
                    Font = new Font("Lato", 10F)
                };
                item.MouseEnter += (sender, e) => item.BackColor = Color.FromArgb(12, 160, 198);
                item.MouseLeave += (sender, e) => item.BackColor = BackColor;
                item.Click += (sender, e) =>
                {
                    ItemClick?.Invoke(this, new ContextMenuItemEventArgs(item.Name));
                    Parent?.Controls.Remove(this);
                };
                Controls.Add(item);
            }
        }

        /// <summary>
        /// Labels the items for the stream's sound, voice and recording; only "stop all videos"
        /// works while the stream isn't playing.
        /// </summary>
        public void SetMenuItems()
        {
            var streaming = StreamControl?.Streaming == true;
            SetItem("StopVideo", Strings.Controls_Custom_StreamControlContextMenu_StopVideo, streaming);
            SetItem("StopAllVideos", Strings.Controls_Custom_StreamControlContextMenu_StopAllVideos, true);
            SetItem("StartAudio", StreamControl?.SoundPlaying == true ? Strings.Controls_Custom_StreamControlContextMenu_StopAudio : Strings.Controls_Custom_StreamControlContextMenu_StartAudio, streaming);
            SetItem("StartVoice", StreamControl?.VoiceActivated == true ? Strings.Controls_Custom_StreamControlContextMenu_TurnVoiceOff : Strings.Controls_Custom_StreamControlContextMenu_TurnVoiceOn, streaming);
            SetItem("StartRecording", StreamControl?.Recording == true ? Strings.Controls_Custom_StreamControlContextMenu_StopRecording : Strings.Controls_Custom_StreamControlContextMenu_StartRecording, streaming);
            SetItem("TakeSnapshot", Strings.Controls_Custom_StreamControlContextMenu_TakeSnapshot, streaming);
        }

        private void SetItem(string name, string text, bool enabled)
        {
            var item = Controls[name];
            item.Text = text;
            item.Enabled = enabled;
        }
    }

    public class ContextMenuItemEventArgs : EventArgs
    {
        public ContextMenuItemEventArgs(string itemName)
        {
            ItemName = itemName;
        }

        public string ItemName { get; }
    }
}
