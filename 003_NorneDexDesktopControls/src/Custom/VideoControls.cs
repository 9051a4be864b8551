using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorneDex.Desktop.Controls.Custom
{
    public partial class VideoControls : UserControl
    {
        
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Event to fire when one of the contols button is clicked")]
        public event EventHandler VideoControlButtonClick;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Event to fire when one of the contols mouse down")]
        public event EventHandler VideoControlButtonMouseDown;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Event to fire when one of the contols mouse up")]
        public event EventHandler VideoControlButtonMouseUp;

        public VideoControls()
        {
            InitializeComponent();
        }

        public void ShowPlay()
        {
            BtnPlayPause.IconStyle = PlaybackIcon.Icon.Play;
        }

        public void ShowPause()
        {
            BtnPlayPause.IconStyle = PlaybackIcon.Icon.Pause;
        }

        /// <summary>
        /// Same effect as ShowPlay.
        /// </summary>
        public void ResetControls()
        {
            BtnPlayPause.IconStyle = PlaybackIcon.Icon.Play;
        }
        

        private void VideoControlButton_Clicked(object sender, EventArgs e)
        {
            VideoControlClickEventArgs eventArgs = GetClickEventArgs(sender);
            // The sender is this control, not the button; hosts tell buttons apart only by the
            // Icon in the args.
            VideoControlButtonClick?.Invoke(this, eventArgs);
        }

        private void VideoControlButton_MouseDown(object sender, MouseEventArgs e)
        {
            VideoControlClickEventArgs eventArgs = GetClickEventArgs(sender);
            VideoControlButtonMouseDown?.Invoke(this, eventArgs);
        }

        private void VideoControlButton_MouseUp(object sender, MouseEventArgs e)
        {
            VideoControlClickEventArgs eventArgs = GetClickEventArgs(sender);
            VideoControlButtonMouseUp?.Invoke(this, eventArgs);
        }

        private VideoControlClickEventArgs GetClickEventArgs(object sender)
        {
            // The action is read from the button's designer Name minus "Btn", so renaming a button
            // silently breaks its case; an unmatched name leaves Icon at its default value. The
            // sender must be a PlaybackIcon or the cast throws.
            string operation = ((PlaybackIcon)sender).Name.Replace("Btn", string.Empty);
            var eventArgs = new VideoControlClickEventArgs();
            switch (operation)
            {
                case "PlayPause":
                    // Reports the icon shown at the moment of the event, so if a host handler
                    // swaps it, later events from the same press report the new icon.
                    eventArgs.Icon = this.BtnPlayPause.IconStyle;
                    break;
                case "SkipForward":
                    eventArgs.Icon = PlaybackIcon.Icon.SkipForward;
                    break;

                case "FastForward":
                    eventArgs.Icon = PlaybackIcon.Icon.FastForward;
                    break;

                // Matches the plural control name "BtnFastBackwards", not the enum member.
                case "FastBackwards":
                    eventArgs.Icon = PlaybackIcon.Icon.FastBackward;
                    break;

                case "SkipBackward":
                    eventArgs.Icon = PlaybackIcon.Icon.SkipBackward;
                    break;
            }

            return eventArgs;
        }

        private void BtnPlayPause_MouseDown(object sender, MouseEventArgs e)
        {
           
        }

        private void BtnPlayPause_MouseUp(object sender, MouseEventArgs e)
        {
        }
    }

    public class VideoControlClickEventArgs : EventArgs
    {
        public PlaybackIcon.Icon Icon { get; set; }
    }
}
