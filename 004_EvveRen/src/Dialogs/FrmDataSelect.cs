/*
 * Shows one Persian month as a 42-cell grid of day labels and returns the clicked day as both a
 * Persian and a Gregorian date. Load picks the starting DateTime, from ShamsiDate when given and
 * otherwise from the stored dateTime. setValue splits that DateTime into Persian year, month and
 * weekday fields through PersianCalendar, and satDaysOfMonth rewrites every cell from those
 * fields. The navigation buttons, month combo and year label change only year and month, move
 * dateTime to day 1 of that month and call setValue again. currentDate is created in Load, so
 * every handler depends on Load having run first.
 */
using CyviTec.Model;
using CyviTec.Tools;
using EvveRen.Helper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace EvveRen.Dialogs
{
    public partial class FrmDataSelect : Form
    {
        /// <summary>
        /// Stays false until Load finishes. The combo's SelectedIndexChanged fires while the combo
        /// is being bound, before currentDate exists, and this flag keeps the handler out during
        /// that time.
        /// </summary>
        bool loadComplete;
        /// <summary>
        /// Today's Persian month, day and year, captured once in Load and used only to paint
        /// today's cell red.
        /// </summary>
        int toMonth;
        int toDay;
        int toYear;
        /// <summary>
        /// The one calendar instance used for every Persian split and for building dates back from
        /// Persian parts; it stays null until Load.
        /// </summary>
        PersianCalendar currentDate;
        List<KeyValue> monthsKeyValues;
        /// <summary>
        /// Length of the shown month and the grid column (0 = Saturday) of its first day; together
        /// they place days 1..n in cells l(first+1)..l(first+n).
        /// </summary>
        int numberDaysOfMonth;
        int firstDayOfMonth;
        public int SelectedDay { get; set; }
        /// <summary>
        /// The month and year the grid shows. The navigation handlers and Label_Click change them
        /// in place, and SelectedMonth and SelectedYear expose them.
        /// </summary>
        int month, day, year;
        public int SelectedMonth { get => month; set => month = value; }
        public int SelectedYear { get => year; set => year = value; }
        /// <summary>
        /// Column index (0..6) of the weekday of dateTime, used to choose which header
        /// setDayOfWeekColor highlights.
        /// </summary>
        int dayOfWeek;
        // Opens on today unless the caller presets a date (year 1 is outside the Persian calendar).
        DateTime dateTime = DateTime.Now;

        /// <summary>
        /// Serves as input and output: a non-empty value before Load sets the opening date, and
        /// Label_Click overwrites it with the chosen date as "yyyy/MM/dd".
        /// </summary>
        public string ShamsiDate { get; set; }
        public string MiladiDate { get; set; }

        /// <summary>
        /// Exposes the Gregorian DateTime of the last clicked day; Load replaces it when ShamsiDate
        /// is preset.
        /// </summary>
        public DateTime MiladiDateTime { get => dateTime; set => dateTime = value; }

        public FrmDataSelect()
        {
            InitializeComponent();
            // Every day cell shares the single Label_Click handler. Find is called with true
            // because the cells are children of tableLayoutPanel1, not of the form itself.
            for (int i = 1; i <= 42; i++)
            {
                string item = "l" + i;
                Label lbl = Controls.Find(item, true).FirstOrDefault() as Label;
                if (lbl != null)
                {
                    lbl.Click += this.Label_Click;
                }
            }
            monthsKeyValues = new List<KeyValue>
            {
                new KeyValue { IntValue = 1, Key = "فروردین"},
                new KeyValue { IntValue = 2, Key = "اردیبهشت"},
                new KeyValue { IntValue = 3, Key = "خرداد"},
                new KeyValue { IntValue = 4, Key = "تیر"},
                new KeyValue { IntValue = 5, Key = "مرداد"},
                new KeyValue { IntValue = 6, Key = "شهریور"},
                new KeyValue { IntValue = 7, Key = "مهر"},
                new KeyValue { IntValue = 8, Key = "آبان"},
                new KeyValue { IntValue = 9, Key = "آذر"},
                new KeyValue { IntValue = 10, Key = "دی"},
                new KeyValue { IntValue = 11, Key = "بهمن"},
                new KeyValue { IntValue = 12, Key = "اسفند"},
            };
            // The combo's SelectedValue is later written and read as the month number 1..12.
            comboBox1.KeyValueBinding(monthsKeyValues, nameof(KeyValue.IntValue));
        }

       
        /// <summary>
        /// Resolves a clicked cell into a full date and closes the dialog with OK, reading the
        /// cell's colour to learn which month it belongs to.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            var item = (Control)(Label)sender;
            int day = Convert.ToInt32(item.Text);
            // Gray cells hold trailing days of the previous month, so step back one month,
            // wrapping month 1 to month 12 of the year before.
            if (item.ForeColor == Color.Gray)
            {
                if (month - 1 == 0)
                {
                    month = 12;
                    year--;
                }
                else
                {
                    month--;
                }
            }
            else if (item.ForeColor == Color.DarkGray)
            {
                if (month + 1 == 13)
                {
                    month = 1;
                    year++;
                }
                else
                {
                    month++;
                }
            }
            SelectedDay = day;
            // month and year are already shifted here, so clicking gray 30 while the grid shows
            // 1402/01 yields 1401/12/30.
            dateTime = currentDate.ToDateTime(year, month, SelectedDay, 0, 0, 0, 0);
            // Month and day are zero-padded and the year is not; for example, Persian 1402, month
            // 1, day 5 gives ShamsiDate "1402/01/05".
            MiladiDate = dateTime.Year.ToString() + "/" + dateTime.Month.ToString("D2") + "/" + dateTime.Day.ToString("D2");
            ShamsiDate = year.ToString() + "/" + month.ToString("D2") + "/" + SelectedDay.ToString("D2");
            // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        private void refreshValues()
        {
            lblYear.Text = year.ToString();
            comboBox1.SelectedValue = month;
            satDaysOfMonth();
        }
        /// <summary>
        /// Fills the grid in three passes. Suppose the first day falls on Tuesday (column 3), the
        /// previous month has 31 days and this month has 30: l3..l1 get 31,30,29 in gray, l4..l33
        /// get 1..30, and l34..l42 get 1..9 in dark gray.
        /// </summary>
        private void satDaysOfMonth()
        {
            cleanDayOfWeek();
            int i = 0;
            for (i = 1; i <= 42; i++)
            {
                Control control = (Label)FindControlByName(this, "l" + i);
                control.Text = "";
                control.ForeColor = Color.Black;
            }
            // Length of the previous month; for month 1 it is month 12 of the year before.
            int monthlabel = currentDate.GetDaysInMonth(month - 1 == 0 ? year - 1 : year, month - 1 == 0 ? 12 : month - 1);
            for (i = firstDayOfMonth; i > 0; i--)
            {
                Control control = (Label)FindControlByName(this, "l" + i);
                control.Text = monthlabel.ToString();
                control.ForeColor = Color.Gray;
                monthlabel--;
            }
            monthlabel = 1;
            // Cells for the current month keep the black colour set in the first pass, which
            // Label_Click reads as "this month".
            for (i = firstDayOfMonth + 1; i <= numberDaysOfMonth + firstDayOfMonth; i++)
            {
                Label control = (Label)FindControlByName(this, "l" + i);
                control.Text = monthlabel.ToString();
                // Red is neither colour Label_Click checks, so clicking today's cell keeps the
                // current month.
                if (year == toYear && month == toMonth && monthlabel == toDay)
                {
                    setDayOfWeekColor();
                    control.ForeColor = Color.Red;
                }
                monthlabel++;
            }
            monthlabel = 1;
            // i is left one past the last day of the month, so counting for the next month starts
            // right after it.
            for (int j = i; j <= 42; j++)
            {
                Control control = (Label)FindControlByName(this, "l" + j);
                control.Text = monthlabel.ToString();
                control.ForeColor = Color.DarkGray;
                monthlabel++;
            }


        }

        /// <summary>
        /// Searches the control tree depth-first and returns the first control whose Name matches,
        /// or null when none does.
        /// </summary>
        private Control FindControlByName(Control parent, string name)
        {
            // جستجوی نام کنترل در تمامی کودکان والدین
            foreach (Control control in parent.Controls)
            {
                if (control.Name == name)
                {
                    return control;
                }
                if (control.HasChildren)
                {
                    // رفتن به کودک بعدی
                    Control childControl = FindControlByName(control, name);
                    if (childControl != null)
                    {
                        return childControl;
                    }
                }
            }
            // در صورتی که کنترل پیدا نشود
            return null;
        }
        /// <summary>
        /// Highlights exactly one weekday header; clearing all seven first removes the previous
        /// highlight.
        /// </summary>
        private void setDayOfWeekColor()
        {
            cleanDayOfWeek();
            switch (dayOfWeek)
            {
                case 0:
                    lblWeek0.BackColor = Color.LightGreen;
                    break;
                case 1:
                    lblWeek1.BackColor = Color.LightGreen;
                    break;
                case 2:
                    lblWeek2.BackColor = Color.LightGreen;
                    break;
                case 3:
                    lblWeek3.BackColor = Color.LightGreen;
                    break;
                case 4:
                    lblWeek4.BackColor = Color.LightGreen;
                    break;
                case 5:
                    lblWeek5.BackColor = Color.LightGreen;
                    break;
                case 6:
                    lblWeek6.BackColor = Color.LightGreen;
                    break;
                default:
                    break;
            }
        }
        private void cleanDayOfWeek()
        {
            lblWeek0.BackColor = Color.White;
            lblWeek1.BackColor = Color.White;
            lblWeek2.BackColor = Color.White;
            lblWeek3.BackColor = Color.White;
            lblWeek4.BackColor = Color.White;
            lblWeek5.BackColor = Color.White;
            lblWeek6.BackColor = Color.White;
        }
        /// <summary>
        /// Recomputes every field the grid needs from dateTime and then redraws. Handlers must set
        /// dateTime before calling this method.
        /// </summary>
        void setValue()
        {
            month = currentDate.GetMonth(dateTime);
            year = currentDate.GetYear(dateTime);
            day = currentDate.GetDayOfMonth(dateTime);
            numberDaysOfMonth = currentDate.GetDaysInMonth(year, month);
            dayOfWeek = convertDayOfWeek(currentDate.GetDayOfWeek(dateTime));
            // Column of day 1 of the shown month; it is the count of previous-month cells drawn
            // before it.
            firstDayOfMonth = convertDayOfWeek((new PersianCalendar()).GetDayOfWeek(currentDate.ToDateTime(year, month, 1, 0, 0, 0, 0)));
            refreshValues();
        }
        /// <summary>
        /// Maps a weekday to a grid column that starts at Saturday: Saturday 0, Sunday 1, through
        /// Friday 6. The header labels lblWeek0..lblWeek6 sit in the same columns.
        /// </summary>
        public int convertDayOfWeek(DayOfWeek value)
        {
            switch (value)
            {
                case DayOfWeek.Monday:
                    return 2;
                case DayOfWeek.Tuesday:
                    return 3;
                case DayOfWeek.Wednesday:
                    return 4;
                case DayOfWeek.Thursday:
                    return 5;
                case DayOfWeek.Friday:
                    return 6;
                case DayOfWeek.Sunday:
                    return 1;
                case DayOfWeek.Saturday:
                    return 0;
                default:
                    return -1;
            }
        }

        #region events
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        private void FrmDataSelect_Load(object sender, EventArgs e)
        {
            this.Text = DateUtils.GetShamsiDateDetils(DateTime.Now);
            // A preset Persian date wins over dateTime, which otherwise holds the current time or
            // a value the caller set through MiladiDateTime.
            if (this.ShamsiDate?.Length > 0)
            {
                this.dateTime = DateUtils.ConvertToMiladi(ShamsiDate);
            }
            currentDate = new PersianCalendar();
            toMonth = currentDate.GetMonth(DateTime.Now);
            toYear = currentDate.GetYear(DateTime.Now);
            toDay = currentDate.GetDayOfMonth(DateTime.Now);
            setValue();
            loadComplete = true;
        }
        private void btnToday_Click(object sender, EventArgs e)
        {
            dateTime = DateTime.Now;
            setValue();
        }
        /// <summary>
        /// Moves back one month, wrapping from month 1 to month 12 of the previous year.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (month - 1 == 0)
            {
                month = 12;
                year--;
            }
            else
            {
                month--;
            }
            // Day 1 exists in every month, so this date is valid whatever day was shown before;
            // keeping day 31 would be invalid in a 30-day month.
            dateTime = currentDate.ToDateTime(year, month, 1, 0, 0, 0, 0);
            setValue();
        }
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (month + 1 == 13)
            {
                month = 1;
                year++;
            }
            else
            {
                month++;
            }
            dateTime = currentDate.ToDateTime(year, month, 1, 0, 0, 0, 0);
            setValue();
        }
        /// <summary>
        /// Jumps to the month picked in the combo, staying in the same year.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loadComplete)
            {
                int dd = Convert.ToInt32(comboBox1.SelectedValue);
                // refreshValues sets SelectedValue to month, which raises this event again; the
                // equality check stops that from calling setValue in a loop.
                if (dd != month)
                {
                    month = dd;
                    dateTime = currentDate.ToDateTime(year, month, 1, 0, 0, 0, 0);
                    setValue();
                }
            }
        }
        private void l12_Click(object sender, EventArgs e)
        {
            SelectedDay = Convert.ToInt32(l12.Text);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Changes only the year and keeps the month, starting again at day 1.
        /// </summary>
        private void btnAgoYear_Click(object sender, EventArgs e)
        {
            year--;
            dateTime = currentDate.ToDateTime(year, month, 1, 0, 0, 0, 0);
            setValue();
        }

        private void btnNextYear_Click(object sender, EventArgs e)
        {
            year++;
            dateTime = currentDate.ToDateTime(year, month, 1, 0, 0, 0, 0);
            setValue();
        }
        #endregion events

        private void lblYear_Click(object sender, EventArgs e)
        {
            // Asks for a year with FrmInputNumber, passing the current year and the numbers 1300,
            // 1500 and 1. If it returns OK, outInt becomes the year and the grid is redrawn at day
            // 1 of the same month.
            FrmInputNumber f = new FrmInputNumber(year, "سال را وارد کنید", 1300, 1500, 1);
            if (f.ShowDialog() == DialogResult.OK)
            {
                year = f.outInt;
                dateTime = currentDate.ToDateTime(year, month, 1, 0, 0, 0, 0);
                setValue();
            }
        }
    }
}
