using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace NorneDex.Desktop.Controls.Custom
{
    /// <summary>
    /// An icon and a label that counts the time since ShowLabel, as "Text hh:mm:ss", until
    /// HideLabel. Its width follows the text up to MaxWidth.
    /// </summary>
    public class ElapsedTimeLabel : Control
    {
        private readonly Label _label = new Label { AutoSize = true, ForeColor = Color.White, Font = new Font("Lato", 10F), Left = 22 };
        private readonly Timer _timer = new Timer { Interval = 1000 };
        private readonly Stopwatch _stopwatch = new Stopwatch();

        public ElapsedTimeLabel()
        {
            Image = new PictureBox { Size = new Size(16, 16), Top = 2, SizeMode = PictureBoxSizeMode.StretchImage };
            Height = 20;
            Controls.Add(Image);
            Controls.Add(_label);
            _timer.Tick += (sender, e) => UpdateLabel();
        }

        /// <summary>The icon shown before the time.</summary>
        public PictureBox Image { get; }

        public int MaxWidth { get; set; } = int.MaxValue;

        public void ShowLabel()
        {
            _stopwatch.Restart();
            UpdateLabel();
            _timer.Start();
        }

        public void HideLabel()
        {
            _timer.Stop();
            _stopwatch.Stop();
        }

        private void UpdateLabel()
        {
            var elapsed = _stopwatch.Elapsed;
            _label.Text = $"{Text} {(int)elapsed.TotalHours:00}:{elapsed.Minutes:00}:{elapsed.Seconds:00}";
            Width = Math.Min(MaxWidth, _label.Right);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
