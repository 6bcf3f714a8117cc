using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CompactPumpe
{
    /// <summary>
    /// Report selection: a calendar with the pressing days bold and the chosen day's pressings to
    /// tick. The owner Form1 sends the requests and hands the replies back.
    /// </summary>
    public partial class Form2 : Form
    {
        /// <summary>
        /// The ticked pressing ids, of every day shown.
        /// </summary>
        public List<int> selectedCurves = new List<int>();

        // Year * 12 + month of the month whose pressing days were asked for last.
        private int currentMonth;

        public Form2()
        {
            InitializeComponent();
        }

        public DateTime[] BoldedDates
        {
            set { monthCalendar1.BoldedDates = value; }
        }

        public void AddPressung(long id)
        {
            lstPressungen.Items.Add(id, selectedCurves.Contains((int)id));
            // Mono draws an item before Add sets its tick: redraw so the last one shows it too.
            lstPressungen.Invalidate();
        }

        /// <summary>
        /// Asks for the shown month's pressing days and the shown day's pressings.
        /// </summary>
        public void init()
        {
            currentMonth = monthCalendar1.SelectionStart.Year * 12 + monthCalendar1.SelectionStart.Month;
            RequestMonth();
            RequestDay();
        }

        private void RequestMonth()
        {
            DateTime date = monthCalendar1.SelectionStart;
            ((Form1)Owner).SendFrame(CommandSet.OperatingCurveMonth, false, new byte[] { Convert.ToByte(date.Year - 2000), Convert.ToByte(date.Month) });
        }

        private void RequestDay()
        {
            DateTime date = monthCalendar1.SelectionStart;
            ((Form1)Owner).SendFrame(CommandSet.OperatingCurveDay, false, new byte[] { Convert.ToByte(date.Year - 2000), Convert.ToByte(date.Month), Convert.ToByte(date.Day) });
        }

        private void monthCalendar1_DateChanged(object sender, DateRangeEventArgs e)
        {
            lstPressungen.Items.Clear();
            if (currentMonth != monthCalendar1.SelectionStart.Year * 12 + monthCalendar1.SelectionStart.Month)
            {
                currentMonth = monthCalendar1.SelectionStart.Year * 12 + monthCalendar1.SelectionStart.Month;
                RequestMonth();
            }
            RequestDay();
        }

        private void lstPressungen_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int id = Convert.ToInt32(lstPressungen.Items[e.Index]);
            selectedCurves.Remove(id);
            if (e.NewValue == CheckState.Checked)
                selectedCurves.Add(id);
        }
    }
}
