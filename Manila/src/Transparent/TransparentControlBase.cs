/*
 * A control base that, inside a parent implementing IControlBackground, paints the part of the
 * parent's background image under its own bounds, and sets HasBackground. A text or parent change
 * forces a repaint, so the new text or the new parent's background shows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Manila.Transparent
{
    public class TransparentControlBase : Control
    {
        protected bool HasBackground;

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Only paint background if object is of correct type, otherwise paint as usual
            IControlBackground cb = this.Parent as IControlBackground;
            if (cb == null)
            {
                base.OnPaintBackground(e);
                return;
            }
            HasBackground = true;

            if (cb.BackgroundImage != null)
            {
                // Bounds is in parent coordinates, so it selects the matching region of the
                // parent's image and draws it at the control's origin.
                e.Graphics.DrawImage(cb.BackgroundImage, 0, 0, this.Bounds, GraphicsUnit.Pixel);
            }
            else
            {
                base.OnPaintBackground(e);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            this.Invalidate();
        }
    }
}
