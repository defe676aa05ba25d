namespace Manila
{
    partial class CalendarBox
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
            this.calendar1 = new Calendar();
            this.SuspendLayout();
            // 
            // calendar1
            // 
            this.calendar1.DayFont = new System.Drawing.Font("HelveticaNeue LT 35 Thin", 8F, System.Drawing.FontStyle.Regular);
            this.calendar1.DayNumberFont = new System.Drawing.Font("HelveticaNeue LT 35 Thin", 12F, System.Drawing.FontStyle.Bold);
            this.calendar1.ForeColor = System.Drawing.Color.Black;
            this.calendar1.Location = new System.Drawing.Point(0, 147);
            this.calendar1.Name = "calendar1";
            this.calendar1.Size = new System.Drawing.Size(480, 346);
            this.calendar1.TabIndex = 0;
            this.calendar1.TitleFont = new System.Drawing.Font("HelveticaNeue LT 35 Thin", 10F, System.Drawing.FontStyle.Bold);
            this.calendar1.Value = new System.DateTime(2010, 2, 18, 15, 4, 20, 206);
            this.calendar1.OnDateSelected += new System.EventHandler(this.calendar1_OnDateSelected);
            this.calendar1.OnClose += new System.EventHandler(this.calendar1_OnClose);
            // 
            // CalendarBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(480, 640);
            this.ControlBox = false;
            this.Controls.Add(this.calendar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimizeBox = false;
            this.Name = "CalendarBox";
            this.ResumeLayout(false);

        }

        #endregion

        private Calendar calendar1;
    }
}
