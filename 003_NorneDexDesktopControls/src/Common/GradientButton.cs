/*
 * Custom-paints a button as a rounded shape: a top-to-bottom gradient chosen by hover state, or
 * one flat color when disabled. It can add an offset shadow and a 3D border that looks raised or,
 * while the mouse is held down, lowered. Centered text and an optional image are then drawn on
 * top. Mouse handlers only set the _mouseOver and _mouseDown flags. OnPaint reads those flags on
 * each repaint, so the flags decide how the next paint looks. The image is placed by
 * GetImageDestinationRect, which uses CalculateLeftTopEdge to turn ImageAlign into a top-left
 * point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NorneDex.Desktop.Controls.Common
{
    public class GradientButton : ButtonBase
    {
        /// <summary>
        /// Inset in pixels between the outer 3D edge and the inner gradient face; with the default
        /// 2 the face is 4 pixels narrower and shorter than the edge.
        /// </summary>
        private int _border3dSize = 2;

        /// <summary>
        /// Set by MouseEnter and MouseMove, cleared by MouseLeave; OnPaint uses it to pick the On
        /// or Off gradient pair.
        /// </summary>
        private bool _mouseOver;

        /// <summary>
        /// ColorOn1 and ColorOn2 are the top and bottom gradient colors used while the pointer is
        /// over an enabled button.
        /// </summary>
        public Color ColorOn1 { get; set; }

        public Color ColorOn2 { get; set; }

        /// <summary>
        /// ColorOff1 and ColorOff2 are the gradient pair used while the pointer is elsewhere.
        /// </summary>
        public Color ColorOff1 { get; set; }

        public Color ColorOff2 { get; set; }

        [Browsable(true)]
        [Category("Appearance")]
        [Description("Stretch the image to the size of the button")]
        public bool StretchImage { get; set; }

        [Browsable(true)]
        [Category("Appearance")]
        [Description("Image to be displayed while the button is inactive")]
        public Image ImageDisabled { get; set; }

        [Browsable(true)]
        [Category("Appearance")]
        [Description("Paint the border to give 3d appearance")]
        public bool Border3d
        {
            get => _border3d;
            set
            {
                _border3d = value;
                Invalidate();
            }
        }

        [Browsable(true)]
        [Category("Appearance")]
        [Description("Paint the border to give 3d appearance")]
        public int Border3dSize
        {
            get => _border3dSize;
            set
            {
                _border3dSize = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Corner radius passed to every FillRoundedRectangle call in this class, for the shadow,
        /// the edge and the face alike.
        /// </summary>
        public int Radius { get; set; } = 10;

        /// <summary>
        /// True between MouseDown and MouseUp; with Border3d on, it switches the drawing to
        /// DrawButtonLowered.
        /// </summary>
        private bool _mouseDown;
        private bool _border3d;

        // shadow
        private int _shadowShift = 2;

        private Color _shadowColor = Color.Black;

        [Browsable(true)]
        [Category("Appearance")]
        [Description("Paint a shadow to the button")]
        public bool Shadow
        {
            get => _shadow;
            set
            {
                _shadow = value;
                Invalidate();
            }
        }

        [Browsable(true)]
        [Category("Appearance")]
        [Description("The number of pixels the shadow is shifted")]
        public int ShadowShift
        {
            get => _shadowShift;
            set
            {
                _shadowShift = value;
                Invalidate();
            }
        }

        [Browsable(true)]
        [Category("Appearance")]
        [Description("The color of the shadow")]
        public Color ShadowColor
        {
            get => _shadowColor;
            set
            {
                _shadowColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Used as both gradient ends when Enabled is false, so a disabled button is one flat
        /// color.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        [Description("Color when button is inactive")]
        public Color ColorDisabled { get; set; } = Color.Gray;

        private bool _shadow;

        /// <summary>
        /// With UserPaint and AllPaintingInWmPaint set, OnPaint does all the drawing, and
        /// ResizeRedraw repaints the whole button when its size changes.
        /// </summary>
        public GradientButton()
        {
            DoubleBuffered = true;

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            MouseEnter += OnMouseEnter;
            // MouseMove goes to the same handler as MouseEnter, so the hover flag is set again
            // while the pointer moves over the button.
            MouseMove += OnMouseEnter;
            MouseLeave += OnMouseLeave;

            MouseDown += GradientButton_MouseDown;
            MouseUp += GradientButton_MouseUp;
        }

        private void GradientButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Invalidates only when the flag actually changes, so repeated events cause no extra
            // repaints.
            if (_mouseDown)
            {
                _mouseDown = false;
                Invalidate();
            }
        }

        private void GradientButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (_mouseDown == false)
            {
                _mouseDown = true;
                Invalidate();
            }
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            _mouseOver = false;
        }

        private void OnMouseEnter(object sender, EventArgs e)
        {
            _mouseOver = true;
        }

        /// <summary>
        /// Paints in layers, each over the last: parent-colored background, shadow, body (3D or
        /// flat), text, then image.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;

            Color startColor;
            Color endColor;

            if (!Enabled)
            {
                startColor = endColor = ColorDisabled;
            }
            else
            {
                if (_mouseOver)
                {
                    startColor = ColorOn1;
                    endColor = ColorOn2;
                }
                else
                {
                    startColor = ColorOff1;
                    endColor = ColorOff2;
                }
            }

            // The 90 degree angle runs the gradient vertically, with startColor at the top and
            // endColor at the bottom.
            using (var backColorBrush = new LinearGradientBrush(ClientRectangle, startColor, endColor, 90f))
            using (var brush = new SolidBrush(Parent.BackColor))
            {
                // Fills the full client area with the parent's BackColor first, so the corners
                // outside the rounded shape match the surface behind the button.
                g.FillRectangle(brush, ClientRectangle);
                g.SmoothingMode = SmoothingMode.AntiAlias;

                var rect = ClientRectangle;
                // Shrinks the body by the shift and draws a same-sized shadow offset by it; for a
                // 100x40 button with shift 2, the body is 98x38 at (0,0) and the shadow 98x38 at
                // (2,2), showing along the right and bottom.
                if (_shadow)
                {
                    rect.Width -= _shadowShift;
                    rect.Height -= _shadowShift;

                    var shadowRect = new Rectangle(_shadowShift, _shadowShift, rect.Width, rect.Height);
                    using (var shadowBrush = new SolidBrush(_shadowColor))
                    {
                        g.FillRoundedRectangle(shadowBrush, shadowRect, Radius);
                    }
                }

                if (_border3d)
                {
                    // Pulls every side in by one pixel, so the 3D edge sits just inside the body
                    // area.
                    rect.Inflate(-1, -1);

                    // A pressed but disabled button still draws raised.
                    if (_mouseDown && Enabled)
                    {
                        DrawButtonLowered(g, rect, startColor, endColor);
                    }
                    else
                    {
                        DrawButtonRaised(g, rect, startColor, endColor);
                    }
                }
                else
                {
                    // The flat body fills one pixel less in width and height.
                    rect.Width -= 1;
                    rect.Height -= 1;
                    g.FillRoundedRectangle(backColorBrush, rect, Radius);
                }
            }

            // The RightToLeft flag is passed to the text layout only when RightToLeft is Yes;
            // otherwise no format flags are set.
            StringFormatFlags format = RightToLeft == RightToLeft.Yes ? StringFormatFlags.DirectionRightToLeft : 0;

            // The text uses a fixed Lato 13 font built on each paint, not the control's Font
            // property, and is centered on the whole client area, ignoring the shadow shift.
            using (var font = new Font("Lato", 13f, FontStyle.Regular))
            using (var foreColorBrush = new SolidBrush(ForeColor))
            using (var stringFormat = new StringFormat(format) { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center })
            {
                // text around center
                g.DrawString(Text, font, foreColorBrush, ClientRectangle, stringFormat);
            }

            // When disabled, ImageDisabled is drawn if set, otherwise Image is used;
            // GetImageDestinationRect makes the same choice so size and position match the drawn
            // image.
            Image image = !Enabled ? ImageDisabled ?? Image : Image;
            if (image != null)
            {
                g.DrawImage(image, GetImageDestinationRect(), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// The edge takes the less saturated of the two colors (endColor on a tie) and runs dark to
        /// light diagonally, giving a sunken look; the face is then inset by _border3dSize and
        /// filled with a diagonal gradient.
        /// </summary>
        private void DrawButtonLowered(Graphics graphics, Rectangle rect, Color startColor, Color endColor)
        {
            // outer edge
            var edgeColor = endColor.GetSaturation() <= startColor.GetSaturation() ? endColor : startColor;
            var edgeColor1 = ControlPaint.Dark(edgeColor);
            var edgeColor2 = ControlPaint.Light(edgeColor);

            DrawEdges(graphics, ref rect, edgeColor1, edgeColor2);

            // inner button
            rect.Inflate(-_border3dSize, -_border3dSize);

            using (var backColorBrush = new LinearGradientBrush(rect, startColor, endColor, LinearGradientMode.ForwardDiagonal))
            {
                graphics.FillRoundedRectangle(backColorBrush, rect, Radius);
            }
        }

        /// <summary>
        /// Mirror of DrawButtonLowered: it takes the more saturated color and runs light to dark,
        /// so the top-left edge is bright. For a 100x40 button without shadow, the edge fills
        /// (1,1,98,38) and the face (3,3,94,34) with the default inset of 2.
        /// </summary>
        private void DrawButtonRaised(Graphics graphics, Rectangle rect, Color startColor, Color endColor)
        {
            // outer edge
            var edgeColor = endColor.GetSaturation() >= startColor.GetSaturation() ? endColor : startColor;
            var edgeColor1 = ControlPaint.Light(edgeColor);
            var edgeColor2 = ControlPaint.Dark(edgeColor);

            DrawEdges(graphics, ref rect, edgeColor1, edgeColor2);

            // inner button
            rect.Inflate(-_border3dSize, -_border3dSize);

            using (var backColorBrush = new LinearGradientBrush(rect, startColor, endColor, LinearGradientMode.ForwardDiagonal))
            {
                graphics.FillRoundedRectangle(backColorBrush, rect, Radius);
            }
        }

        /// <summary>
        /// Fills the whole rect with the edge gradient; the inner face drawn afterward covers its
        /// middle, leaving only a rim. rect is passed by ref but not changed here.
        /// </summary>
        private void DrawEdges(Graphics graphics, ref Rectangle rect, Color edgeColor1, Color edgeColor2)
        {
            // Factors give the share of edgeColor2 at each position: only 30% by 0.4 of the way,
            // 60% by 0.52. This packs much of the color change into the middle of the diagonal.
            Blend blend = new Blend
            {
                Positions = new[] { 0.0f, 0.4f, 0.52f, 1.0f },
                Factors = new[] { 0.0f, 0.3f, 0.6f, 1.0f }
            };

            using (var edgesGradient =
                new LinearGradientBrush(rect, edgeColor1, edgeColor2, LinearGradientMode.ForwardDiagonal))
            {
                edgesGradient.Blend = blend;
                graphics.FillRoundedRectangle(edgesGradient, rect, Radius);
            }
        }

        /// <summary>
        /// Returns where OnPaint draws the image. A stretched image fills the whole control from
        /// (0,0), ignoring padding and shadow. Otherwise the image keeps its own size and is
        /// aligned inside a padded, shadow-reduced area.
        /// </summary>
        private Rectangle GetImageDestinationRect()
        {
            Rectangle result = new Rectangle(0, 0, 0, 0);
            Image image = !Enabled ? ImageDisabled ?? Image : Image;

            if (image != null)
            {
                if (StretchImage)
                {
                    result.Width = Width;
                    result.Height = Height;
                }
                else
                {
                    result.Width = image.Width;
                    result.Height = image.Height;

                    Rectangle rect = new Rectangle(0, 0, Width, Height);
                    // Inflate shrinks each side by the full Horizontal or Vertical total; with
                    // Padding 5 on all sides, a 100x40 control gives (10,10,80,20).
                    rect.Inflate(-Padding.Horizontal, -Padding.Vertical);
                    if (Shadow)
                    {
                        rect.Width -= _shadowShift;
                        rect.Height -= _shadowShift;
                    }

                    result.Offset(CalculateLeftTopEdge(ImageAlign, rect, image.Width, image.Height));
                }
            }

            return result;
        }

        /// <summary>
        /// Works out the offset inside rect for the given alignment, then moves it by rect.Left and
        /// rect.Top. An alignment outside the nine cases leaves the offset at (0,0), which is
        /// top-left.
        /// </summary>
        private Point CalculateLeftTopEdge(ContentAlignment alignment, Rectangle rect, int width, int height)
        {
            Point result = new Point(0, 0);

            switch (alignment)
            {
                case ContentAlignment.BottomCenter:
                    // Math.Round rounds halves to even: a 95-pixel area with a 20-pixel image
                    // gives 37.5, so X is 38.
                    result.X = (int)Math.Round((rect.Width - width) / 2d);
                    result.Y = rect.Height - height;
                    break;
                case ContentAlignment.BottomLeft:
                    result.X = 0;
                    result.Y = rect.Height - height;
                    break;
                case ContentAlignment.BottomRight:
                    // Right and bottom alignments can give a negative offset when the image is
                    // larger than the area, placing it partly above or left of the area.
                    result.X = rect.Width - width;
                    result.Y = rect.Height - height;
                    break;
                case ContentAlignment.MiddleCenter:
                    result.X = (int)Math.Round((rect.Width - width) / 2d);
                    result.Y = (int)Math.Round((rect.Height - height) / 2d);
                    break;
                case ContentAlignment.MiddleLeft:
                    result.X = 0;
                    result.Y = (int)Math.Round((rect.Height - height) / 2d);
                    break;
                case ContentAlignment.MiddleRight:
                    result.X = rect.Width - width;
                    result.Y = (int)Math.Round((rect.Height - height) / 2d);
                    break;
                case ContentAlignment.TopCenter:
                    result.X = (int)Math.Round((rect.Width - width) / 2d);
                    result.Y = 0;
                    break;
                case ContentAlignment.TopLeft:
                    result.X = 0;
                    result.Y = 0;
                    break;
                case ContentAlignment.TopRight:
                    result.X = rect.Width - width;
                    result.Y = 0;
                    break;
            }

            // Offsets were worked out relative to the area, so its top-left corner is added to put
            // them in control coordinates.
            result.X += rect.Left;
            result.Y += rect.Top;

            return result;
        }
    }
}
