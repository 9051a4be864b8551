/*
 * Turns presses on four arrow images, two zoom buttons and a joystick into PtzParameterChange
 * events that carry a PtzEventArgs action and stop flag. Arrow and zoom buttons raise a start on
 * MouseDown and a stop on MouseUp, choosing the action from the pressed control's Name. Joystick
 * direction changes are mapped the same way, and a return to None raises a stop for the direction
 * last recorded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using XanderUI;

namespace NorneDex.Desktop.Controls.Custom {
	public class PtzControls : UserControl {
		/// <summary>
		/// Direction recorded after each joystick event, so that a later return to None can name
		/// the movement being stopped.
		/// </summary>
		private XUIJoyStick.Direction _lastJoystickDirection;
		/// <summary>
		/// Backing delegate for PtzParameterChange; it stays null until a handler subscribes, which
		/// is why every raise uses ?.Invoke.
		/// </summary>
		private EventHandler _ptzParameterChangeEventHandler;

		private IContainer components;
		private Panel panelCircle;
		private XUIJoyStick ptzJoystick;
		private PictureBox btnPtzRight;
		private PictureBox btnPtzLeft;
		private PictureBox btnPtzUp;
		private PictureBox btnPtzDown;
		private Common.GradientButton btnZoomIn;
		private Common.GradientButton btnZoomOut;
		private Panel joystickPanel;
		private Panel buttonsPanel;

		public PtzControls() {
			InitializeComponent();
		}

		[Browsable(true)]
		[Category("Action")]
		[Description("Invoked PTZ event occures")]
		public event EventHandler PtzParameterChange {
			add { _ptzParameterChangeEventHandler += value; }
			remove { _ptzParameterChangeEventHandler -= value; }
		}

		/// <summary>
		/// Both panels dock left with buttonsPanel first, so its width pushes joystickPanel right;
		/// half the spare width centres the joystick, e.g. (215 - 119) / 2 = 48 at the designer
		/// size.
		/// </summary>
		private void PtzControls_Load(object sender, EventArgs e) {
			buttonsPanel.Width = (Width - joystickPanel.Width) / 2;
		}

		private void panelCircle_Paint(object sender, PaintEventArgs e) {
			var g = e.Graphics;

			using (var brushCircle = new SolidBrush(Color.FromArgb(29, 33, 44))) {
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				// Inset by one pixel on each side, e.g. 70x70 at (1,1) in the 72x72 panel, so the
				// disc edge is not clipped; the fill matches the joystick's BackColor.
				g.FillEllipse(brushCircle, 1, 1, panelCircle.Width - 2, panelCircle.Height - 2);
			}
		}

		private void btnPtz_MouseDown(object sender, MouseEventArgs e) {
			// Only PictureBox and GradientButton senders are expected; any other sender type makes
			// the cast throw InvalidCastException.
			var id = sender is PictureBox ? ((PictureBox)sender).Name : ((Common.GradientButton)sender).Name;
			var direction = GetActionbyId(id);

			_ptzParameterChangeEventHandler?.Invoke(this, new PtzEventArgs(direction));
		}

		private void btnPtz_MouseUp(object sender, MouseEventArgs e) {
			var id = sender is PictureBox ? ((PictureBox)sender).Name : ((Common.GradientButton)sender).Name;
			var direction = GetActionbyId(id);

			// Same action as the matching MouseDown, with stop set so the receiver can end that
			// movement.
			_ptzParameterChangeEventHandler?.Invoke(this, new PtzEventArgs(direction, true));
		}

		private void SendPtzCommandFromJoystick(XUIJoyStick.Direction joystickDirection, bool stop = false) {
			// Directions without a case, such as None, leave the action as Unknown.
			var action = PtzAction.Unknown;
			switch (joystickDirection) {
				case XUIJoyStick.Direction.Left:
					action = PtzAction.MoveLeft;
					break;
				case XUIJoyStick.Direction.Right:
					action = PtzAction.MoveRight;
					break;
				case XUIJoyStick.Direction.Up:
					action = PtzAction.MoveUp;
					break;
				case XUIJoyStick.Direction.Down:
					action = PtzAction.MoveDown;
					break;
				case XUIJoyStick.Direction.LeftUp:
					action = PtzAction.MoveLeftUp;
					break;
				case XUIJoyStick.Direction.RightUp:
					action = PtzAction.MoveRightUp;
					break;
				case XUIJoyStick.Direction.LeftDown:
					action = PtzAction.MoveLeftDown;
					break;
				case XUIJoyStick.Direction.RightDown:
					action = PtzAction.MoveRightDown;
					break;
			}

			_ptzParameterChangeEventHandler?.Invoke(this, new PtzEventArgs(action, stop));

			// Reads the joystick's current direction rather than the parameter, so after a stop
			// this becomes None.
			_lastJoystickDirection = ptzJoystick.JoystickDirection;
		}

		/// <summary>
		/// Matches the designer Name strings, so renaming a control makes its events carry Unknown.
		/// </summary>
		private PtzAction GetActionbyId(string id) {
			switch (id) {
				case "btnPtzUp":
					return PtzAction.MoveUp;
				case "btnPtzRight":
					return PtzAction.MoveRight;
				case "btnPtzDown":
					return PtzAction.MoveDown;
				case "btnPtzLeft":
					return PtzAction.MoveLeft;
				case "btnZoomIn":
					return PtzAction.ZoomIn;
				case "btnZoomOut":
					return PtzAction.ZoomOut;
				default:
					return PtzAction.Unknown;
			}
		}

		private void ptzJoystick_DirectionChanged(object sender, EventArgs e) {
			if (ptzJoystick.JoystickDirection == XUIJoyStick.Direction.None) {
				SendPtzCommandFromJoystick(_lastJoystickDirection, true);
			} else {
				SendPtzCommandFromJoystick(ptzJoystick.JoystickDirection);
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			var resources = new ComponentResourceManager(typeof(PtzControls));
			this.panelCircle = new Panel();
			this.ptzJoystick = new XUIJoyStick();
			this.btnPtzDown = new PictureBox();
			this.btnPtzUp = new PictureBox();
			this.btnPtzLeft = new PictureBox();
			this.btnPtzRight = new PictureBox();
			this.joystickPanel = new Panel();
			this.buttonsPanel = new Panel();
			this.btnZoomIn = new Common.GradientButton();
			this.btnZoomOut = new Common.GradientButton();
			this.panelCircle.SuspendLayout();
			((ISupportInitialize)this.btnPtzDown).BeginInit();
			((ISupportInitialize)this.btnPtzUp).BeginInit();
			((ISupportInitialize)this.btnPtzLeft).BeginInit();
			((ISupportInitialize)this.btnPtzRight).BeginInit();
			this.joystickPanel.SuspendLayout();
			this.buttonsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCircle
			// 
			this.panelCircle.Controls.Add(this.ptzJoystick);
			this.panelCircle.Location = new Point(21, 23);
			this.panelCircle.Name = "panelCircle";
			this.panelCircle.Size = new Size(72, 72);
			this.panelCircle.TabIndex = 11;
			this.panelCircle.Paint += new PaintEventHandler(this.panelCircle_Paint);
			// 
			// ptzJoystick
			// 
			this.ptzJoystick.BackColor = Color.FromArgb(29, 33, 44);
			this.ptzJoystick.BackgroundImage = (Image)resources.GetObject("ptzJoystick.BackgroundImage");
			this.ptzJoystick.JoyStickColor = Color.White;
			this.ptzJoystick.KeepOnScreen = true;
			this.ptzJoystick.Location = new Point(15, 15);
			this.ptzJoystick.MovableObject = null;
			this.ptzJoystick.Name = "ptzJoystick";
			this.ptzJoystick.Sensitivity = 3;
			this.ptzJoystick.Size = new Size(44, 44);
			this.ptzJoystick.TabIndex = 6;
			this.ptzJoystick.Text = "xuiJoyStick1";
			this.ptzJoystick.DirectionChanged += new EventHandler(this.ptzJoystick_DirectionChanged);
			// 
			// btnPtzDown
			// 
			this.btnPtzDown.Image = Properties.Resources.Icon_PtzDown;
			this.btnPtzDown.Location = new Point(52, 101);
			this.btnPtzDown.Name = "btnPtzDown";
			this.btnPtzDown.Size = new Size(12, 12);
			this.btnPtzDown.TabIndex = 15;
			this.btnPtzDown.TabStop = false;
			this.btnPtzDown.MouseDown += new MouseEventHandler(this.btnPtz_MouseDown);
			this.btnPtzDown.MouseUp += new MouseEventHandler(this.btnPtz_MouseUp);
			// 
			// btnPtzUp
			// 
			this.btnPtzUp.Image = Properties.Resources.Icon_PtzUp;
			this.btnPtzUp.Location = new Point(52, 6);
			this.btnPtzUp.Name = "btnPtzUp";
			this.btnPtzUp.Size = new Size(12, 12);
			this.btnPtzUp.TabIndex = 14;
			this.btnPtzUp.TabStop = false;
			this.btnPtzUp.MouseDown += new MouseEventHandler(this.btnPtz_MouseDown);
			this.btnPtzUp.MouseUp += new MouseEventHandler(this.btnPtz_MouseUp);
			// 
			// btnPtzLeft
			// 
			this.btnPtzLeft.Image = Properties.Resources.Icon_PtzLeft;
			this.btnPtzLeft.Location = new Point(5, 53);
			this.btnPtzLeft.Name = "btnPtzLeft";
			this.btnPtzLeft.Size = new Size(12, 12);
			this.btnPtzLeft.TabIndex = 13;
			this.btnPtzLeft.TabStop = false;
			this.btnPtzLeft.MouseDown += new MouseEventHandler(this.btnPtz_MouseDown);
			this.btnPtzLeft.MouseUp += new MouseEventHandler(this.btnPtz_MouseUp);
			// 
			// btnPtzRight
			// 
			this.btnPtzRight.Image = Properties.Resources.Icon_PtzRight;
			this.btnPtzRight.Location = new Point(98, 53);
			this.btnPtzRight.Name = "btnPtzRight";
			this.btnPtzRight.Size = new Size(12, 12);
			this.btnPtzRight.TabIndex = 12;
			this.btnPtzRight.TabStop = false;
			this.btnPtzRight.MouseDown += new MouseEventHandler(this.btnPtz_MouseDown);
			this.btnPtzRight.MouseUp += new MouseEventHandler(this.btnPtz_MouseUp);
			// 
			// joystickPanel
			// 
			this.joystickPanel.Controls.Add(this.panelCircle);
			this.joystickPanel.Controls.Add(this.btnPtzRight);
			this.joystickPanel.Controls.Add(this.btnPtzLeft);
			this.joystickPanel.Controls.Add(this.btnPtzDown);
			this.joystickPanel.Controls.Add(this.btnPtzUp);
			this.joystickPanel.Dock = DockStyle.Left;
			this.joystickPanel.Location = new Point(71, 0);
			this.joystickPanel.Name = "joystickPanel";
			this.joystickPanel.Size = new Size(119, 124);
			this.joystickPanel.TabIndex = 18;
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Controls.Add(this.btnZoomIn);
			this.buttonsPanel.Controls.Add(this.btnZoomOut);
			this.buttonsPanel.Dock = DockStyle.Left;
			this.buttonsPanel.Location = new Point(0, 0);
			this.buttonsPanel.Name = "buttonsPanel";
			this.buttonsPanel.Size = new Size(71, 124);
			this.buttonsPanel.TabIndex = 19;
			// 
			// btnZoomIn
			// 
			this.btnZoomIn.ColorDisabled = Color.Gray;
			this.btnZoomIn.ColorOff1 = Color.FromArgb(51, 63, 77);
			this.btnZoomIn.ColorOff2 = Color.FromArgb(51, 63, 77);
			this.btnZoomIn.ColorOn1 = Color.FromArgb(51, 63, 77);
			this.btnZoomIn.ColorOn2 = Color.FromArgb(51, 63, 77);
			this.btnZoomIn.Image = Properties.Resources.Icon_ZoomIn;
			this.btnZoomIn.ImageDisabled = null;
			this.btnZoomIn.Location = new Point(3, 3);
			this.btnZoomIn.Name = "btnZoomIn";
			this.btnZoomIn.Radius = 5;
			this.btnZoomIn.Size = new Size(30, 30);
			this.btnZoomIn.StretchImage = false;
			this.btnZoomIn.TabIndex = 16;
			this.btnZoomIn.UseVisualStyleBackColor = true;
			this.btnZoomIn.MouseDown += new MouseEventHandler(this.btnPtz_MouseDown);
			this.btnZoomIn.MouseUp += new MouseEventHandler(this.btnPtz_MouseUp);
			// 
			// btnZoomOut
			// 
			this.btnZoomOut.ColorDisabled = Color.Gray;
			this.btnZoomOut.ColorOff1 = Color.FromArgb(51, 63, 77);
			this.btnZoomOut.ColorOff2 = Color.FromArgb(51, 63, 77);
			this.btnZoomOut.ColorOn1 = Color.FromArgb(51, 63, 77);
			this.btnZoomOut.ColorOn2 = Color.FromArgb(51, 63, 77);
			this.btnZoomOut.Image = Properties.Resources.Icon_ZoomOut;
			this.btnZoomOut.ImageDisabled = null;
			this.btnZoomOut.Location = new Point(3, 39);
			this.btnZoomOut.Name = "btnZoomOut";
			this.btnZoomOut.Radius = 5;
			this.btnZoomOut.Size = new Size(30, 30);
			this.btnZoomOut.StretchImage = false;
			this.btnZoomOut.TabIndex = 17;
			this.btnZoomOut.UseVisualStyleBackColor = true;
			this.btnZoomOut.MouseDown += new MouseEventHandler(this.btnPtz_MouseDown);
			this.btnZoomOut.MouseUp += new MouseEventHandler(this.btnPtz_MouseUp);
			// 
			// PtzControls
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(40, 54, 68);
			this.Controls.Add(this.joystickPanel);
			this.Controls.Add(this.buttonsPanel);
			this.Name = "PtzControls";
			this.Size = new Size(215, 124);
			this.Load += new EventHandler(this.PtzControls_Load);
			this.panelCircle.ResumeLayout(false);
			((ISupportInitialize)this.btnPtzDown).EndInit();
			((ISupportInitialize)this.btnPtzUp).EndInit();
			((ISupportInitialize)this.btnPtzLeft).EndInit();
			((ISupportInitialize)this.btnPtzRight).EndInit();
			this.joystickPanel.ResumeLayout(false);
			this.buttonsPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Enums

		/// <summary>
		/// Unknown is the default value 0 and is sent for any unmapped control name or joystick
		/// direction.
		/// </summary>
		public enum PtzAction {
			Unknown,

			MoveLeft,
			MoveRight,

			MoveUp,
			MoveDown,

			MoveLeftUp,
			MoveLeftDown,

			MoveRightUp,
			MoveRightDown,

			ZoomIn,
			ZoomOut
		}

		#endregion
	}

	/// <summary>
	/// Action and Stop are set only by the constructor; Stop defaults to false, meaning the action
	/// starts.
	/// </summary>
	public class PtzEventArgs : EventArgs {
		public PtzEventArgs(PtzControls.PtzAction action, bool stop = false) {
			Action = action;
			Stop = stop;
		}

		public PtzControls.PtzAction Action { get; private set; }

		public bool Stop { get; private set; }
	}
}
