using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Manila.Transparent;

namespace Manila
{
    /// <summary>
    /// Month view: the month and year, the week days and the days of the month in a grid. The
    /// arrows change the month shown; a tap on a day selects that date.
    /// </summary>
    public partial class Calendar : UserControl
    {
        #region Private fields
        /// <summary>
        /// The cells of the grid, six weeks of seven days.
        /// </summary>
        private TransparentLabel[] days;
        private DateTime value;
        /// <summary>
        /// First day of the month shown.
        /// </summary>
        private DateTime month;
        private Font dayFont;
        private Font titleFont;
        #endregion

        public event EventHandler OnDateSelected;
        public event EventHandler OnClose;

        public Calendar()
        {
            InitializeComponent();
            this.dayFont = this.Font;
            this.titleFont = this.Font;
            this.days = new TransparentLabel[42];
            for (int i = 0; i < this.days.Length; i++)
            {
                this.days[i] = new TransparentLabel();
                this.days[i].TextAlign = ContentAlignment.TopCenter;
                this.days[i].Click += new EventHandler(this.day_Click);
            }
            this.Controls.AddRange(this.days);
            this.Value = DateTime.Today;
        }

        #region Properties
        /// <summary>
        /// The selected date; setting it shows its month.
        /// </summary>
        public DateTime Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
                this.month = new DateTime(value.Year, value.Month, 1);
                this.ShowMonth();
            }
        }

        /// <summary>
        /// Font of the week day names.
        /// </summary>
        public Font DayFont
        {
            get
            {
                return this.dayFont;
            }
            set
            {
                this.dayFont = value;
                this.LayoutDays();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Font of the days of the month.
        /// </summary>
        public Font DayNumberFont
        {
            get
            {
                return this.days[0].Font;
            }
            set
            {
                foreach (TransparentLabel day in this.days)
                {
                    day.Font = value;
                }
            }
        }

        /// <summary>
        /// Font of the month and year.
        /// </summary>
        public Font TitleFont
        {
            get
            {
                return this.titleFont;
            }
            set
            {
                this.titleFont = value;
                this.Invalidate();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Top of the grid: under the buttons and the row of week day names.
        /// </summary>
        private int GridTop
        {
            get
            {
                return this.prevButton.Bottom + this.dayFont.Height + 8;
            }
        }

        private void LayoutDays()
        {
            int top = this.GridTop;
            int width = this.ClientSize.Width / 7;
            int height = Math.Max(0, (this.ClientSize.Height - top) / 6);
            for (int i = 0; i < this.days.Length; i++)
            {
                this.days[i].SetBounds(i % 7 * width, top + i / 7 * height, width, height);
            }
        }

        /// <summary>
        /// Numbers the cells for the month shown, starting on the culture's first week day.
        /// </summary>
        private void ShowMonth()
        {
            int offset = ((int)this.month.DayOfWeek - (int)DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek + 7) % 7;
            int count = DateTime.DaysInMonth(this.month.Year, this.month.Month);
            for (int i = 0; i < this.days.Length; i++)
            {
                int day = i - offset + 1;
                bool inMonth = day >= 1 && day <= count;
                this.days[i].Visible = inMonth;
                this.days[i].Text = inMonth ? day.ToString() : string.Empty;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Lays the grid out after the control is sized or scaled.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (this.days != null)
            {
                this.LayoutDays();
            }
        }

        /// <summary>
        /// Draws the month and year between the arrows and the week day names above the grid.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DateTimeFormatInfo info = DateTimeFormatInfo.CurrentInfo;
            int width = this.ClientSize.Width / 7;
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                Rectangle title = new Rectangle(this.prevButton.Right, 0, this.nextButton.Left - this.prevButton.Right, this.prevButton.Height);
                e.Graphics.DrawString(this.month.ToString("MMMM yyyy"), this.titleFont, brush, title, format);
                for (int i = 0; i < 7; i++)
                {
                    Rectangle cell = new Rectangle(i * width, this.prevButton.Bottom, width, this.GridTop - this.prevButton.Bottom);
                    e.Graphics.DrawString(info.AbbreviatedDayNames[((int)info.FirstDayOfWeek + i) % 7], this.dayFont, brush, cell, format);
                }
            }
        }
        #endregion

        #region On Event
        private void prevButton_Click(object sender, EventArgs e)
        {
            this.month = this.month.AddMonths(-1);
            this.ShowMonth();
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            this.month = this.month.AddMonths(1);
            this.ShowMonth();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            if (this.OnClose != null)
            {
                this.OnClose(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A tap on a day selects that date of the month shown.
        /// </summary>
        private void day_Click(object sender, EventArgs e)
        {
            int day = int.Parse(((TransparentLabel)sender).Text);
            this.Value = new DateTime(this.month.Year, this.month.Month, day);
            if (this.OnDateSelected != null)
            {
                this.OnDateSelected(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
