/*
 * Overlay that hosts an IDialogContent control on top of a parent control. Show takes a blurred
 * snapshot of the parent and places it, together with this control, in a full-size container panel
 * over the parent, optionally animating the appearance. Painting draws the blurred backdrop, a
 * stretched shadow, a rounded title bar and body, then positions the title, close icon and
 * content. A change of the content's result or a click on the close icon calls Hide, which removes
 * the overlay. After ShowDialogAsync, Hide also completes the awaited task with the result.
 */
namespace NorneDex.Desktop.Controls.Dialogs
{
    using System.Drawing;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using AnimatorNS;

    using NorneDex.Desktop.Helpers;
    using NorneDex.Desktop.Interfaces;
    using NorneDex.Desktop.Properties;

    public partial class Dialog : UserControl
    {
        /// <summary>
        /// Height in pixels of the title bar drawn above the content.
        /// </summary>
        private const int TitleHeight = 70;

        /// <summary>
        /// Margin on each side of the content box covered by the stretched shadow image; Show's +90
        /// is twice this.
        /// </summary>
        private const int ShadowWidth = 45;

        /// <summary>
        /// Set only by ShowDialogAsync; Hide completes the task only when this is true.
        /// </summary>
        private bool _modal;

        private readonly Control _parentControl;

        private readonly Control _contentControl;

        private readonly Control _focusedControl;

        /// <summary>
        /// Full-parent panel holding the blurred snapshot and this control; removing it from the
        /// parent in Hide removes the whole overlay at once.
        /// </summary>
        private readonly Panel _container;

        /// <summary>
        /// Zero or less disables the animator and shows the control directly; otherwise it is also
        /// the animator's Interval.
        /// </summary>
        private readonly int _animationSpeed;

        public bool ShowCloseIcon { get; set; } = true;

        private readonly PictureBox bluredImage = new PictureBox();

        /// <summary>
        /// Transparent means the close icon is not hovered, and no highlight circle is drawn.
        /// </summary>
        private Color _highlightedColor = Color.Transparent;

        private readonly Animator _animator = new Animator();

        /// <summary>
        /// Completes once with the modal result, so one Dialog instance yields a single result.
        /// </summary>
        private readonly TaskCompletionSource<DialogResult> _tcs = new TaskCompletionSource<DialogResult>();

        public Dialog(Control parentControl, Control contentControl, Control focusedControl = null, int animationSpeed = 4)
        {
            this._parentControl = parentControl;
            this._contentControl = contentControl;
            this._focusedControl = focusedControl;
            this._animationSpeed = animationSpeed;
            // Double-buffered user painting, so the full custom backdrop drawn in Dialog_Paint
            // does not flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.InitializeComponent();
            // Sized from the parent at construction; a later parent resize does not change it.
            this._container = new Panel { Top = 0, Left = 0, Width = parentControl.Width, Height = parentControl.Height };
            if (animationSpeed > 0)
            {
                var animation = new Animation();
                animation.Add(Animation.Transparent);
                animation.Add(Animation.Scale);
                this._animator.DefaultAnimation = animation;
                this._animator.Interval = animationSpeed;
            }

            ((IDialogContent)this._contentControl).DialogBase.DialogResultChanged += (sender, e) =>
            {
                // Any result change from the content closes the dialog. The cast above throws
                // InvalidCastException during construction if the content does not implement
                // IDialogContent.
                this.Hide();
            };
            this.VisibleChanged += this.Dialog_VisibleChanged;
        }

        private void Dialog_VisibleChanged(object sender, System.EventArgs e)
        {
            if (this.Visible)
            {
                this._focusedControl?.Focus();
            }
        }

        public Task<DialogResult> ShowDialogAsync()
        {
            // Must be set before Show so that a later Hide knows to complete the task.
            this._modal = true;
            this.Show();
            return this._tcs.Task;
        }

        public new void Show()
        {
            // Runs first, while the overlay is not yet in the parent, so the snapshot shows only
            // the parent's own content.
            this.BlurBackground();

            // Adds the two 45-pixel shadow margins. For example, 500x220 content gives a 590x380
            // dialog (220 + 70 + 90). In a 1000x800 parent that puts it at x = 500 - 295 = 205 and
            // y = 400 - 190 = 210.
            var contentWidth = this._contentControl.Width + 90;
            var contentHeight = this._contentControl.Height + TitleHeight + 90;
            var x = (this._parentControl.Width / 2) - (contentWidth / 2);
            var y = (this._parentControl.Height / 2) - (contentHeight / 2);

            this.Width = contentWidth;
            this.Height = contentHeight;
            this.Top = y;
            this.Left = x;
            // Starts hidden when animating so the animator can reveal it; without animation it is
            // visible at once.
            this.Visible = this._animationSpeed <= 0;
            this._container.Controls.Add(this);
            // Puts this control above the blurred image already in the container.
            this.BringToFront();
            this._parentControl.Controls.Add(this._container);
            this._container.BringToFront();

            if (this._animationSpeed > 0)
            {
                this._animator.Show(this);
                this._animator.WaitAllAnimations();
            }
        }

        public new void Hide()
        {
            if (this._modal)
            {
                // A result of None, such as after the close icon with no choice made, is reported
                // as Cancel.
                var result = ((IDialogContent)this._contentControl).DialogBase.DialogResult;

                if (result == DialogResult.None)
                {
                    result = DialogResult.Cancel;
                }

                // A TaskCompletionSource can be completed only once, so a second modal Hide, such
                // as the content setting a result after the close icon, keeps the first result.
                this._tcs.TrySetResult(result);
            }

            // Runs for modal and non-modal use alike.
            this._parentControl.Controls.Remove(this._container);
        }

        private void BlurBackground()
        {
            Bitmap screenshot = new Bitmap(this._parentControl.Width, this._parentControl.Height);
            this._parentControl.DrawToBitmap(screenshot, new Rectangle(0, 0, screenshot.Width, screenshot.Height));

            GaussianBlur blur = new GaussianBlur(screenshot);
            // The screenshot is disposed before Process runs, so GaussianBlur must not need that
            // bitmap after its constructor.
            screenshot.Dispose();
            var result = blur.Process(5);

            // Kept in bluredImage and reused by Dialog_Paint as the backdrop.
            this.bluredImage.Image = result;
            this.bluredImage.Left = 0;
            this.bluredImage.Top = 0;
            this.bluredImage.Width = this._parentControl.Width;
            this.bluredImage.Height = this._parentControl.Height;

            this._container.Controls.Add(this.bluredImage);
            this.bluredImage.BringToFront();
        }

        private void Dialog_Paint(object sender, PaintEventArgs e)
        {
            var g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Example: 500x220 content in a 590x380 dialog gives contentWidth 501 and
            // contentHeight 290. Then contentX = 295 - 250 = 45 and contentY = 190 - 145 = 45,
            // exactly the shadow margin.
            var contentWidth = this._contentControl.Width + 1;
            var contentHeight = this._contentControl.Height + TitleHeight;

            var contentX = (this.Width / 2) - (contentWidth / 2);
            var contentY = (this.Height / 2) - (contentHeight / 2);
            // The snapshot is scaled to parent size and drawn shifted by -Left, -Top, so the part
            // behind this control lines up with the backdrop around it.
            using (Bitmap blurImage = new Bitmap(this.bluredImage.Image, this._parentControl.Width, this._parentControl.Height))
            {
                g.DrawImage(blurImage, -this.Left, -this.Top);
            }

            // The shadow image is stretched to the content box plus ShadowWidth on each side and
            // drawn ShadowWidth up and to the left of it.
            using (var border = new Bitmap(Resources.Dialog_Shadow, contentWidth + (ShadowWidth * 2), contentHeight + (ShadowWidth * 2)))
            {
                g.DrawImage(border, contentX - ShadowWidth, contentY - ShadowWidth);
            }

            var titleColor = Color.FromArgb(33, 42, 51);
            using (var titleBrush = new SolidBrush(titleColor))
            using (var formBrush = new SolidBrush(Color.Black))
            {
                g.FillRoundedRectangle(titleBrush, contentX, contentY, contentWidth, TitleHeight, 10);
                // The body starts below the title bar and extends 12 pixels past the content
                // height.
                g.FillRoundedRectangle(formBrush, contentX, contentY + TitleHeight, contentWidth, (contentHeight - TitleHeight) + 12, 10);

                // This 30-pixel strip, starting 10 above the title's bottom edge, squares off the
                // rounded corners where title bar and body meet.
                g.FillRectangle(formBrush, contentX, contentY + TitleHeight - 10, contentWidth, 30);
            }

            // ShowCloseIcon is applied on every paint, so changing it takes effect at the next
            // repaint.
            this.panelCloseButtonContainer.Top = contentY + 5;
            this.panelCloseButtonContainer.Left = (contentX + contentWidth) - 60;
            this.panelCloseButtonContainer.Visible = this.ShowCloseIcon;

            // The title is read on each paint, so a changed DialogBase.Title shows at the next
            // repaint.
            this.lblTitle.Text = ((IDialogContent)this._contentControl).DialogBase.Title;
            this.lblTitle.Top = contentY + 17;
            // lblTitle is AutoSize, so its width follows the text and this line centers it.
            this.lblTitle.Left = (this.Width / 2) - (this.lblTitle.Width / 2);
            this.lblTitle.BackColor = titleColor;

            // The content goes one pixel in from the box edge, directly under the title bar; since
            // it is added here, it appears only once the dialog has painted.
            this._contentControl.Left = contentX + 1;
            this._contentControl.Top = contentY + TitleHeight;
            this._contentControl.BackColor = Color.Black;
            this.Controls.Add(this._contentControl);
            this._contentControl?.Focus();
            // Focus ends on focusedControl when one was given, otherwise on the content.
            this._focusedControl?.Focus();
        }

        private void ImgClose_Click(object sender, System.EventArgs e)
        {
            // Through Hide, a modal dialog closed here reports Cancel unless the content already
            // set a result.
            this.Hide();
        }

        private void ImgClose_MouseEnter(object sender, System.EventArgs e)
        {
            // The icon's parent is panelCloseButtonContainer; invalidating it repaints the
            // highlight.
            var panel = (Panel)((Control)sender).Parent;
            this._highlightedColor = Color.DarkRed;
            panel.Invalidate();
        }

        private void ImgClose_MouseLeave(object sender, System.EventArgs e)
        {
            var panel = (Panel)((Control)sender).Parent;
            this._highlightedColor = Color.Transparent;
            panel.Invalidate();
        }

        private void PanelCloseButtonContainer_Paint(object sender, PaintEventArgs e)
        {
            if (this._highlightedColor == Color.Transparent)
            {
                // No hover: the panel keeps only its BackColor.
                return;
            }

            var g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            using (var highlightBrush = new SolidBrush(this._highlightedColor))
            {
                // Draws a circle 10 pixels beyond the icon on each side: the icon at 15,15 sized
                // 20 gives an ellipse at 5,5 sized 40 inside the 50x50 panel.
                g.FillEllipse(highlightBrush, this.imgClose.Left - 10, this.imgClose.Top - 10, this.imgClose.Width + 20, this.imgClose.Height + 20);
            }
        }
    }
}
