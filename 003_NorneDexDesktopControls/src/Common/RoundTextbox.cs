/*
 * A rounded text input made of a borderless TextBox inside a RoundContainer, with an optional
 * image at the left and a clear icon at the right. When the box is empty and loses focus, it shows
 * HintText in HintTextColor, and _showingHint records this so Text reports an empty string. The
 * focus handlers swap the hint and the real text and switch the password mask. Key events from the
 * inner TextBox are passed on through the control's own events, and Enter goes to EnterKeyPressed
 * when anyone listens. The Paint handler, also run on every size change, lays out the children.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorneDex.Desktop.Controls.Common
{
    public class RoundTextbox : UserControl
    {
        /// <summary>
        /// Backing list for EnterKeyPressed; while it is null, Enter goes through the ordinary
        /// KeyPress path.
        /// </summary>
        private EventHandler _enterKeyPressedEventHandler;

        /// <summary>
        /// Backing list for the shadowing TextChanged event, raised from TxtText_TextChanged.
        /// </summary>
        private EventHandler _textChangedEventHandler;

        private IContainer components;

        private RoundContainer containerRound;

        private TextBox txtText;

        private PictureBox imgTrailing;

        private PictureBox ImgClearText;

        public int Radius { get; set; } = 11;

        public Color HintTextColor { get; set; } = Color.FromArgb(104, 104, 104);

        public Color TextboxColor { get; set; } = Color.White;

        /// <summary>
        /// Text to be shown in textbox when textbox is empty
        /// </summary>
        public string HintText
        {
            // The setter only replaces what is shown when the hint is on screen; real text is left
            // alone.
            get => _hintText;
            set
            {
                if (_hintText != value)
                {
                    _hintText = value;
                    if (_showingHint)
                    {
                        txtText.Text = _hintText;
                    }
                }
            }
        }

        public Image Image { get; set; }

        public bool Password
        {
            get => _password;
            set
            {
                _password = value;
                // The mask is applied only when Password is set and the box has text; otherwise
                // '\0' turns masking off.
                txtText.PasswordChar = !string.IsNullOrEmpty(txtText.Text) && _password ? '●' : '\0';
            }
        }

        public bool AllowShowPassword { get; set; }

        [Browsable(true)]
        [Category("Key")]
        [Description("Invoked when user press Enter")]
        public event EventHandler EnterKeyPressed
        {
            add => _enterKeyPressedEventHandler += value;
            remove => _enterKeyPressedEventHandler -= value;
        }

        [Browsable(true)]
        [Category("Property Changed")]
        [Description("Raised when the value of the Text propery is changed")]
        public new event EventHandler TextChanged
        {
            add => _textChangedEventHandler += value;
            remove => _textChangedEventHandler -= value;
        }

        [Browsable(true)]
        [Category("Behavior")]
        [Description("Show Clear Text icon")]
        public bool ShowClearTextIcon { get; set; }

        public override string Text
        {
            // The getter returns empty while the hint is shown, so callers never read the hint as
            // input.
            get => _showingHint ? string.Empty : txtText.Text;
            set
            {
                // Clears the hint state and restores ForeColor before setting the text, then
                // reapplies Password so the mask matches the new content; for example, an empty
                // value with Password on leaves no mask.
                _showingHint = false;
                txtText.ForeColor = ForeColor;
                txtText.Text = value;
                Password = _password;
            }
        }


        private bool _password;

        private bool _showingHint;

        private string _hintText;

        public RoundTextbox()
        {
            InitializeComponent();

            txtText.GotFocus += TxtTextOnGotFocus;
            txtText.LostFocus += TxtTextOnLostFocus;
            txtText.KeyDown += TxtText_KeyDown;
            txtText.KeyUp += TxtText_KeyUp;
            txtText.KeyPress += TxtText_KeyPress;

            SizeChanged += RoundTextbox_SizeChanged;
            ImgClearText.Click += ImgClearText_Click;
        }

        /// <summary>
        /// After clearing, it raises KeyUp with Keys.None so KeyUp subscribers react as if the user
        /// had edited the text. The clear also raises TextChanged, which hides the icon again.
        /// </summary>
        private void ImgClearText_Click(object sender, EventArgs e)
        {
            txtText.Clear();

            var args = new KeyEventArgs(Keys.None);
            OnKeyUp(args);
        }

        private void TxtText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter && _enterKeyPressedEventHandler != null)
            {
                _enterKeyPressedEventHandler(this, e);
                // Marking the key handled keeps the inner TextBox from processing the Enter
                // character itself.
                e.Handled = true;
            }
            else
            {
                OnKeyPress(e);
            }
        }

        private void TxtText_KeyUp(object sender, KeyEventArgs e)
        {
            OnKeyUp(e);
        }

        private void TxtText_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void RoundTextbox_Paint(object sender, PaintEventArgs e)
        {
            txtText.BackColor = TextboxColor;
            // Sets the text width to keep equal margins; at 300 wide with X at 15, the width is
            // 270, or 258 with the 12-pixel clear icon.
            txtText.Width = Width - txtText.Location.X * 2;
            txtText.Height = 24;

            if (Image != null)
            {
                txtText.Left = 40;
                txtText.Width -= 40;
            }

            if (ShowClearTextIcon)
            {
                txtText.Width -= ImgClearText.Width;
            }

            // Places the clear icon as far from the right edge as imgTrailing is from the left:
            // 300 - 12 - 8 = 280.
            ImgClearText.Left = Width - ImgClearText.Width - imgTrailing.Left;

            containerRound.BackColor = TextboxColor;
            containerRound.Width = Width;
            containerRound.Height = Height;
            containerRound.Radius = Radius;
            // Refresh repaints the container at once, so the rounded background follows the new
            // size and Radius.
            containerRound.Refresh();
        }

        private void RoundTextbox_Load(object sender, EventArgs e)
        {
            // With AutoSize off, a single-line TextBox keeps the fixed height of 24 set during
            // layout.
            txtText.AutoSize = false;

            if (string.IsNullOrEmpty(txtText.Text))
            {
                _showingHint = true;
                txtText.Text = HintText;
                txtText.ForeColor = HintTextColor;
            }

            if (Image != null)
            {
                imgTrailing.Visible = true;
                imgTrailing.Image = Image;
            }
        }

        private void TxtTextOnGotFocus(object sender, EventArgs e)
        {
            if (_showingHint)
            {
                _showingHint = false;
                // Focus removes the hint and turns on the mask, so typing starts in an empty,
                // masked box.
                txtText.Text = string.Empty;
                txtText.ForeColor = ForeColor;
            }

            if (Password)
            {
                txtText.PasswordChar = '●';
            }
        }

        private void TxtTextOnLostFocus(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtText.Text))
            {
                _showingHint = true;
                txtText.Text = HintText;
                txtText.ForeColor = HintTextColor;

                if (Password)
                {
                    // Masking is turned off while the hint is shown, so the hint stays readable.
                    txtText.PasswordChar = '\0';
                }
            }
        }

        private void RoundTextbox_SizeChanged(object sender, EventArgs e)
        {
            // Runs the layout on resize; the handler never reads its PaintEventArgs, so null is
            // passed.
            RoundTextbox_Paint(sender, null);
        }

        private void TxtText_TextChanged(object sender, EventArgs e)
        {
            // The clear icon shows only when enabled, the box has text, and that text is not the
            // hint.
            ImgClearText.Visible = ShowClearTextIcon && !string.IsNullOrEmpty(txtText.Text) && !_showingHint;

            // Fires on hint swaps too; during those, the Text property reads as empty.
            OnTextChanged(e);
            _textChangedEventHandler?.Invoke(this, e);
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
        /// Builds the child controls: the TextBox, leading image and clear icon are placed inside
        /// containerRound. It also wires TextChanged, Load and Paint. The leading image and clear
        /// icon start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.containerRound = new RoundContainer();
            this.ImgClearText = new PictureBox();
            this.imgTrailing = new PictureBox();
            this.txtText = new TextBox();
            this.containerRound.SuspendLayout();
            ((ISupportInitialize)(this.ImgClearText)).BeginInit();
            ((ISupportInitialize)(this.imgTrailing)).BeginInit();
            this.SuspendLayout();
            // 
            // containerRound
            // 
            this.containerRound.AutoSize = true;
            this.containerRound.BackColor = Color.White;
            this.containerRound.Controls.Add(this.ImgClearText);
            this.containerRound.Controls.Add(this.imgTrailing);
            this.containerRound.Controls.Add(this.txtText);
            this.containerRound.Location = new Point(0, 0);
            this.containerRound.Name = "containerRound";
            this.containerRound.Radius = 10;
            this.containerRound.Size = new Size(269, 40);
            this.containerRound.TabIndex = 0;
            // 
            // ImgClearText
            // 
            this.ImgClearText.Image = global::NorneDex.Desktop.Properties.Resources.Icon_Close;
            this.ImgClearText.Location = new Point(247, 14);
            this.ImgClearText.Name = "ImgClearText";
            this.ImgClearText.Size = new Size(12, 12);
            this.ImgClearText.SizeMode = PictureBoxSizeMode.StretchImage;
            this.ImgClearText.TabIndex = 2;
            this.ImgClearText.TabStop = false;
            this.ImgClearText.Visible = false;
            // 
            // imgTrailing
            // 
            this.imgTrailing.Location = new Point(8, 10);
            this.imgTrailing.Name = "imgTrailing";
            this.imgTrailing.Size = new Size(20, 20);
            this.imgTrailing.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgTrailing.TabIndex = 1;
            this.imgTrailing.TabStop = false;
            this.imgTrailing.Visible = false;
            // 
            // txtText
            // 
            this.txtText.BorderStyle = BorderStyle.None;
            this.txtText.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            this.txtText.Location = new Point(15, 10);
            this.txtText.Name = "txtText";
            this.txtText.Size = new Size(227, 19);
            this.txtText.TabIndex = 0;
            this.txtText.TextChanged += new EventHandler(this.TxtText_TextChanged);
            // 
            // RoundTextbox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.containerRound);
            this.Name = "RoundTextbox";
            this.Size = new Size(300, 40);
            this.Load += new EventHandler(this.RoundTextbox_Load);
            this.Paint += new PaintEventHandler(this.RoundTextbox_Paint);
            this.containerRound.ResumeLayout(false);
            this.containerRound.PerformLayout();
            ((ISupportInitialize)(this.ImgClearText)).EndInit();
            ((ISupportInitialize)(this.imgTrailing)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
