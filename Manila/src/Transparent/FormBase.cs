using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Manila.Transparent
{
    public class FormBase : Form, IControlBackground
    {
        private System.Drawing.Bitmap background;


        public FormBase()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Paint handlers run inside base.OnPaint, so the background is drawn first and
            // stays under anything they paint.
            if (this.background != null)
                e.Graphics.DrawImage(this.background, 0, 0);

            base.OnPaint(e);
        }

        #region IControlBackground Members

        public System.Drawing.Image BackgroundImage
        {
            get { return background; }
            // Stores a copy of the assigned image, so later changes to the caller's image are not
            // shown. The copy it replaces is disposed.
            set
            {
                System.Drawing.Bitmap old = background;
                background = new System.Drawing.Bitmap(value);
                if (old != null)
                    old.Dispose();
            }
        }

        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormBase";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }



    }



}
