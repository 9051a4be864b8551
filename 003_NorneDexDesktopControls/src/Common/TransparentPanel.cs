/*
 * Paints the panel's background as a fill of BackColor at an adjustable alpha, so whatever lies
 * behind it shows through. Setting Opacity checks the 0–100 range and invalidates the panel, which
 * repaints the fill at the new level.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace NorneDex.Desktop.Controls.Common
{
    public class TransparentPanel : Panel
    {
        /// <summary>
        /// Win32 extended style added in CreateParams: the window is painted only after the sibling
        /// windows beneath it.
        /// </summary>
        private const int WS_EX_TRANSPARENT = 0x20;

        public int Opacity
        {
            get { return opacity; }
            set
            {
                // Out-of-range values throw before the field changes, so opacity always stays
                // within 0–100.
                if (value < 0 || value > 100)
                {
                    throw new ArgumentException("Value must be between 0 and 100");
                }
                opacity = value;
                Invalidate();
            }
        }
        private int opacity = 50; // 0 = fully transparent, 100 = fully opaque

        public TransparentPanel()
        {
            // Enable transparency
            SetStyle(ControlStyles.UserPaint |
                    ControlStyles.ResizeRedraw |
                    ControlStyles.SupportsTransparentBackColor |
                    ControlStyles.AllPaintingInWmPaint,
                    true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TRANSPARENT; // Make the control transparent
                return cp;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Don't call base.OnPaintBackground as we're handling transparency manually
            using (SolidBrush brush = new SolidBrush(Color.FromArgb((opacity * 255 / 100), BackColor)))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }
}
