/*
 * Draws a scrollable, zoomable 24-hour axis with tick marks, hour labels, green bars for marked
 * ranges and a translucent selection, with an indicator the user can drag or click to move. Times
 * become x positions through GetPointFromTimespan and go back through GetTimeSpanFromPoint. Both
 * use the per-hour and per-minute widths that the zoom setters recompute, so any x computed before
 * a zoom change goes stale. Scrolling only changes TimelineDisplay.Left, which is kept between 0
 * and the container width minus the display width. Callers mark ranges, reset the indicator and
 * read the selection, and user moves of the indicator are reported through TrackerPositionChange.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NorneDex.Desktop.Helpers;

namespace NorneDex.Desktop.Controls.Custom
{
	/// <summary>
	/// Horizontal 24-hour timeline drawn on TimelineDisplay, which is wider than its container and
	/// scrolled by setting a negative Left. Every x position includes a margin of LeftRightMargin
	/// (26 px) on each side.
	/// </summary>
	public class Timeline : UserControl
	{
		/// <summary>
		/// Cleared by a drag of the display, so the Click raised when that drag ends doesn't move
		/// the indicator; the next plain click with marks present sets it back.
		/// </summary>
		private bool _allowClickEvent = true;
		/// <summary>
		/// Each entry is a two-element array of start and end; the end may fall on a later date
		/// than the start.
		/// </summary>
		private List<DateTime[]> _markedTimes = new List<DateTime[]>();
		/// <summary>
		/// Set by a press on either the display or the indicator; while set, the MouseMove handlers
		/// drag and SetIndicatorPosition ignores calls.
		/// </summary>
		private bool _mouseDown;
		private bool _scrolling;
		private bool _zoomed;

		/// <summary>
		/// X of the press within TimelineDisplay, used as the anchor for drag deltas.
		/// </summary>
		private int _lastLeft;
		/// <summary>
		/// Ticks per hour; together with _hourWidth it gives _tickWidth, and the zoom setters
		/// assign all four fields together.
		/// </summary>
		private int _hoursPart;
		private int _hourWidth;
		private int _tickWidth;

		/// <summary>
		/// Whole pixels per minute from integer division: 180/60 = 3 zoomed out, 420/60 = 7 zoomed
		/// in.
		/// </summary>
		private int _minuteWidth;
		private const int LeftRightMargin = 26;

		private Thread _scrollThread;
		private IContainer components;
		private Panel TimelineContainer;
		private Panel TimelineDisplay;
		private Panel ScrollLeftPanel;
		private PictureBox LeftScrollImage;
		private Panel ScrollRightPanel;
		private PictureBox RightScrollImage;
		private Panel TimesContainer;
		private PictureBox TimeIndicator;

		/// <summary>
		/// An end of TimeSpan.Zero means no selection; painting, GetSelectedTime and the click
		/// handler all test the end, not the start.
		/// </summary>
		private TimeSpan _selectedStartTime = TimeSpan.Zero;
		private TimeSpan _selectedEndTime = TimeSpan.Zero;

		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[Description("Event to fire when user manually changes the tracker")]
		public event EventHandler TrackerPositionChange;

		public Timeline()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.InitializeComponent();
		}

		public void ClearAndMarkTimes(List<DateTime[]> times)
		{
			this._markedTimes.Clear();
			foreach (DateTime[] time in times)
				this._markedTimes.Add(time);
			// Moves the indicator to the first range's start time of day, or to 00:00 when the
			// list is empty.
			this.ResetTimelineIndicator(times.Count <= 0 ? null : times.FirstOrDefault()?.First().TimeOfDay);
			this.TimelineDisplay.Invalidate();
		}

		public void MarkTimes(DateTime startTime, DateTime endTime)
		{
			this._markedTimes.Add(new[] { startTime, endTime });
			this.TimelineDisplay.Invalidate();
		}

		public void ClearMarks()
		{
			this._markedTimes.Clear();
			this.ResetTimelineIndicator();
			this.TimelineDisplay.Invalidate();
		}

		public void ResetTimelineIndicator(TimeSpan? time = null)
		{
			TimeSpan timeSpan = time ?? TimeSpan.Zero;
			// Invoke runs the move on the UI thread, so other threads can call this once the
			// control's handle exists.
			this.Invoke((MethodInvoker)(() =>
			{
				this.SetIndicatorPosition(timeSpan);
				this.ShiftToCenterTimeIndicator(timeSpan);
			}));
		}

		public void SetIndicatorPosition(TimeSpan time)
		{
			// While the user holds the mouse, calls are skipped so they don't fight a drag.
			if (this._mouseDown)
				return;
			this.TimeIndicator.Left = this.GetPointFromTimespan(time) - this.TimeIndicator.Width / 2;
			// When the indicator comes within 100 px of the visible right edge, the display
			// scrolls 50 px to show later times.
			if (this.TimelineDisplay.Left + this.TimeIndicator.Left > this.TimesContainer.Width - 100)
				this.ScrollTimelineLeft();
			this.Invalidate();
		}

		/// <summary>
		/// Reverses GetPointFromTimespan from the indicator's center; zoomed out, a center at 2456
		/// gives (2456 - 26) / 3 = 810 minutes, which is 13:30.
		/// </summary>
		public TimeSpan GetIndicationPosition() => this.GetTimeSpanFromPoint(this.TimeIndicator.Left + this.TimeIndicator.Width / 2 - LeftRightMargin);

		public void ShiftToCenterTimeIndicator(TimeSpan time)
		{
			int indicatorX = this.GetPointFromTimespan(time);
			int halfIndicatorWidth = this.TimeIndicator.Width / 2;
			// Left that puts the indicator's center mid-container, then clamped so neither end of
			// the display leaves a gap; 12:00 zoomed out in a 784 px container gives -(2186 - 5 -
			// 392) = -1789.
			int left = -(indicatorX - halfIndicatorWidth - this.TimelineContainer.Width / 2);
			if (left > 0)
				left = 0;
			else if (left < -this.TimelineDisplay.Width + this.TimelineContainer.Width)
				left = -this.TimelineDisplay.Width + this.TimelineContainer.Width;
			this.TimelineDisplay.Left = left;
			this.Invalidate();
		}

		public TimeSpan[] GetSelectedTime() => this._selectedEndTime == TimeSpan.Zero ? null : new[] { this._selectedStartTime, this._selectedEndTime };

		private TimeSpan GetTimeSpanFromPoint(int x)
		{
			// Integer division truncates to whole minutes, and seconds are always zero.
			int totalMinutes = x / this._minuteWidth;
			int hours = totalMinutes / 60;
			int minutes = totalMinutes - hours * 60;
			return new TimeSpan(hours, minutes, 0);
		}

		/// <summary>
		/// Any Days value above zero adds exactly 24 hours, so a range ending after midnight draws
		/// past 24:00. Zoomed out, 13:30 gives 26 + 13*180 + 30*3 = 2456.
		/// </summary>
		private int GetPointFromTimespan(TimeSpan time) => LeftRightMargin + ((time.Days <= 0 ? 0 : 24) + time.Hours) * this._hourWidth + time.Minutes * this._minuteWidth;

		private void Timeline_Load(object sender, EventArgs e)
		{
			// The zoom setter rescales Left from the initial width, so Left is reset to 0
			// afterwards to show 00:00 at the left edge.
			this.SetZoomOutParams();
			this.TimelineDisplay.Left = 0;
			this.TimelineDisplay.Paint += new PaintEventHandler(this.TimelineDisplay_Paint);
			this.TimelineContainer.MouseWheel += new MouseEventHandler(this.TimelineContainerOnMouseWheel);
			this.TimelineDisplay.Height = this.TimesContainer.Height - 2;
			// Centers the indicator on 00:00.
			this.TimeIndicator.Left = LeftRightMargin - this.TimeIndicator.Width / 2;
		}

		private void TimelineDisplay_Paint(object sender, PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			Pen pen = new Pen(Color.FromArgb(68, 72, 79));
			try
			{
				graphics.Clear(this.BackColor);
				// The baseline is at y 13; ticks rise from y 5 to it, marks fill y 14 to 21 and
				// labels start at y 24.
				graphics.DrawLine(pen, 0, 13, this.TimelineDisplay.Width, 13);
				// 120 ticks 36 px apart when zoomed out, 144 ticks 70 px apart when zoomed in.
				int tickCount = 24 * this._hoursPart;
				for (int index = 0; index < tickCount; ++index)
				{
					int x = index * this._tickWidth + LeftRightMargin;
					graphics.DrawLine(pen, x, 5, x, 13);
				}
				using (Font font = new Font("Lato", 8f, FontStyle.Regular))
				{
					using (SolidBrush solidBrush = new SolidBrush(Color.FromArgb(166, 168, 171)))
					{
						for (int index = 0; index < 24; ++index)
						{
							// The label box is one tick wide and centered on the hour's x.
							int x = index * this._hourWidth + LeftRightMargin - this._tickWidth / 2;
							Rectangle layoutRectangle = new Rectangle(x, 24, this._tickWidth, 15);
							using (StringFormat format = new StringFormat()
							{
								LineAlignment = StringAlignment.Near,
								Alignment = StringAlignment.Center
							})
							{
								string text = (index < 10 ? "0" : string.Empty) + index.ToString() + ":00";
								graphics.DrawString(text, font, solidBrush, layoutRectangle, format);
							}
						}
					}
				}
				if (this._markedTimes.Count > 0)
				{
					using (SolidBrush solidBrush = new SolidBrush(Color.FromArgb(0, 255, 1)))
					{
						foreach (DateTime[] markedTime in this._markedTimes)
						{
							TimeSpan timeOfDay = markedTime[0].TimeOfDay;
							TimeSpan timeSpan = markedTime[1].TimeOfDay;
							// An end on a later date gets 24 hours added, so an overnight range
							// runs from its start to past 24:00 instead of backwards.
							if (markedTime[1].Date > markedTime[0].Date)
								timeSpan = timeSpan.Add(TimeSpan.FromHours(24.0));
							int startX = this.GetPointFromTimespan(timeOfDay);
							int endX = this.GetPointFromTimespan(timeSpan);
							// At least 1 px wide, so zero-length ranges still show.
							int width = endX - startX < 1 ? 1 : endX - startX;
							graphics.FillRectangle(solidBrush, startX, 14, width, 7);
						}
					}
				}
				if (this._selectedEndTime == TimeSpan.Zero)
					return;
				// White at alpha 51, across the full height.
				using (SolidBrush solidBrush = new SolidBrush(Color.FromArgb(51, 255, 255, 255)))
				{
					int startX = this.GetPointFromTimespan(this._selectedStartTime);
					int width = this.GetPointFromTimespan(this._selectedEndTime) - startX;
					graphics.FillRectangle(solidBrush, startX, 0, width, this.Height);
				}
			}
			finally
			{
				pen.Dispose();
			}
		}

		private void TimelineContainerOnMouseWheel(object sender, MouseEventArgs e)
		{
			// Ctrl+wheel switches between the two zoom levels; the indicator's time is read before
			// the widths change and mapped back after, so it stays on the same time.
			if (Control.ModifierKeys.HasFlag(Keys.Control))
			{
				if (e.Delta > 0)
				{
					if (this._zoomed)
						return;
					TimeSpan indicationPosition = this.GetIndicationPosition();
					this.SetZoomInParams();
					this._zoomed = true;
					this.TimelineDisplay.Invalidate();
					this.TimeIndicator.Left = this.GetPointFromTimespan(indicationPosition) - this.TimeIndicator.Width / 2;
				}
				else
				{
					if (!this._zoomed)
						return;
					TimeSpan indicationPosition = this.GetIndicationPosition();
					this.SetZoomOutParams();
					this._zoomed = false;
					this.TimelineDisplay.Invalidate();
					this.TimeIndicator.Left = this.GetPointFromTimespan(indicationPosition) - this.TimeIndicator.Width / 2;
				}
			}
			else
			{
				// A plain wheel scrolls 50 px per event; a positive delta lowers Left, showing
				// later hours.
				if (e.Delta > 0)
					this.ScrollTimelineLeft();
				else
					this.ScrollTimelineRight();
			}
		}

		private void ScrollTimelineLeft()
		{
			// Clamped so the display's right edge never moves left of the container's right edge.
			int x = this.TimelineDisplay.Left - 50;
			if (x < -this.TimelineDisplay.Width + this.TimelineContainer.Width)
				x = -this.TimelineDisplay.Width + this.TimelineContainer.Width;
			this.TimelineDisplay.Left = x;
		}

		private void ScrollTimelineRight()
		{
			int x = this.TimelineDisplay.Left + 50;
			if (x > 0)
				x = 0;
			this.TimelineDisplay.Left = x;
		}

		private void SetZoomInParams()
		{
			this._hoursPart = 6;
			this._hourWidth = 420;
			this._minuteWidth = this._hourWidth / 60;
			this._tickWidth = this._hourWidth / this._hoursPart;
			// Keeps the scroll position proportional: a Left of -1000 on 4372 px becomes about
			// -2317 on 10132 px.
			double scrollRatio = (double)this.TimelineDisplay.Left / this.TimelineDisplay.Width;
			this.TimelineDisplay.Width = 24 * this._hourWidth + 2 * LeftRightMargin;
			this.TimelineDisplay.Left = (int)Math.Round(scrollRatio * this.TimelineDisplay.Width);
		}

		private void SetZoomOutParams()
		{
			// Five ticks per hour, 36 px each; the display becomes 24*180 + 2*26 = 4372 px wide.
			this._hoursPart = 5;
			this._hourWidth = 180;
			this._minuteWidth = this._hourWidth / 60;
			this._tickWidth = this._hourWidth / this._hoursPart;
			double scrollRatio = (double)this.TimelineDisplay.Left / this.TimelineDisplay.Width;
			this.TimelineDisplay.Width = 24 * this._hourWidth + 2 * LeftRightMargin;
			this.TimelineDisplay.Left = (int)Math.Round(scrollRatio * this.TimelineDisplay.Width);
		}

		/// <summary>
		/// Direction 2 steps with ScrollTimelineLeft and direction 1 with ScrollTimelineRight.
		/// </summary>
		private void ScrollLeftPanel_MouseDown(object sender, MouseEventArgs e) => this.ScrollTimeline(2);

		private void ScrollLeftPanel_MouseUp(object sender, MouseEventArgs e) => this.StopTimelineScroll();

		private void ScrollRightPanel_MouseDown(object sender, MouseEventArgs e) => this.ScrollTimeline(1);

		private void ScrollRightPanel_MouseUp(object sender, MouseEventArgs e) => this.StopTimelineScroll();

		private void TimelineDisplay_MouseDown(object sender, MouseEventArgs e)
		{
			this._mouseDown = true;
			this._lastLeft = e.X;
		}

		private void TimeIndicator_MouseDown(object sender, MouseEventArgs e) => this._mouseDown = true;

		private void TimeIndicator_MouseUp(object sender, MouseEventArgs e)
		{
			this._mouseDown = false;
			this.TrackerPositionChange?.Invoke(this, new TrackerPositionChangeEventArgs()
			{
				Time = this.GetIndicationPosition()
			});
		}

		private void TimeIndicator_MouseMove(object sender, MouseEventArgs e)
		{
			if (!this._mouseDown)
				return;
			// e.X is relative to the indicator, so shifting by e.X minus half its width puts its
			// center under the pointer; the result is then clamped between 00:00 and the display's
			// right end.
			this.TimeIndicator.Left += e.X - this.TimeIndicator.Width / 2;
			if (this.TimeIndicator.Left < LeftRightMargin - this.TimeIndicator.Width / 2)
				this.TimeIndicator.Left = LeftRightMargin - this.TimeIndicator.Width / 2;
			if (this.TimeIndicator.Left <= this.TimelineDisplay.Width - LeftRightMargin - this.TimeIndicator.Width / 2)
				return;
			this.TimeIndicator.Left = this.TimelineDisplay.Width - LeftRightMargin - this.TimeIndicator.Width / 2;
		}

		private void TimelineDisplay_MouseUp(object sender, MouseEventArgs e) => this._mouseDown = false;

		private void TimelineDisplay_MouseMove(object sender, MouseEventArgs e)
		{
			if (!this._mouseDown)
				return;
			// Moving the display keeps the pointer at the same x inside it, so e.X - _lastLeft
			// stays the step for each move.
			int x = this.TimelineDisplay.Left + e.X - this._lastLeft;
			if (x > 0)
				x = 0;
			else if (x < -this.TimelineDisplay.Width + this.TimelineContainer.Width)
				x = -this.TimelineDisplay.Width + this.TimelineContainer.Width;
			this.TimelineDisplay.Left = x;
			this._allowClickEvent = false;
		}

		private async void TimelineDisplay_Click(object sender, EventArgs e)
		{
			MouseEventArgs mouseEventArgs = (MouseEventArgs)e;
			if (Control.ModifierKeys.HasFlag(Keys.Shift))
			{
				this._selectedStartTime = this.GetIndicationPosition();
				// The selection runs from the indicator's time to the clicked time; the margin is
				// subtracted because GetTimeSpanFromPoint takes x without it.
				this._selectedEndTime = this.GetTimeSpanFromPoint(mouseEventArgs.X - LeftRightMargin);
				this.TimelineDisplay.Invalidate();
				await Context.Analytics.TrackEvent("Timeline", "Select", "Select time range", fingerprint: Context.UserSettings.Fingerprint, userId: Context.UserInformation?.UserId.ToString());
			}
			else if (this._selectedEndTime != TimeSpan.Zero)
			{
				this._selectedStartTime = TimeSpan.Zero;
				this._selectedEndTime = TimeSpan.Zero;
				this.TimelineDisplay.Invalidate();
				await Context.Analytics.TrackEvent("Timeline", "Unselect", "Unselect time range", fingerprint: Context.UserSettings.Fingerprint, userId: Context.UserInformation?.UserId.ToString());
			}
			else
			{
				// Without marks, a plain click does nothing and leaves _allowClickEvent as it is.
				if (this._markedTimes.Count == 0)
					return;
				if (!this._allowClickEvent)
				{
					this._allowClickEvent = true;
				}
				else
				{
					// Only the left bound is clamped here, at 00:00.
					this.TimeIndicator.Left = mouseEventArgs.X - this.TimeIndicator.Width / 2;
					if (this.TimeIndicator.Left < LeftRightMargin - this.TimeIndicator.Width / 2)
						this.TimeIndicator.Left = LeftRightMargin - this.TimeIndicator.Width / 2;
					this.TrackerPositionChange?.Invoke(this, new TrackerPositionChangeEventArgs()
					{
						Time = this.GetIndicationPosition()
					});
				}
			}
		}

		private void ScrollTimeline(int direction)
		{
			this._scrolling = true;
			// The loop runs on a worker thread and posts one step per pass to the UI thread
			// until StopTimelineScroll clears _scrolling. It doesn't wait for the step, so the
			// UI thread can join it.
			this._scrollThread = new Thread(() =>
			{
				while (this._scrolling)
				{
					this.BeginInvoke((MethodInvoker)(() =>
					{
						if (direction == 1)
							this.ScrollTimelineRight();
						else
							this.ScrollTimelineLeft();
					}));
					// The pause between steps comes from the user settings and sets the scroll
					// speed.
					Thread.Sleep(Context.UserSettings.TimelineScrollDelay);
				}
			});
			this._scrollThread.Start();
		}

		private void StopTimelineScroll()
		{
			this._scrolling = false;
			// Waits until the worker sees the cleared flag, which takes up to about one sleep
			// delay.
			this._scrollThread.Join();
			this._scrollThread = null;
		}

		public Tuple<DateTime, DateTime> FirstOrDefaultMarkedTime(DateTime startTime, DateTime endTime)
		{
			// The comparisons are strict, so ranges that only touch don't overlap: a mark of
			// 10:00–11:00 against a query of 11:00–12:00 returns null. The first overlapping mark
			// in insertion order wins.
			DateTime[] markedTime = this._markedTimes.Where(t => t[0] < endTime && startTime < t[1]).FirstOrDefault();
			return markedTime != null ? new Tuple<DateTime, DateTime>(markedTime[0], markedTime[1]) : null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The left and right panels share their handlers with their arrow images, so a press on
		/// either scrolls; Timeline_Load replaces the display width and left set here.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Timeline));
			this.TimelineContainer = new Panel();
			this.TimesContainer = new Panel();
			this.TimelineDisplay = new Panel();
			this.TimeIndicator = new PictureBox();
			this.ScrollRightPanel = new Panel();
			this.RightScrollImage = new PictureBox();
			this.ScrollLeftPanel = new Panel();
			this.LeftScrollImage = new PictureBox();
			this.TimelineContainer.SuspendLayout();
			this.TimesContainer.SuspendLayout();
			this.TimelineDisplay.SuspendLayout();
			((ISupportInitialize)this.TimeIndicator).BeginInit();
			this.ScrollRightPanel.SuspendLayout();
			((ISupportInitialize)this.RightScrollImage).BeginInit();
			this.ScrollLeftPanel.SuspendLayout();
			((ISupportInitialize)this.LeftScrollImage).BeginInit();
			this.SuspendLayout();
			this.TimelineContainer.Controls.Add(this.TimesContainer);
			this.TimelineContainer.Controls.Add(this.ScrollRightPanel);
			this.TimelineContainer.Controls.Add(this.ScrollLeftPanel);
			this.TimelineContainer.Dock = DockStyle.Fill;
			this.TimelineContainer.Location = new Point(0, 0);
			this.TimelineContainer.Name = "TimelineContainer";
			this.TimelineContainer.Size = new Size(784, 61);
			this.TimelineContainer.TabIndex = 0;
			this.TimesContainer.BackColor = Color.FromArgb(89, 112, 123);
			this.TimesContainer.Controls.Add(this.TimelineDisplay);
			this.TimesContainer.Dock = DockStyle.Fill;
			this.TimesContainer.Location = new Point(12, 0);
			this.TimesContainer.Name = "TimesContainer";
			this.TimesContainer.Size = new Size(760, 61);
			this.TimesContainer.TabIndex = 4;
			this.TimelineDisplay.Controls.Add(this.TimeIndicator);
			this.TimelineDisplay.Location = new Point(159, 1);
			this.TimelineDisplay.Name = "TimelineDisplay";
			this.TimelineDisplay.Size = new Size(200, 43);
			this.TimelineDisplay.TabIndex = 0;
			this.TimelineDisplay.Click += new EventHandler(this.TimelineDisplay_Click);
			this.TimelineDisplay.MouseDown += new MouseEventHandler(this.TimelineDisplay_MouseDown);
			this.TimelineDisplay.MouseMove += new MouseEventHandler(this.TimelineDisplay_MouseMove);
			this.TimelineDisplay.MouseUp += new MouseEventHandler(this.TimelineDisplay_MouseUp);
			this.TimeIndicator.Image = (Image)componentResourceManager.GetObject("TimeIndicator.Image");
			this.TimeIndicator.Location = new Point(31, 7);
			this.TimeIndicator.Name = "TimeIndicator";
			this.TimeIndicator.Size = new Size(10, 12);
			this.TimeIndicator.TabIndex = 1;
			this.TimeIndicator.TabStop = false;
			this.TimeIndicator.MouseDown += new MouseEventHandler(this.TimeIndicator_MouseDown);
			this.TimeIndicator.MouseMove += new MouseEventHandler(this.TimeIndicator_MouseMove);
			this.TimeIndicator.MouseUp += new MouseEventHandler(this.TimeIndicator_MouseUp);
			this.ScrollRightPanel.BackColor = Color.FromArgb(150, 192, 206);
			this.ScrollRightPanel.Controls.Add(this.RightScrollImage);
			this.ScrollRightPanel.Dock = DockStyle.Right;
			this.ScrollRightPanel.Location = new Point(772, 0);
			this.ScrollRightPanel.Name = "ScrollRightPanel";
			this.ScrollRightPanel.Size = new Size(12, 61);
			this.ScrollRightPanel.TabIndex = 3;
			this.ScrollRightPanel.MouseDown += new MouseEventHandler(this.ScrollRightPanel_MouseDown);
			this.ScrollRightPanel.MouseUp += new MouseEventHandler(this.ScrollRightPanel_MouseUp);
			this.RightScrollImage.Image = Properties.Resources.Timeline_Right;
			this.RightScrollImage.Location = new Point(3, 22);
			this.RightScrollImage.Name = "RightScrollImage";
			this.RightScrollImage.Size = new Size(6, 9);
			this.RightScrollImage.TabIndex = 3;
			this.RightScrollImage.TabStop = false;
			this.RightScrollImage.MouseDown += new MouseEventHandler(this.ScrollRightPanel_MouseDown);
			this.RightScrollImage.MouseUp += new MouseEventHandler(this.ScrollRightPanel_MouseUp);
			this.ScrollLeftPanel.BackColor = Color.FromArgb(150, 192, 206);
			this.ScrollLeftPanel.Controls.Add(this.LeftScrollImage);
			this.ScrollLeftPanel.Dock = DockStyle.Left;
			this.ScrollLeftPanel.Location = new Point(0, 0);
			this.ScrollLeftPanel.Name = "ScrollLeftPanel";
			this.ScrollLeftPanel.Size = new Size(12, 61);
			this.ScrollLeftPanel.TabIndex = 2;
			this.ScrollLeftPanel.MouseDown += new MouseEventHandler(this.ScrollLeftPanel_MouseDown);
			this.ScrollLeftPanel.MouseUp += new MouseEventHandler(this.ScrollLeftPanel_MouseUp);
			this.LeftScrollImage.Image = Properties.Resources.Timeline_Left;
			this.LeftScrollImage.Location = new Point(3, 22);
			this.LeftScrollImage.Name = "LeftScrollImage";
			this.LeftScrollImage.Size = new Size(6, 9);
			this.LeftScrollImage.TabIndex = 3;
			this.LeftScrollImage.TabStop = false;
			this.LeftScrollImage.MouseDown += new MouseEventHandler(this.ScrollLeftPanel_MouseDown);
			this.LeftScrollImage.MouseUp += new MouseEventHandler(this.ScrollLeftPanel_MouseUp);
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(29, 33, 41);
			this.Controls.Add(this.TimelineContainer);
			this.Name = nameof(Timeline);
			this.Size = new Size(784, 61);
			this.Load += new EventHandler(this.Timeline_Load);
			this.TimelineContainer.ResumeLayout(false);
			this.TimesContainer.ResumeLayout(false);
			this.TimelineDisplay.ResumeLayout(false);
			((ISupportInitialize)this.TimeIndicator).EndInit();
			this.ScrollRightPanel.ResumeLayout(false);
			((ISupportInitialize)this.RightScrollImage).EndInit();
			this.ScrollLeftPanel.ResumeLayout(false);
			((ISupportInitialize)this.LeftScrollImage).EndInit();
			this.ResumeLayout(false);
		}
	}
}
