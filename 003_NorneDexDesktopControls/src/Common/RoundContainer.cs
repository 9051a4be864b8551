/*
 * A panel that fills its clip area with the parent's BackColor, then paints its own BackColor as
 * an antialiased rounded rectangle covering its full size.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NorneDex.Desktop.Controls.Common
{
    public class RoundContainer : Panel
    {
        public int Radius { get; set; } = 10;

        public RoundContainer()
        {
            Paint += OnPaint;
        }

        private void OnPaint(object sender, PaintEventArgs e)
        {
            var graphics = e.Graphics;
            using (var backgroundBrush = new SolidBrush(Parent.BackColor))
            {
                graphics.FillRectangle(backgroundBrush, e.ClipRectangle);
            }

            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            using (var backColorBrush = new SolidBrush(BackColor))
            {
                // Radius is read at paint time, so a changed Radius shows only after the next
                // repaint.
                graphics.FillRoundedRectangle(backColorBrush, 0, 0, Width, Height, Radius);
            }
        }
    }
}
