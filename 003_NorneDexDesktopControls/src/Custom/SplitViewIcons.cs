/*
 * Paints a square icon of filled boxes in IconColor on BackColor, laid out in the split pattern
 * chosen by IconStyle. OnPaint clears the control and hands off to one Draw method per layout,
 * each computing a box size from Width by integer division and placing boxes through DrawBox.
 * Every layout uses Width for both axes, so it relies on the control being square.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NorneDex.Desktop.Controls.Custom {
	public class SplitViewIcons : UserControl {
		/// <summary>
		/// Defaults to One, the enum's zero value; changing this or IconColor does not itself
		/// repaint the control.
		/// </summary>
		public Icon IconStyle { get; set; }

		public Color IconColor { get; set; } = Color.White;

		/// <summary>
		/// Squares the control once, at construction; later size changes are not corrected here.
		/// </summary>
		public SplitViewIcons() {
			if (this.Height != this.Width) {
				this.Height = this.Width;
			}
		}

		private void DrawOne(Graphics g) {
			DrawBox(g, 0, 0, this.Width);
		}

		/// <summary>
		/// Two boxes per row with a 2-pixel gap: for Width 30, boxSize = 13 and boxes start at 0
		/// and 15.
		/// </summary>
		private void DrawFour(Graphics g) {
			var boxSize = this.Width / 2 - 2;

			DrawBox(g, 0, 0, boxSize);
			DrawBox(g, boxSize + 2, 0, boxSize);

			DrawBox(g, 0, boxSize + 2, boxSize);
			DrawBox(g, boxSize + 2, boxSize + 2, boxSize);
		}

		/// <summary>
		/// One large box with small boxes down the right and along the bottom; for Width 30,
		/// boxSize = 9 and doubleBoxSize = 30 / 3 * 2 - 1 = 19, so the right column starts at x =
		/// 20.
		/// </summary>
		private void DrawSix(Graphics g) {
			var boxSize = this.Width / 3 - 1;
			var doubleBoxSize = this.Width / 3 * 2 - 1;

			DrawBox(g, 0, 0, doubleBoxSize);
			DrawBox(g, doubleBoxSize + 1, 0, boxSize);
			DrawBox(g, doubleBoxSize + 1, boxSize + 1, boxSize);
			DrawBox(g, doubleBoxSize + 1, boxSize * 2 + 2, boxSize);
			DrawBox(g, doubleBoxSize + 1, boxSize * 2 + 2 + boxSize * 2 + 2, boxSize);
			DrawBox(g, 0, doubleBoxSize + 1, boxSize);
			DrawBox(g, boxSize + 1, doubleBoxSize + 1, boxSize);
		}

		/// <summary>
		/// For Width 32, boxSize = 7 and doubleBoxSize = 23, giving small boxes at y = 0, 8, 16, 24
		/// on the right and at x = 0, 8, 16 below.
		/// </summary>
		private void DrawEight(Graphics g) {
			var boxSize = this.Width / 4 - 1;
			var doubleBoxSize = this.Width / 4 * 3 - 1;

			DrawBox(g, 0, 0, doubleBoxSize);
			DrawBox(g, doubleBoxSize + 1, 0, boxSize);
			DrawBox(g, doubleBoxSize + 1, boxSize + 1, boxSize);
			DrawBox(g, doubleBoxSize + 1, boxSize * 2 + 2, boxSize);
			DrawBox(g, doubleBoxSize + 1, boxSize * 3 + 3, boxSize);
			DrawBox(g, 0, doubleBoxSize + 1, boxSize);
			DrawBox(g, boxSize + 1, doubleBoxSize + 1, boxSize);
			DrawBox(g, boxSize * 2 + 2, doubleBoxSize + 1, boxSize);
		}

		/// <summary>
		/// A 3-by-3 grid with 2-pixel gaps: Width 30 gives boxSize 8 and starts at 0, 10 and 20 on
		/// each axis.
		/// </summary>
		private void DrawNine(Graphics g) {
			var boxSize = this.Width / 3 - 2;

			DrawBox(g, 0, 0, boxSize);
			DrawBox(g, boxSize + 2, 0, boxSize);
			DrawBox(g, boxSize + 2 + boxSize + 2, 0, boxSize);

			DrawBox(g, 0, boxSize + 2, boxSize);
			DrawBox(g, boxSize + 2, boxSize + 2, boxSize);
			DrawBox(g, boxSize + 2 + boxSize + 2, boxSize + 2, boxSize);

			DrawBox(g, 0, boxSize + 2 + boxSize + 2, boxSize);
			DrawBox(g, boxSize + 2, boxSize + 2 + boxSize + 2, boxSize);
			DrawBox(g, boxSize + 2 + boxSize + 2, boxSize + 2 + boxSize + 2, boxSize);
		}

		private void DrawSixteen(Graphics g) {
			// A 4-by-4 grid with 1-pixel gaps: for Width 32, boxSize = 7 and boxes start at 0, 8,
			// 16 and 24.
			var boxSize = this.Width / 4 - 1;

			DrawBox(g, 0, 0, boxSize);
			DrawBox(g, boxSize + 1, 0, boxSize);
			DrawBox(g, boxSize + 1 + boxSize + 1, 0, boxSize);
			DrawBox(g, boxSize + 1 + boxSize + 1 + boxSize + 1, 0, boxSize);

			DrawBox(g, 0, boxSize + 1, boxSize);
			DrawBox(g, boxSize + 1, boxSize + 1, boxSize);
			DrawBox(g, boxSize + 1 + boxSize + 1, boxSize + 1, boxSize);
			DrawBox(g, boxSize + 1 + boxSize + 1 + boxSize + 1, boxSize + 1, boxSize);

			DrawBox(g, 0, boxSize + 1 + boxSize + 1, boxSize);
			DrawBox(g, boxSize + 1, boxSize + 1 + boxSize + 1, boxSize);
			DrawBox(g, boxSize + 1 + boxSize + 1, boxSize + 1 + boxSize + 1, boxSize);
			DrawBox(g, boxSize + 1 + boxSize + 1 + boxSize + 1, boxSize + 1 + boxSize + 1, boxSize);

			DrawBox(g, 0, boxSize + 1 + boxSize + 1 + boxSize + 1, boxSize);
			DrawBox(g, boxSize + 1, boxSize + 1 + boxSize + 1 + boxSize + 1, boxSize);
			DrawBox(g, boxSize + 1 + boxSize + 1, boxSize + 1 + boxSize + 1 + boxSize + 1, boxSize);
			DrawBox(g, boxSize + 1 + boxSize + 1 + boxSize + 1, boxSize + 1 + boxSize + 1 + boxSize + 1, boxSize);
		}

		private void DrawBox(Graphics g, int x, int y, int size) {
			// A new brush is created and disposed for every box drawn.
			using (var brush = new SolidBrush(this.IconColor)) {
				g.FillRoundedRectangle(brush, x, y, size, size, 0);
			}
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			var g = e.Graphics;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			g.Clear(this.BackColor);

			// IconStyle values outside these cases leave only the cleared background.
			switch (IconStyle) {
				case Icon.One:
					DrawOne(g);
					break;
				case Icon.Four:
					DrawFour(g);
					break;
				case Icon.Six:
					DrawSix(g);
					break;
				case Icon.Eight:
					DrawEight(g);
					break;
				case Icon.Nine:
					DrawNine(g);
					break;
				case Icon.Sixteen:
					DrawSixteen(g);
					break;
			}
		}

		#region Enums

		public enum Icon {
			One,
			Four,
			Six,
			Eight,
			Nine,
			Sixteen
		}

		#endregion
	}
}
