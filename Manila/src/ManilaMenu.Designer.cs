namespace Manila
{
    partial class ManilaMenu
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.LeftMenu = new Manila.Transparent.TransparentLabel();
            this.RightMenu = new Manila.Transparent.TransparentLabel();
            this.SuspendLayout();
            // 
            // LeftMenu
            // 
            this.LeftMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.LeftMenu.Font = new System.Drawing.Font("Helvetica Neue OTS", 12F, System.Drawing.FontStyle.Bold);
            this.LeftMenu.ForeColor = System.Drawing.Color.White;
            this.LeftMenu.Location = new System.Drawing.Point(8, 8);
            this.LeftMenu.Name = "LeftMenu";
            this.LeftMenu.Size = new System.Drawing.Size(220, 52);
            this.LeftMenu.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // RightMenu
            // 
            this.RightMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RightMenu.Font = new System.Drawing.Font("Helvetica Neue OTS", 12F, System.Drawing.FontStyle.Bold);
            this.RightMenu.ForeColor = System.Drawing.Color.White;
            this.RightMenu.Location = new System.Drawing.Point(252, 8);
            this.RightMenu.Name = "RightMenu";
            this.RightMenu.Size = new System.Drawing.Size(220, 52);
            this.RightMenu.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ManilaMenu
            // 
            this.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.Controls.Add(this.RightMenu);
            this.Controls.Add(this.LeftMenu);
            this.Name = "ManilaMenu";
            this.Size = new System.Drawing.Size(480, 68);
            this.ResumeLayout(false);

        }

        #endregion

        public Manila.Transparent.TransparentLabel LeftMenu;
        public Manila.Transparent.TransparentLabel RightMenu;
    }
}
