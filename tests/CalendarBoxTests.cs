/*
 * Drives the modal calendar picker from inside its own Shown event, since ShowDialog blocks until
 * the box closes, then checks the result and the date the box ends with.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Manila.Button;
using Manila.Transparent;
using Xunit;

namespace Manila.Tests
{
    public class CalendarBoxTests
    {
        [Fact]
        public void TappingADayOfAnotherMonthClosesWithThatDate()
        {
            CalendarBox box = new CalendarBox();
            box.Value = new DateTime(2010, 2, 18);
            Calendar calendar = box.Controls.OfType<Calendar>().Single();
            // February 2010 has 28 days, so no label in the grid reads 29.
            Assert.Null(Day(calendar, "29"));
            box.Shown += delegate
            {
                // Two steps forward and one back go from February through March and April to
                // March, so tapping 25 must close the box with OK and 25 March 2010.
                Ui.Tap(calendar.Controls.OfType<ManilaNextButton>().Single());
                Ui.Tap(calendar.Controls.OfType<ManilaNextButton>().Single());
                Ui.Tap(calendar.Controls.OfType<ManilaPrevButton>().Single());
                Ui.Tap(Day(calendar, "25"));
            };
            Assert.Equal(DialogResult.OK, box.ShowDialog());
            Assert.Equal(new DateTime(2010, 3, 25), box.Value);
        }

        [Fact]
        public void CloseButtonCancels()
        {
            CalendarBox box = new CalendarBox();
            box.Value = new DateTime(2010, 2, 18);
            // The close button must end the dialog with Cancel and leave the preset date as it
            // was.
            box.Shown += delegate { Ui.Tap(box.Controls.OfType<Calendar>().Single().Controls.OfType<ManilaCloseButton>().Single()); };
            Assert.Equal(DialogResult.Cancel, box.ShowDialog());
            Assert.Equal(new DateTime(2010, 2, 18), box.Value);
        }

        /// <summary>
        /// Finds a day label by its text; returns null when none matches and throws if two labels
        /// share it.
        /// </summary>
        private static TransparentLabel Day(Calendar calendar, string day)
        {
            return calendar.Controls.OfType<TransparentLabel>().SingleOrDefault(label => label.Text == day);
        }
    }
}
