/*
 * A month calendar control that paints its own grid of day numbers under a title label with
 * previous and next arrow images, and turns clicks on that grid back into a date. OnPaint lays out
 * the weekday header and the days, stores the grid bounds and column width in fields, and resizes
 * the control to fit the number of week rows. DateSelector_Click reads those same fields to map a
 * mouse position to a day, so hit-testing matches whatever was last painted. Month steps go
 * through the CurrentMonth setter, which raises MonthChanged, and picking a day raises
 * DateSelected. Marked dates are kept as text keys in a set and drawn with an accent fill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NorneDex.Desktop.Controls.Custom
{
    public class DateSelector : UserControl
    {
        /// <summary>
        /// Grid bounds in control pixels; OnPaint writes them and DateSelector_Click reads them to
        /// hit-test clicks.
        /// </summary>
        private int _calendarStartX;
        private int _calendarStartY;
        private int _calendarEndX;
        private int _calendarEndY;
        /// <summary>
        /// Width of one weekday column, a seventh of the space right of the title's left edge; e.g.
        /// width 270 and title left 16 give (270 - 16) / 7 = 36.
        /// </summary>
        private int _columnWidth;
        /// <summary>
        /// Gap in pixels between the two arrow images, also added once to the computed control
        /// height.
        /// </summary>
        private const int _prevNextSpace = 6;
        /// <summary>
        /// Indexed by (int)DayOfWeek, so Sunday has to stay at index 0 for DrawDaysTitles to line
        /// up with the grid.
        /// </summary>
        private readonly string[] _days = new string[]
        {
            Properties.Strings.Days_Letter_Sunday,
            Properties.Strings.Days_Letter_Monday,
            Properties.Strings.Days_Letter_Tuesday,
            Properties.Strings.Days_Letter_Wednesday,
            Properties.Strings.Days_Letter_Thursday,
            Properties.Strings.Days_Letter_Friday,
            Properties.Strings.Days_Letter_Saturday
        };
        /// <summary>
        /// Indexed by month number minus one in UpdateTitle.
        /// </summary>
        private readonly string[] _months = new string[]
        {
            Properties.Strings.January,
            Properties.Strings.February,
            Properties.Strings.March,
            Properties.Strings.April,
            Properties.Strings.May,
            Properties.Strings.June,
            Properties.Strings.July,
            Properties.Strings.August,
            Properties.Strings.September,
            Properties.Strings.October,
            Properties.Strings.November,
            Properties.Strings.December
        };
        private DateTime? _selectedDate;
        /// <summary>
        /// Backing delegates for the two events; the custom add and remove accessors only combine
        /// handlers onto these fields.
        /// </summary>
        private EventHandler _dateSelected;
        private EventHandler _monthChanged;

        /// <summary>
        /// Height of each row and also the side of the square cell and circle drawn for each day.
        /// </summary>
        private int _rowHeight = 30;

        private int _currentYear = DateTime.Now.Year;
        private int _currentMonth = DateTime.Now.Month;
        /// <summary>
        /// Keys are "year_month_day" without zero padding, e.g. 2020_5_7, so MarkDates, UnMarkDates
        /// and OnPaint must all build them the same way for lookups to match; marking a date twice
        /// keeps one entry.
        /// </summary>
        private HashSet<string> _markedDates = new HashSet<string>();

        private IContainer components;
        private Label lblMonthYear;
        private PictureBox btnPrev;
        private PictureBox btnNext;

        [Browsable(true)]
        [Category("Action")]
        [Description("Occurs when date is selected")]
        public event EventHandler DateSelected
        {
            add
            {
                this._dateSelected += value;
            }
            remove
            {
                this._dateSelected -= value;
            }
        }

        [Browsable(true)]
        [Category("Action")]
        [Description("Occurs when month is changed")]
        public event EventHandler MonthChanged
        {
            add
            {
                this._monthChanged += value;
            }
            remove
            {
                this._monthChanged -= value;
            }
        }

        /// <summary>
        /// Expects 1 to 12, because UpdateTitle indexes _months with the value minus one and the
        /// event args build a DateTime from it.
        /// </summary>
        public int CurrentMonth
        {
            get
            {
                return this._currentMonth;
            }
            set
            {
                // This compares month numbers. It gives -1 when the new number is lower and +1
                // otherwise, including when the value is unchanged. A step between December and
                // January crosses a year, which the arrows have already changed, so it counts the
                // other way round.
                var change = value < _currentMonth ? -1 : 1;
                // Example: stepping forward from December sets value 1 with current 12, which
                // first gives -1; the difference of 11 flips it to +1.
                if (Math.Abs(value - _currentMonth) == 11)
                    change = -change;
                this._currentMonth = value;
                UpdateTitle();
                this.Invalidate();

                // Raised on every set, even when the month is unchanged, and carries the year
                // already in _currentYear.
                MonthChangedEventArgs args = new MonthChangedEventArgs()
                {
                    FirstDayOfMonth = new DateTime(this._currentYear, this._currentMonth, 1),
                    Change = change
                };
                // Handlers run on the calling thread, the UI thread for the arrows.
                this._monthChanged?.Invoke(this, args);
            }
        }
        /// <summary>
        /// Only updates the title and repaints; MonthChanged is not raised.
        /// </summary>
        public int CurrentYear
        {
            get
            {
                return this._currentYear;
            }
            set
            {
                this._currentYear = value;
                UpdateTitle();
                this.Invalidate();
            }
        }
        /// <summary>
        /// Setting moves the displayed month and year to the date, or to today's month and year
        /// when null, without raising MonthChanged or DateSelected.
        /// </summary>
        public DateTime? SelectedDate
        {
            get
            {
                return this._selectedDate;
            }
            set
            {
                this._selectedDate = value;
                this._currentMonth = value.HasValue ? value.Value.Month : DateTime.Now.Month;
                this._currentYear = value.HasValue ? value.Value.Year : DateTime.Now.Year;
                UpdateTitle();
                this.Invalidate();
            }
        }
        /// <summary>
        /// Weekday shown in the leftmost column of both header and grid; setting it does not
        /// repaint by itself.
        /// </summary>
        public DayOfWeek FirstDayOfWeek { get; set; } = DayOfWeek.Monday;

        public DateSelector()
        {
            // OnPaint fills the whole background itself, so painting only in WM_PAINT with double
            // buffering avoids a separate erase and flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            // Replaces the designer placeholder title with the current month and year.
            UpdateTitle();
        }


        public void MarkDate(DateTime date)
        {
            MarkDates(new DateTime[] { date });
        }
        /// <summary>
        /// Repaints unconditionally, even when no date falls in the displayed month.
        /// </summary>
        public void MarkDates(DateTime[] dates)
        {
            foreach (var date in dates)
            {
                _markedDates.Add($"{date.Year}_{date.Month}_{date.Day}");
            }
            Invalidate();
        }
        public void UnMarkDate(DateTime date)
        {
            UnMarkDates(new DateTime[] { date });
        }
        public void UnMarkDates(DateTime[] dates)
        {
            // Repaints only if a removed date lies in the displayed month, since other months are
            // not on screen.
            bool needInvalidate = false;
            foreach (var date in dates)
            {
                _markedDates.Remove($"{date.Year}_{date.Month}_{date.Day}");
                if (date.Year == _currentYear && date.Month == _currentMonth)
                {
                    needInvalidate = true;
                }
            }

            if (needInvalidate)
            {
                Invalidate();
            }
        }
        /// <summary>
        /// The repaint comes from MarkDates after the set is emptied.
        /// </summary>
        public void ClearAndMarkDates(DateTime[] dates)
        {
            _markedDates.Clear();
            MarkDates(dates);
        }
        public void ClearAllMarkedDates()
        {
            _markedDates.Clear();
            Invalidate();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            g.SmoothingMode = SmoothingMode.HighSpeed;

            using (SolidBrush backBrush = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(backBrush, 0, 0, this.Width, this.Height);
            }

            // Grid starts 2 px left of the title and 20 px below it.
            var startX = lblMonthYear.Left - 2;
            var startY = lblMonthYear.Top + lblMonthYear.Height + 20;

            // Keeps the arrows right-aligned with the same margin as the title has on the left,
            // with btnPrev _prevNextSpace pixels left of btnNext.
            btnNext.Left = this.Width - lblMonthYear.Left - btnNext.Width;
            btnPrev.Left = btnNext.Left - _prevNextSpace - btnPrev.Width;

            _calendarStartX = startX;
            _columnWidth = (this.Width - lblMonthYear.Left) / 7;
            // Counts rows for the height below: one for the header, then one more for the first
            // week row.
            var weeksRowsCount = 1;

            DrawDaysTitles(g, startX, startY, _columnWidth);

            startX = _calendarStartX;
            startY += _rowHeight;
            weeksRowsCount += 1;
            _calendarStartY = startY;

            var selectedDayDate = new DateTime(this.CurrentYear, this.CurrentMonth, 1);
            var firstDayOfWeek = selectedDayDate.DayOfWeek;
            // Shifts day 1 by its weekday's distance from FirstDayOfWeek; a negative result wraps
            // to the end of the row. Example: month starting Sunday with Monday first, start 14,
            // column 36 gives 14 - 36 = -22, then 252 - 22 = 230, the seventh column.
            startX += _columnWidth * (int)(firstDayOfWeek - this.FirstDayOfWeek);

            if (startX < 0)
            {
                startX = _columnWidth * 7 + startX;
            }

            var daysInSelectedMonth = DateTime.DaysInMonth(selectedDayDate.Year, selectedDayDate.Month);
            using (SolidBrush regular = new SolidBrush(Color.FromArgb(29, 33, 41)))
            using (SolidBrush accent = new SolidBrush(Color.FromArgb(235, 67, 94)))
            using (Pen borderPen = new Pen(Color.FromArgb(100, 255, 100)))
            {
                for (var i = 1; i <= daysInSelectedMonth; i++)
                {
                    var dateMarked = _markedDates.Contains($"{_currentYear}_{_currentMonth}_{i}");

                    // The selected day gets a green-outlined circle, filled with the accent color
                    // if it is also marked; other marked days get only an accent circle.
                    if (this._selectedDate.HasValue && CurrentYear == this._selectedDate.Value.Year && CurrentMonth == this._selectedDate.Value.Month && i == this._selectedDate.Value.Day)
                    {
                        g.FillRoundedRectangle(dateMarked ? accent: regular, startX, startY, _rowHeight, _rowHeight, _rowHeight / 2);
                        g.DrawRoundedRectangle(borderPen, startX, startY, _rowHeight, _rowHeight, _rowHeight / 2);
                    }
                    else if (dateMarked)
                    {
                        g.FillRoundedRectangle(accent, startX, startY, _rowHeight, _rowHeight, _rowHeight / 2);
                    }

                    DrawDayString(g, i.ToString(), Color.White, startX, startY);

                    startX += _columnWidth;

                    // Wraps to a new row once x passes seven columns, saving the reached x as the
                    // right hit-test edge; no row is counted after the last day, so a month ending
                    // in the last column adds no empty row.
                    if (startX > _columnWidth * 7)
                    {
                        _calendarEndX = startX;
                        startX = _calendarStartX;
                        startY += _rowHeight;
                        if (i < daysInSelectedMonth)
                        {
                            weeksRowsCount += 1;
                        }
                    }
                }
            }

            // Example: title top 17 and height 23 with a header plus five weeks gives 17 + 23 + 20
            // + 6 * 30 + 6 + 1 = 247. Changing Height raises Resize, and DateSelector_Resize
            // requests another paint.
            this.Height = lblMonthYear.Top + lblMonthYear.Height + 20 + (weeksRowsCount * _rowHeight) + _prevNextSpace + 1;
            // Bottom hit-test edge, one row below the current y.
            _calendarEndY = startY + _rowHeight;
        }
        private void BtnNext_Click(object sender, EventArgs e)
        {
            // The year field is bumped before the month so the CurrentMonth setter builds the
            // title and FirstDayOfMonth with the new year.
            if (this.CurrentMonth == 12)
            {
                _currentYear++;
                this.CurrentMonth = 1;
            }
            else
            {
                this.CurrentMonth++;
            }
        }
        private void BtnPrev_Click(object sender, EventArgs e)
        {
            // Same order as BtnNext_Click: the year changes first, then the setter raises
            // MonthChanged.
            if (this.CurrentMonth == 1)
            {
                _currentYear--;
                this.CurrentMonth = 12;
            }
            else
            {
                this.CurrentMonth--;
            }
        }
        private void DateSelector_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        #region Private Methods
        private void UpdateTitle()
        {
            // Relies on CurrentMonth being 1 to 12.
            lblMonthYear.Text = _months[CurrentMonth - 1] + " " + CurrentYear.ToString();
        }
        /// <summary>
        /// Draws the seven letters starting at FirstDayOfWeek and wrapping back to Sunday; with
        /// Monday first the order is Monday to Saturday, then Sunday.
        /// </summary>
        private void DrawDaysTitles(Graphics g, int x, int y, int spacing)
        {
            for (var i = (int)FirstDayOfWeek; i < _days.Length; i++)
            {
                DrawDayString(g, _days[i].ToString(), Color.FromArgb(144, 149, 154), x, y);
                x += spacing;
            }

            for (var i = 0; i < (int)FirstDayOfWeek; i++)
            {
                DrawDayString(g, _days[i].ToString(), Color.FromArgb(144, 149, 154), x, y);
                x += spacing;
            }
        }
        /// <summary>
        /// Centers the text in a fixed 30 x 30 box matching _rowHeight; a font and brush are
        /// created and disposed on every call.
        /// </summary>
        private void DrawDayString(Graphics g, string text, Color color, int x, int y)
        {
            using (Font font = new Font("Lato", 12, FontStyle.Regular))
            using (SolidBrush solidBrush = new SolidBrush(color))
            {

                var rect = new Rectangle(x, y, 30, 30);
                using (StringFormat format = new StringFormat()
                {
                    LineAlignment = StringAlignment.Center,
                    Alignment = StringAlignment.Center
                })
                {
                    g.DrawString(text, font, solidBrush, rect, format);
                }
            }
        }
        #endregion

        /// <summary>
        /// Clicking the title only repaints.
        /// </summary>
        private void LblMonthYear_Click(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void DateSelector_Click(object sender, EventArgs e)
        {
            // The cast assumes Click arrives with MouseEventArgs.
            var mouseEvent = (MouseEventArgs)e;
            if (mouseEvent.X >= _calendarStartX && mouseEvent.X <= _calendarEndX && mouseEvent.Y >= _calendarStartY && mouseEvent.Y <= _calendarEndY)
            {
                var column = (mouseEvent.X - _calendarStartX) / _columnWidth;
                var row = (mouseEvent.Y - _calendarStartY) / _rowHeight;

                var currentMonthFirstDay = new DateTime(CurrentYear, CurrentMonth, 1);
                // Number of blank cells before day 1, wrapped into 0 to 6 exactly as OnPaint does.
                var currentMonthFirstDayOfWeek = (int)currentMonthFirstDay.DayOfWeek - (int)FirstDayOfWeek;
                if (currentMonthFirstDayOfWeek < 0)
                {
                    currentMonthFirstDayOfWeek = 7 + currentMonthFirstDayOfWeek;
                }

                // Example: with 6 blank cells, column 0 of row 1 gives 0 + 7 - 6 + 1 = 2.
                var calculatedDay = (column + (row * 7)) - currentMonthFirstDayOfWeek + 1;

                var dayInCurrentMonth = DateTime.DaysInMonth(CurrentYear, CurrentMonth);

                // outside selected month... just ignore
                if (calculatedDay < 1 || calculatedDay > dayInCurrentMonth)
                {
                    return;
                }

                // Sets the field directly so the displayed month and year stay as they are.
                this._selectedDate = new DateTime(CurrentYear, this.CurrentMonth, calculatedDay);

                var dateSelectorArgs = new DateSelectorEventArgs()
                {
                    SelectedDate = _selectedDate.Value
                };

                // Handlers run on the UI thread, as for MonthChanged.
                _dateSelected?.Invoke(this, dateSelectorArgs);

                Invalidate();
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
        /// Builds the title label and the two arrow images; the arrow positions and the 260 height
        /// set here are replaced on the first paint.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMonthYear = new Label();
            this.btnNext = new PictureBox();
            this.btnPrev = new PictureBox();
            ((ISupportInitialize)(this.btnNext)).BeginInit();
            ((ISupportInitialize)(this.btnPrev)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMonthYear
            // 
            this.lblMonthYear.AutoSize = true;
            this.lblMonthYear.Font = new Font("Lato Semibold", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMonthYear.ForeColor = Color.White;
            this.lblMonthYear.Location = new Point(16, 17);
            this.lblMonthYear.Name = "lblMonthYear";
            this.lblMonthYear.Size = new Size(97, 23);
            this.lblMonthYear.TabIndex = 0;
            this.lblMonthYear.Text = "May 2020";
            this.lblMonthYear.Click += new EventHandler(this.LblMonthYear_Click);
            // 
            // btnNext
            // 
            this.btnNext.Image = Properties.Resources.Calendar_Right;
            this.btnNext.Location = new Point(231, 20);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(20, 20);
            this.btnNext.TabIndex = 2;
            this.btnNext.TabStop = false;
            this.btnNext.Click += new EventHandler(this.BtnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Image = Properties.Resources.Calendar_Left;
            this.btnPrev.Location = new Point(205, 20);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new Size(20, 20);
            this.btnPrev.TabIndex = 1;
            this.btnPrev.TabStop = false;
            this.btnPrev.Click += new EventHandler(this.BtnPrev_Click);
            // 
            // DateSelector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(40, 54, 68);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.lblMonthYear);
            this.Name = "DateSelector";
            this.Size = new Size(270, 260);
            this.Click += new EventHandler(this.DateSelector_Click);
            this.Resize += new EventHandler(this.DateSelector_Resize);
            ((ISupportInitialize)(this.btnNext)).EndInit();
            ((ISupportInitialize)(this.btnPrev)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    /// <summary>
    /// Sent with DateSelected; holds the day chosen by a click.
    /// </summary>
    public class DateSelectorEventArgs : EventArgs
    {
        public DateTime SelectedDate { get; set; }
    }
    /// <summary>
    /// Sent with MonthChanged; FirstDayOfMonth is day 1 of the newly shown month.
    /// </summary>
    public class MonthChangedEventArgs : EventArgs
    {
        public DateTime FirstDayOfMonth { get; set; }
        /// <summary>
        /// The value is -1 for a step back and +1 otherwise, as decided in CurrentMonth.
        /// </summary>
        public int Change { get; set; }
    }
}
