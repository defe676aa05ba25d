namespace Manila
{
    partial class Params
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.kListControl1 = new StedySoft.SenseSDK.SenseListControl();
            this.manilaMenu1 = new ManilaMenu();
            this.manilaHeader1 = new ManilaHeader();
            this.SuspendLayout();
            // 
            // kListControl1
            // 
            this.kListControl1.BackColor = System.Drawing.Color.White;
            this.kListControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kListControl1.Font = new System.Drawing.Font("Helvetica Neue OTS", 9F, System.Drawing.FontStyle.Regular);
            this.kListControl1.IsSecondaryScrollType = false;
            this.kListControl1.Location = new System.Drawing.Point(0, 60);
            this.kListControl1.MinimumMovement = 15;
            this.kListControl1.Name = "kListControl1";
            this.kListControl1.ShowScrollIndicator = true;
            this.kListControl1.Size = new System.Drawing.Size(480, 528);
            this.kListControl1.Springback = 0.35F;
            this.kListControl1.TabIndex = 3;
            this.kListControl1.ThreadSleep = 100;
            this.kListControl1.TopIndex = 0;
            this.kListControl1.Velocity = 0.9F;
            // 
            // manilaMenu1
            // 
            this.manilaMenu1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.manilaMenu1.Location = new System.Drawing.Point(0, 520);
            this.manilaMenu1.Name = "manilaMenu1";
            this.manilaMenu1.Size = new System.Drawing.Size(480, 68);
            this.manilaMenu1.Visible = false;
            // 
            // manilaHeader1
            // 
            this.manilaHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.manilaHeader1.Location = new System.Drawing.Point(0, 0);
            this.manilaHeader1.Name = "manilaHeader1";
            this.manilaHeader1.Size = new System.Drawing.Size(480, 60);
            // 
            // Params
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(480, 588);
            this.ControlBox = false;
            this.Controls.Add(this.manilaMenu1);
            this.Controls.Add(this.kListControl1);
            this.Controls.Add(this.manilaHeader1);
            this.Location = new System.Drawing.Point(0, 52);
            this.MinimizeBox = false;
            this.Name = "Params";
            this.Closed += new System.EventHandler(this.Params_Closed);
            this.Load += new System.EventHandler(this.Params_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Params_Closing);
            this.ResumeLayout(false);

        }

        #endregion

        private StedySoft.SenseSDK.SenseListControl kListControl1;
        private ManilaMenu manilaMenu1;
        private ManilaHeader manilaHeader1;
    }
}
