/*
 * A square control that paints one media transport glyph with GDI+ shapes, optionally over a
 * circle. OnPaint clears to BackColor, fixes a drawing square inset 8 px from each side and 1 px
 * from the top, then passes it to one Draw method chosen by IconStyle. Each Draw method centers
 * its shape in that square using integer fractions of its size and switches to IconDisabledColor
 * when the control is disabled. Only IconStyle repaints when set; the other properties take effect
 * at the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NorneDex.Desktop.Controls.Custom
{
    public class PlaybackIcon : UserControl
    {
        private Icon _iconStyle;
        private IContainer components;
        /// <summary>
        /// Read in OnPaint; setting it does not repaint.
        /// </summary>
        public bool ShowCircle { get; set; }
        public Icon IconStyle
        {
            get
            {
                return _iconStyle;
            }
            set
            {
                _iconStyle = value;
                Invalidate();
            }
        }
        public bool DropCircleShadow { get; set; } = true;
        public Color MainCircleColor { get; set; } = Color.FromArgb(27, 33, 41);
        public Color IconColor { get; set; } = Color.White;
        public Color IconSecondColor { get; set; } = Color.FromArgb(216, 216, 216);
        public Color IconDisabledColor { get; set; } = Color.Gray;
        /// <summary>
        /// Inside this class the name Icon refers to this enum, not System.Drawing.Icon.
        /// </summary>
        public enum Icon
        {
            Play,
            Pause,
            FastForward,
            FastBackward,
            SkipForward,
            SkipBackward
        }
        /// <summary>
        /// Squares the control once from its width; later resizes are not kept square.
        /// </summary>
        public PlaybackIcon()
        {
            if (Height != Width)
            {
                Height = Width;
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;

            g.Clear(this.BackColor);

            // Example: width 40 gives a 24 px square from x 8 to 32, starting at y 1.
            var offset = 8;
            var x = offset;
            var y = 1;
            var size = Width - offset * 2;

            if (ShowCircle)
            {
                DrawCircle(g, x, y, size, DropCircleShadow);
            }

            switch (IconStyle)
            {
                case Icon.Play:
                    DrawPlay(g, x, y, size);
                    break;
                case Icon.Pause:
                    DrawPause(g, x, y, size);
                    break;
                case Icon.FastForward:
                    DrawFastForward(g, x, y, size);
                    break;
                case Icon.SkipForward:
                    DrawSkipForward(g, x, y, size);
                    break;
                case Icon.FastBackward:
                    DrawFastBackward(g, x, y, size);
                    break;
                case Icon.SkipBackward:
                    DrawSkipBackward(g, x, y, size);
                    break;
                default:
                    break;
            }
        }

        private void DrawCircle(Graphics g, int x, int y, int size, bool includeShadow = false)
        {
            // First paints MainCircleColor at alpha 50, shifted down by 5% of size; when
            // includeShadow is true an opaque circle at the unshifted y is drawn over it, leaving
            // the translucent edge showing below.
            using (SolidBrush solidBrush = new SolidBrush(Color.FromArgb(50, MainCircleColor.R, MainCircleColor.G, MainCircleColor.B)))
            {
                g.FillEllipse(solidBrush, x, y + Convert.ToInt32(size * 0.05), size, size);
            }

            if (includeShadow)
            {
                using (SolidBrush solidBrush = new SolidBrush(MainCircleColor))
                {
                    g.FillEllipse(solidBrush, x, y, size, size);
                }
            }
        }
        private void DrawPlay(Graphics g, int x, int y, int size)
        {
            using (SolidBrush solidBrush = new SolidBrush(Enabled ? IconColor : IconDisabledColor))
            {
                // A triangle with side size / 3 centered in the square; e.g. size 24 gives degree
                // 8 and startX 8 + 12 - 4 = 16.
                var degree = size / 3;
                var startX = x + size / 2 - degree / 2;
                var startY = y + size / 2 - degree / 2;
                Point[] points = { new Point(startX, startY), new Point(startX, startY + degree), new Point(startX + degree, startY + degree / 2) };
                g.FillPolygon(solidBrush, points);
            }
        }
        private void DrawPause(Graphics g, int x, int y, int size)
        {
            // Two bars 3 px wide and a quarter of size high, spaced pauseLineSize apart; size 24
            // gives 6, with bars at x 16 and 22.
            var pauseLineSize = size / 4;
            using (SolidBrush solidBrush = new SolidBrush(Enabled ? IconColor : IconDisabledColor))
            {
                var startedX = x + size / 2 - pauseLineSize / 2 - 1;
                var startedY = y + size / 2 - pauseLineSize / 2;

                g.FillRectangle(solidBrush, startedX, startedY, 3, pauseLineSize);
                g.FillRectangle(solidBrush, startedX + pauseLineSize, startedY, 3, pauseLineSize);
            }
        }
        private void DrawFastForward(Graphics g, int x, int y, int size)
        {
            // Two triangles side by side, each degree wide; the left one is filled with
            // IconSecondColor and the right one with IconColor, held in secondColor. Size 24 gives
            // degree 6, with triangles at x 14 and 20.
            var degree = size / 4;
            var secondColor = Enabled ? IconColor : IconDisabledColor;
            using (SolidBrush solidBrush = new SolidBrush(Enabled ? IconSecondColor : IconDisabledColor))
            {
                var startX = x + size / 2 - degree / 2 - degree / 2;
                var startY = y + size / 2 - degree / 2;
                Point[] points = { new Point(startX, startY), new Point(startX, startY + degree), new Point(startX + degree, startY + degree / 2) };
                g.FillPolygon(solidBrush, points);
            }

            using (SolidBrush solidBrush = new SolidBrush(secondColor))
            {
                var startX = x + size / 2 - degree / 2 + degree / 2;
                var startY = y + size / 2 - degree / 2;
                Point[] points = { new Point(startX, startY), new Point(startX, startY + degree), new Point(startX + degree, startY + degree / 2) };
                g.FillPolygon(solidBrush, points);
            }
        }
        private void DrawSkipForward(Graphics g, int x, int y, int size)
        {
            // One triangle with a 2 px bar at its tip.
            var degree = size / 4;
            using (SolidBrush solidBrush = new SolidBrush(Enabled ? IconColor : IconDisabledColor))
            {
                var startX = x + size / 2 - degree / 2 - 1;
                var startY = y + size / 2 - degree / 2;
                Point[] points = { new Point(startX, startY), new Point(startX, startY + degree), new Point(startX + degree, startY + degree / 2) };
                g.FillPolygon(solidBrush, points);
                g.FillRectangle(solidBrush, startX + degree, startY, 2, degree);
            }
        }
        private void DrawFastBackward(Graphics g, int x, int y, int size)
        {
            // Mirror of DrawFastForward with the triangles pointing left; the right one uses
            // IconSecondColor and the left one IconColor.
            var degree = size / 4;
            var secondColor = Enabled ? IconColor : IconDisabledColor;
            using (SolidBrush solidBrush = new SolidBrush(Enabled ? IconSecondColor : IconDisabledColor))
            {
                var startX = x + size / 2 - degree / 2 + degree / 2;
                var startY = y + size / 2 - degree / 2;
                Point[] points = { new Point(startX + degree, startY), new Point(startX + degree, startY + degree), new Point(startX, startY + degree / 2) };
                g.FillPolygon(solidBrush, points);
            }

            using (SolidBrush solidBrush = new SolidBrush(secondColor))
            {
                var startX = x + size / 2 - degree / 2 - degree / 2;
                var startY = y + size / 2 - degree / 2;
                Point[] points = { new Point(startX + degree, startY), new Point(startX + degree, startY + degree), new Point(startX, startY + degree / 2) };
                g.FillPolygon(solidBrush, points);
            }
        }
        private void DrawSkipBackward(Graphics g, int x, int y, int size)
        {
            // Bar first, then a left-pointing triangle starting 2 px to its right.
            var degree = size / 4;
            using (SolidBrush solidBrush = new SolidBrush(Enabled ? IconColor : IconDisabledColor))
            {
                var startX = x + size / 2 - degree / 2 - 1;
                var startY = y + size / 2 - degree / 2;
                g.FillRectangle(solidBrush, startX, startY, 2, degree);
                Point[] points = { new Point(startX + 2 + degree, startY), new Point(startX + 2 + degree, startY + degree), new Point(startX + 2, startY + degree / 2) };
                g.FillPolygon(solidBrush, points);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates the components container and sets AutoScaleMode.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
