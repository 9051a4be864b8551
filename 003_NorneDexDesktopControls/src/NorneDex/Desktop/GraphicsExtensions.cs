using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace NorneDex.Desktop
{
    /// <summary>
    /// Rounded rectangles. The radius is that of the corners; it is clamped to half the shorter
    /// side, so radius h/2 on a square draws a circle, and 0 or less draws a plain rectangle.
    /// </summary>
    public static class GraphicsExtensions
    {
        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, Rectangle rectangle, int radius) =>
            graphics.FillRoundedRectangle(brush, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, radius);

        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, int x, int y, int width, int height, int radius)
        {
            if (Math.Min(radius, Math.Min(width, height)) <= 0)
            {
                graphics.FillRectangle(brush, x, y, width, height);
                return;
            }

            using (var path = RoundedRectangle(x, y, width, height, radius))
                graphics.FillPath(brush, path);
        }

        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, int x, int y, int width, int height, int radius)
        {
            if (Math.Min(radius, Math.Min(width, height)) <= 0)
            {
                graphics.DrawRectangle(pen, x, y, width, height);
                return;
            }

            using (var path = RoundedRectangle(x, y, width, height, radius))
                graphics.DrawPath(pen, path);
        }

        private static GraphicsPath RoundedRectangle(int x, int y, int width, int height, int radius)
        {
            var diameter = Math.Min(radius * 2, Math.Min(width, height));
            var path = new GraphicsPath();
            path.AddArc(x, y, diameter, diameter, 180, 90);
            path.AddArc(x + width - diameter, y, diameter, diameter, 270, 90);
            path.AddArc(x + width - diameter, y + height - diameter, diameter, diameter, 0, 90);
            path.AddArc(x, y + height - diameter, diameter, diameter, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
