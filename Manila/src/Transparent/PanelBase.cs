using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Manila.Transparent
{
    public class PanelBase : Panel, IControlBackground
    {
        private Bitmap background;


        public PanelBase()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Draw background bitmap
            if (this.background != null)
                e.Graphics.DrawImage(this.background, 0, 0);

            base.OnPaint(e);
        }

        #region IControlBackground Members

        public System.Drawing.Image BackgroundImage
        {
            get { return background; }
            set
            {
                // Null is ignored, so a background cannot be removed once set. Assigning the
                // stored copy back is skipped, so it is not copied again. The copy it replaces is
                // disposed.
                if (value != null && value != this.background)
                {
                    if (background != null)
                        background.Dispose();
                    background = new Bitmap(value);
                }
            }
        }

        #endregion
    }
}
