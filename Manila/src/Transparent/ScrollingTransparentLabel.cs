/*
 * A label whose text the user drags up and down. The text is drawn into an off-screen bitmap,
 * shifted by a vertical offset. Mouse-down records the press point against the current offset, and
 * mouse-move updates the offset and repaints. Mouse-up snaps the offset back so the top of the
 * text is never below the control's top. When the text is taller than the control, its bottom is
 * also never above the control's bottom. Each paint estimates the text height, and mouse-up uses
 * that estimate for its limits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Manila.Transparent
{
    public class ScrollingTransparentLabel : TransparentControlBase
    {
        #region Private fields
        private StringFormat format;
        private ContentAlignment alignment = ContentAlignment.TopLeft;

        /// <summary>
        /// Made at the client size, and made anew on the first paint after a resize.
        /// </summary>
        private Bitmap off_screen;
        private int startY;
        /// <summary>
        /// This is the vertical offset of the text in pixels. Zero shows the top of the text, and
        /// negative values scroll it up.
        /// </summary>
        private int diffY;
        /// <summary>
        /// OnPaint sets this, so the mouse-up limits use the height from the latest paint. It is
        /// zero before the first paint.
        /// </summary>
        private int textHeight;
        #endregion

        public ScrollingTransparentLabel():base()
        {
            format = new StringFormat();
        }

        public ContentAlignment TextAlign
        {
            get { return alignment; }
            set
            {
                alignment = value;
                // Only the three top alignments change the format. Any other value is stored, but
                // the previous format stays in effect.
                switch (alignment)
                {
                    case ContentAlignment.TopCenter: format.Alignment = StringAlignment.Center; format.LineAlignment = StringAlignment.Near; break;
                    case ContentAlignment.TopLeft: format.Alignment = StringAlignment.Near; format.LineAlignment = StringAlignment.Near; break;
                    case ContentAlignment.TopRight: format.Alignment = StringAlignment.Far; format.LineAlignment = StringAlignment.Near; break;
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The press point is taken relative to the current offset, so a new drag adds to the
            // last scroll instead of starting again from zero.
            startY = e.Y - diffY;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Y - startY != diffY)
            {
                diffY = e.Y - startY;
                this.Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Mouse-up clamps the offset. For example, with Height 100 and textHeight 250 the
            // lowest offset is -150: a drag that ends at -200 becomes -150, and one that ends at
            // 30 becomes 0.
            if (diffY > 0)
            {
                diffY = 0;
                this.Invalidate();
            }
            if(this.Height - textHeight<0)
            {
                if (diffY < this.Height - textHeight)
                {
                    diffY = this.Height - textHeight;
                    this.Invalidate();
                }
            }
            else
            {
                // The text fits in the control, so any upward scroll is undone.
                if (diffY < 0)
                {
                    diffY = 0;
                    this.Invalidate();
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //Nothing, we don't want to draw background before creating image
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // This is the height of one line in this font, measured on a sample of capital
            // letters.
            SizeF charsize = e.Graphics.MeasureString("ABCDEFGHIJKLMNOPQRSTUVWXYZ", Font);
            SizeF stringsize = e.Graphics.MeasureString(this.Text, Font);
            int numlines = this.Text.Split('\n').Length + (int)Math.Round((stringsize.Width / this.Width),0) + 1;
            // Computed on every paint, so a new text or width gives the new height.
            textHeight = (int)(numlines * charsize.Height); 
            // The bitmap is made again only when the client size has changed, and the old one is
            // disposed first.
            if (off_screen == null || off_screen.Size != this.ClientSize)
            {
                if (off_screen != null)
                    off_screen.Dispose();
                off_screen = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
            }

            Graphics g = Graphics.FromImage(off_screen);

            if (!HasBackground)
            {
                using (var brush = new SolidBrush(this.Parent.BackColor))
                {
                    g.Clear(this.BackColor);
                }
            }

            using (var brush = new SolidBrush(this.ForeColor))
            {
                // The text rectangle starts at diffY, so a negative offset moves the text up and
                // clips its top lines.
                g.DrawString(this.Text, this.Font, brush, new Rectangle(0, diffY, this.Width, textHeight), format);
            }
            g.Dispose();

            e.Graphics.DrawImage(off_screen, 0,0);
        }
    }
}
