/*
 * Dialog for picking a date with the embedded calendar. It closes itself by setting DialogResult:
 * a selection gives OK, while a selection left at DateTime.MinValue or the calendar's close
 * request gives Cancel.
 */
using System;
using System.Windows.Forms;

namespace Manila
{
    /// <summary>
    /// DialogBox zur auswahl eines Datums
    /// </summary>
    public partial class CalendarBox : MsgBox
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CalendarBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads and writes the calendar's own date, so callers set it before showing the dialog
        /// and read it after it closes.
        /// </summary>
        public DateTime Value
        {
            get
            {
                return calendar1.Value;
            }
            set
            {
                calendar1.Value = value;
            }
        }

        /// <summary>
        /// Datum wurde ausgewählt
        /// </summary>
        private void calendar1_OnDateSelected(object sender, EventArgs e)
        {
            // A selection that leaves the date at DateTime.MinValue is answered as Cancel, not OK.
            if (calendar1.Value != DateTime.MinValue)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }


        private void calendar1_OnClose(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
