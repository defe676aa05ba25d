/*
 * Paints label text with the control's ForeColor and Font, laid out by a StringFormat whose
 * horizontal and vertical alignment the TextAlign setter derives from a ContentAlignment. When
 * HasBackground is false, each paint first fills an offscreen bitmap, created once at client size,
 * with the label's and then the parent's back color; the text itself is drawn directly onto the
 * paint event's Graphics.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Manila.Transparent
{
    /// <summary>
    /// Transparent Label.
    /// </summary>
    public class TransparentLabel : TransparentControlBase
    {
        /// <summary>
        /// StringFormat.
        /// </summary>
        private StringFormat format;

        /// <summary>
        /// Off screen.
        /// </summary>
        Bitmap off_screen;

        /// <summary>
        /// Alignment.
        /// </summary>
        ContentAlignment alignment = ContentAlignment.TopLeft;

        /// <summary>
        /// Constructor.
        /// </summary>
        public TransparentLabel()
        {
            // A new StringFormat starts Near/Near, which matches the TopLeft default of alignment
            // before TextAlign is ever set.
            format = new StringFormat();
        }

        /// <summary>
        /// Label's align.
        /// </summary>
        public ContentAlignment TextAlign
        {
            get
            {
                return alignment;
            }
            set
            {
                alignment = value;

                // Only the three top alignments change format; other values are kept in alignment
                // but leave format as it was, so MiddleCenter after TopRight still draws Far/Near.
                switch (alignment)
                {
                    case ContentAlignment.TopRight:
                        format.Alignment = StringAlignment.Far;
                        format.LineAlignment = StringAlignment.Near;
                        break;
                    case ContentAlignment.TopCenter:
                        format.Alignment = StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Near;
                        break;
                    case ContentAlignment.TopLeft:
                        format.Alignment = StringAlignment.Near;
                        format.LineAlignment = StringAlignment.Near;
                        break;
                }
            }
        }

        /// <summary>
        /// Paint
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.HasBackground == false)
            {
                if (off_screen == null)
                {
                    // Built once from the ClientSize at the first background-less paint; later
                    // resizes do not recreate it.
                    off_screen = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
                }

                using (Graphics g = Graphics.FromImage(off_screen))
                {
                    using (SolidBrush br = new SolidBrush(this.Parent.BackColor))
                    {
                        g.Clear(this.BackColor);
                        g.FillRectangle(br, this.ClientRectangle);
                    }
                }
            }

            using (SolidBrush br = new SolidBrush(this.ForeColor))
            {
                // The text is wrapped within the whole control bounds from the origin and
                // positioned by format.
                e.Graphics.DrawString(this.Text, this.Font, br, new Rectangle(0, 0, this.Width, this.Height), format);
            }
        }
    }
}
