/*
 * A 48-by-48 PictureBox that works as a button by swapping its Image between two bitmaps: the
 * click bitmap on mouse-down and the normal bitmap on mouse-up. Either swap is skipped while its
 * bitmap is null, so the current image stays. Subclasses set both bitmaps in their constructors.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Manila.Button
{
    public class ManilaButton:PictureBox, ISupportInitialize
    {
        private Bitmap _normalBitmap;
        private Bitmap _clickBitmap;

        public Bitmap NormalBitmap
        {
            get { return _normalBitmap; }
            // Setting this shows the bitmap at once. Null is stored but leaves the current Image
            // in place, so after a press the click bitmap stays shown.
            set
            {
                _normalBitmap = value;
                if (value != null )
                {
                    this.Image = _normalBitmap;
                }
            }
        }
        public Bitmap ClickBitmap
        {
            get { return _clickBitmap; }
            // This is only stored, and it first appears on the next mouse-down.
            set { _clickBitmap = value; }
        }


        public ManilaButton() : base()
        {
            this.Size = new Size(48, 48);
        }

        #region ISupportInitialize Members

        public void BeginInit()
        {
            
        }

        public void EndInit()
        {
            
        }

        #endregion

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (_clickBitmap != null)
            {
                this.Image = _clickBitmap;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_normalBitmap != null)
            {
                this.Image = _normalBitmap;
            }
        }
    }
}
