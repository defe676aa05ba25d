namespace Manila
{
    partial class ManilaHeader
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.transparentLabel1 = new Manila.Transparent.TransparentLabel();
            this.manilaButton1 = new Manila.Button.ManilaButton();
            this.SuspendLayout();
            // 
            // transparentLabel1
            // 
            this.transparentLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.transparentLabel1.Font = new System.Drawing.Font("Helvetica Neue OTS", 12F, System.Drawing.FontStyle.Bold);
            this.transparentLabel1.ForeColor = System.Drawing.Color.White;
            this.transparentLabel1.Location = new System.Drawing.Point(8, 8);
            this.transparentLabel1.Name = "transparentLabel1";
            this.transparentLabel1.Size = new System.Drawing.Size(408, 44);
            // 
            // manilaButton1
            // 
            this.manilaButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.manilaButton1.ClickBitmap = Manila.Properties.Resource.previnv;
            this.manilaButton1.Location = new System.Drawing.Point(426, 6);
            this.manilaButton1.Name = "manilaButton1";
            this.manilaButton1.NormalBitmap = Manila.Properties.Resource.prev;
            // 
            // ManilaHeader
            // 
            this.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.Controls.Add(this.manilaButton1);
            this.Controls.Add(this.transparentLabel1);
            this.Name = "ManilaHeader";
            this.Size = new System.Drawing.Size(480, 60);
            this.ResumeLayout(false);

        }

        #endregion

        private Manila.Transparent.TransparentLabel transparentLabel1;
        public Manila.Button.ManilaButton manilaButton1;
    }
}
