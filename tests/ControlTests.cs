/*
 * Exercises the custom controls in memory, with no visible window. Clicks and mouse moves are
 * raised through reflected handlers, and results are read from pixels, bitmap references and
 * private offset fields.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Extension;
using Manila.Button;
using Manila.Transparent;
using Xunit;

namespace Manila.Tests
{
    public class ControlTests
    {
        [Fact]
        public void FromHtmlReadsOnlyTheLongAndShortForms()
        {
            Assert.Equal(Color.FromArgb(255, 128, 0), "#FF8000".FromHtml());
            // The short form doubles each digit: F0A becomes FF, 00, AA, that is 255, 0, 170.
            Assert.Equal(Color.FromArgb(255, 0, 170), "#F0A".FromHtml());
            // A string without the leading hash, one of four digits, or null each gives
            // Color.Empty.
            Assert.Equal(Color.Empty, "FF8000".FromHtml());
            Assert.Equal(Color.Empty, "#FF80".FromHtml());
            Assert.Equal(Color.Empty, ((string)null).FromHtml());
        }

        [Fact]
        public void ButtonShowsItsClickPictureWhilePressed()
        {
            foreach (ManilaButton stock in new ManilaButton[] { new ManilaNextButton(), new ManilaPrevButton(), new ManilaCloseButton() })
            {
                Assert.NotEqual(stock.NormalBitmap.GetPixel(0, 0), stock.ClickBitmap.GetPixel(0, 0));
            }
            ManilaButton button = new ManilaCloseButton();
            Assert.Same(button.NormalBitmap, button.Image);
            // Mouse down swaps in the click picture and mouse up restores the normal one, compared
            // by reference.
            Ui.Mouse(button, "OnMouseDown", 0);
            Assert.Same(button.ClickBitmap, button.Image);
            Ui.Mouse(button, "OnMouseUp", 0);
            Assert.Same(button.NormalBitmap, button.Image);
        }

        [Fact]
        public void TextBoxForwardsToItsInnerBoxAndKeepsItsMargin()
        {
            ManilaTextBox box = new ManilaTextBox();
            TextBox inner = box.Controls.OfType<TextBox>().Single();
            Assert.NotNull(box.Controls.OfType<PictureBox>().Single().Image);
            box.Text = "abc";
            box.PasswordChar = '*';
            Assert.Equal("abc", inner.Text);
            Assert.Equal('*', inner.PasswordChar);
            // Widening to 200 keeps a 4-pixel margin on each side: the inner box starts at 4 and
            // is 200 - 2 * 4 = 192 wide.
            box.Width = 200;
            Assert.Equal(4, inner.Left);
            Assert.Equal(192, inner.Width);
        }

        [Fact]
        public void LabelShowsItsParentsBackgroundUnderItsTextAndPaintHandlersDrawOnTop()
        {
            Bitmap background = new Bitmap(100, 60);
            using (Graphics g = Graphics.FromImage(background))
            {
                g.Clear(Color.Red);
                g.FillRectangle(Brushes.Lime, 40, 0, 60, 60);
            }
            FormBase form = new FormBase();
            form.BackgroundImage = background;
            form.Paint += delegate(object sender, PaintEventArgs e) { e.Graphics.FillRectangle(Brushes.Blue, 0, 0, 5, 5); };
            TransparentLabel label = new TransparentLabel();
            label.Text = "MMMM";
            label.ForeColor = Color.Black;
            label.TextAlign = ContentAlignment.TopRight;
            // The label covers form x 10 to 70 and y 20 to 50, so it straddles the border between
            // red and lime at x 40.
            label.SetBounds(10, 20, 60, 30);
            form.Controls.Add(label);

            Bitmap shot = new Bitmap(60, 30);
            label.DrawToBitmap(shot, new Rectangle(0, 0, 60, 30));
            // Label pixel (1, 28) lies over form point (11, 48), which is red, and (58, 28) over
            // (68, 48), which is lime; the text must still leave black pixels somewhere in the top
            // 15 rows.
            Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(1, 28).ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), shot.GetPixel(58, 28).ToArgb());
            Assert.Contains(Enumerable.Range(0, 60 * 15), i => shot.GetPixel(i % 60, i / 60).ToArgb() == Color.Black.ToArgb());

            Bitmap page = new Bitmap(100, 60);
            using (Graphics g = Graphics.FromImage(page))
            {
                // OnPaint is raised on a blank bitmap; (2, 2) must be the handler's blue and (8,
                // 8), outside both the square and the label, the background's red.
                Ui.Raise(form, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 100, 60)));
            }
            Assert.Equal(Color.Blue.ToArgb(), page.GetPixel(2, 2).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), page.GetPixel(8, 8).ToArgb());
        }

        [Fact]
        public void ScrollingLabelAddsDragsAndClampsOnRelease()
        {
            Form parent = new Form();
            ScrollingTransparentLabel label = new ScrollingTransparentLabel();
            label.SetBounds(0, 0, 100, 40);
            label.Text = string.Join("\n", Enumerable.Repeat("line", 20).ToArray());
            parent.Controls.Add(label);
            // The label is drawn once before any drag, and the clamp assertions below compare
            // against textHeight.
            label.DrawToBitmap(new Bitmap(100, 40), new Rectangle(0, 0, 100, 40));
            Func<string, int> field = delegate(string name)
            {
                return (int)typeof(ScrollingTransparentLabel).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(label);
            };

            // A drag moves the offset by to - from, here -20, and successive drags add up.
            Drag(label, 30, 10);
            Assert.Equal(-20, field("diffY"));
            Drag(label, 30, 10);
            Assert.Equal(-40, field("diffY"));
            // Moving down by 100 would give 60; on release the offset clamps to 0.
            Drag(label, 0, 100);
            Assert.Equal(0, field("diffY"));
            // Moving up by 1000 overshoots, so on release the offset clamps to 40 - textHeight.
            Drag(label, 1000, 0);
            Assert.Equal(40 - field("textHeight"), field("diffY"));

            int shortTextEnd = field("diffY");
            label.Text = string.Join("\n", Enumerable.Repeat("line", 40).ToArray());
            label.Height = 80;
            Bitmap shot = new Bitmap(100, 80);
            label.DrawToBitmap(shot, new Rectangle(0, 0, 100, 80));
            // With twice the lines and height, the bottom-right corner still shows BackColor, and
            // the longer text lets the offset clamp further up than before.
            Assert.Equal(label.BackColor.ToArgb(), shot.GetPixel(99, 79).ToArgb());
            Drag(label, 1000, 0);
            Assert.True(field("diffY") < shortTextEnd);
        }

        /// <summary>
        /// Presses at from, moves to to and releases there, all at x 0.
        /// </summary>
        private static void Drag(Control control, int from, int to)
        {
            Ui.Mouse(control, "OnMouseDown", from);
            Ui.Mouse(control, "OnMouseMove", to);
            Ui.Mouse(control, "OnMouseUp", to);
        }
    }
}
