/*
 * Draws a borderless TextBox over a stretched background picture so the pair looks like one styled
 * field. Text and PasswordChar pass straight to the inner box, and the inner box's focus changes
 * are raised again as this control's own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Manila
{
    public partial class ManilaTextBox : UserControl
    {
        public ManilaTextBox()
        {
            InitializeComponent();

        }

        public string Text
        {
            get
            {
                return this.textBox1.Text;
            }
            set
            {
                this.textBox1.Text = value;
            }
        }

        public char PasswordChar
        {
            get
            {
                return this.textBox1.PasswordChar;
            }
            set
            {
                this.textBox1.PasswordChar = value;
            }
        }

        private void ManilaTextBox_Resize(object sender, EventArgs e)
        {
            // Width minus 8, with the inner box placed at x 4, leaves 4 pixels of background on
            // each side; the height is left as is.
            this.textBox1.Size = new Size(this.Size.Width - 8, this.textBox1.Size.Height);
        }

        private void textBox1_GotFocus(object sender, EventArgs e)
        {
            // Forwarded so handlers on this control's GotFocus and LostFocus see focus that lands
            // on the inner box.
            this.OnGotFocus(e);
        }

        private void textBox1_LostFocus(object sender, EventArgs e)
        {
            this.OnLostFocus(e);
        }

    }
}
