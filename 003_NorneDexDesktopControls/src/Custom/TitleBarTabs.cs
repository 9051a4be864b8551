using System;
using System.Drawing;
using System.Windows.Forms;
using NorneDex.Desktop.Entities.Enums;
using NorneDex.Desktop.Properties;

namespace NorneDex.Desktop.Controls.Custom
{
    /// <summary>
    /// The Live View and Playback tabs of the title bar. A click on the other tab raises
    /// BeforeTabChange, selects it and raises TabChanged; SetSelected selects without raising them.
    /// </summary>
    public class TitleBarTabs : UserControl
    {
        private readonly Label _liveView;
        private readonly Label _playback;

        public EventHandler BeforeTabChange { get; set; }

        public EventHandler TabChanged { get; set; }

        public Tab SelectedTab { get; private set; }

        public TitleBarTabs()
        {
            _liveView = Add(Strings.Controls_Custom_TitleBarTabs_LiveView, Tab.LiveView);
            _playback = Add(Strings.Controls_Custom_TitleBarTabs_Playback, Tab.Playback);
            SetSelected(Tab.LiveView);
        }

        public void SetSelected(Tab tab)
        {
            SelectedTab = tab;
            _liveView.ForeColor = tab == Tab.LiveView ? Color.White : Color.Gray;
            _playback.ForeColor = tab == Tab.Playback ? Color.White : Color.Gray;
            Invalidate(true);
        }

        private Label Add(string text, Tab tab)
        {
            var label = new Label
            {
                Name = tab.ToString(),
                Text = text,
                Dock = DockStyle.Left,
                Width = 160,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("Lato", 14F)
            };
            label.Click += (sender, e) =>
            {
                if (tab == SelectedTab)
                    return;
                BeforeTabChange?.Invoke(this, EventArgs.Empty);
                SetSelected(tab);
                TabChanged?.Invoke(this, EventArgs.Empty);
            };
            label.Paint += (sender, e) =>
            {
                if (tab == SelectedTab)
                    using (var underline = new SolidBrush(Color.FromArgb(12, 160, 198)))
                        e.Graphics.FillRectangle(underline, 20, label.Height - 4, label.Width - 40, 4);
            };
            Controls.Add(label);
            label.BringToFront();
            return label;
        }
    }
}
