namespace Manila
{
    partial class Calendar
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.prevButton = new Manila.Button.ManilaPrevButton();
            this.nextButton = new Manila.Button.ManilaNextButton();
            this.closeButton = new Manila.Button.ManilaCloseButton();
            this.SuspendLayout();
            // 
            // prevButton
            // 
            this.prevButton.Location = new System.Drawing.Point(0, 0);
            this.prevButton.Name = "prevButton";
            this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.Location = new System.Drawing.Point(384, 0);
            this.nextButton.Name = "nextButton";
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(432, 0);
            this.closeButton.Name = "closeButton";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // Calendar
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.prevButton);
            this.Name = "Calendar";
            this.Size = new System.Drawing.Size(480, 346);
            this.ResumeLayout(false);

        }

        #endregion

        private Manila.Button.ManilaPrevButton prevButton;
        private Manila.Button.ManilaNextButton nextButton;
        private Manila.Button.ManilaCloseButton closeButton;
    }
}
