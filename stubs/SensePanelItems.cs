// Stand-in for the list items of the StedySoft.SenseSDK library, which no package registry
// serves: plain Windows Forms rows written from the calls that Params makes. A tap is a click;
// setting a value, a time or a status raises its changed event when it differs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Drawing;

namespace StedySoft.SenseSDK
{
    /// <summary>
    /// The state of a check box or radio item; settings files store its number.
    /// </summary>
    public enum ItemStatus
    {
        AlwaysChecked = 0,
        CanBeChecked = 1
    }

    /// <summary>
    /// A time of day.
    /// </summary>
    public class Time
    {
        private DateTime value;

        public Time(DateTime value)
        {
            this.value = value;
        }

        internal DateTime Value
        {
            get { return value; }
        }

        /// <summary>
        /// Hours 00-23 and minutes, such as 14:05.
        /// </summary>
        public string To24HrFormatString()
        {
            return this.value.ToString("HH:mm", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// The base of the list items: a row with an optional small picture and a text.
    /// </summary>
    public class SensePanelItem : Control
    {
        private string primaryText = string.Empty;
        private IImage thumbnail;

        public SensePanelItem()
        {
            this.Size = new Size(240, 48);
        }

        public string PrimaryText
        {
            get { return primaryText; }
            set
            {
                primaryText = value;
                this.Invalidate();
            }
        }

        public IImage IThumbnail
        {
            get { return thumbnail; }
            set
            {
                thumbnail = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int left = 8;
            if (this.thumbnail != null)
            {
                this.thumbnail.Draw(e.Graphics, new Rectangle(left, 8, this.Height - 16, this.Height - 16));
                left = this.Height;
            }
            this.DrawText(e.Graphics, this.primaryText, new Rectangle(left, 0, this.Width - left, this.Height), StringAlignment.Near);
            e.Graphics.DrawLine(Pens.LightGray, 0, this.Height - 1, this.Width, this.Height - 1);
            base.OnPaint(e);
        }

        /// <summary>
        /// Draws a value at the right end of the row, before the place of a check mark.
        /// </summary>
        protected void DrawValue(Graphics g, string text)
        {
            this.DrawText(g, text, new Rectangle(0, 0, this.Width - 44, this.Height), StringAlignment.Far);
        }

        protected void DrawText(Graphics g, string text, Rectangle bounds, StringAlignment alignment)
        {
            using (StringFormat format = new StringFormat())
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
            {
                format.Alignment = alignment;
                format.LineAlignment = StringAlignment.Center;
                g.DrawString(text, this.Font, brush, bounds, format);
            }
        }
    }

    /// <summary>
    /// A row that opens its children in the list when tapped.
    /// </summary>
    public class SensePanelMoreItem : SensePanelItem
    {
        private List<SensePanelItem> children = new List<SensePanelItem>();
        private string secondaryText = string.Empty;

        public List<SensePanelItem> Children
        {
            get { return children; }
        }

        /// <summary>
        /// Shown at the right, such as the current choice.
        /// </summary>
        public string SecondaryText
        {
            get { return secondaryText; }
            set
            {
                secondaryText = value;
                this.Invalidate();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            SenseListControl list = this.Parent as SenseListControl;
            if (list != null)
            {
                list.ShowChildren(this);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.DrawValue(e.Graphics, this.secondaryText);
            this.DrawText(e.Graphics, ">", new Rectangle(0, 0, this.Width - 16, this.Height), StringAlignment.Far);
        }
    }

    /// <summary>
    /// A label above an editable box.
    /// </summary>
    public class SensePanelTextboxItem : SensePanelItem
    {
        private Label label = new Label();
        private TextBox textBox = new TextBox();

        public SensePanelTextboxItem()
        {
            this.Height = 64;
            this.label.SetBounds(8, 4, this.Width - 16, 20);
            this.textBox.SetBounds(8, 28, this.Width - 16, 24);
            this.label.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this.textBox.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this.textBox.TextChanged += delegate(object sender, EventArgs e) { this.OnTextChanged(e); };
            this.textBox.GotFocus += delegate(object sender, EventArgs e) { this.OnGotFocus(e); };
            this.textBox.LostFocus += delegate(object sender, EventArgs e) { this.OnLostFocus(e); };
            this.Controls.Add(this.label);
            this.Controls.Add(this.textBox);
        }

        public string LabelText
        {
            get { return this.label.Text; }
            set { this.label.Text = value; }
        }

        public override string Text
        {
            get { return this.textBox.Text; }
            set { this.textBox.Text = value; }
        }

        public char PasswordChar
        {
            get { return this.textBox.PasswordChar; }
            set { this.textBox.PasswordChar = value; }
        }
    }

    /// <summary>
    /// A whole number between Minimum and Maximum.
    /// </summary>
    public class SensePanelNumericItem : SensePanelItem
    {
        public delegate void ValueChangedEventHandler(object Sender, int Value);
        public event ValueChangedEventHandler OnValueChanged;

        private int minimum;
        private int maximum = 100;
        private int value;
        private bool autoShowDialog;
        private string autoShowDialogText = string.Empty;

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }

        public int Value
        {
            get { return value; }
            set
            {
                if (this.value != value)
                {
                    this.value = value;
                    this.Invalidate();
                    if (this.OnValueChanged != null)
                    {
                        this.OnValueChanged(this, value);
                    }
                }
            }
        }

        /// <summary>
        /// With this set, a tap opens a dialog to choose the number.
        /// </summary>
        public bool AutoShowDialog
        {
            get { return autoShowDialog; }
            set { autoShowDialog = value; }
        }

        public string AutoShowDialogText
        {
            get { return autoShowDialogText; }
            set { autoShowDialogText = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (this.autoShowDialog)
            {
                int[] chosen = ValueDialog.Choose(this.autoShowDialogText, new int[] { this.value }, new int[] { this.minimum }, new int[] { this.maximum });
                if (chosen != null)
                {
                    this.Value = chosen[0];
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.DrawValue(e.Graphics, this.value.ToString());
        }
    }

    /// <summary>
    /// A time of day.
    /// </summary>
    public class SensePanelTimeItem : SensePanelItem
    {
        public delegate void TimeChangedEventHandler(object Sender, Time Time);
        public event TimeChangedEventHandler OnTimeChanged;

        private Time time = new Time(DateTime.Today);
        private bool autoShowDialog;

        public Time Time
        {
            get { return time; }
            set
            {
                bool changed = this.time.To24HrFormatString() != value.To24HrFormatString();
                this.time = value;
                this.Invalidate();
                if (changed && this.OnTimeChanged != null)
                {
                    this.OnTimeChanged(this, value);
                }
            }
        }

        /// <summary>
        /// With this set, a tap opens a dialog to choose the hours and minutes.
        /// </summary>
        public bool AutoShowDialog
        {
            get { return autoShowDialog; }
            set { autoShowDialog = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (this.autoShowDialog)
            {
                int[] chosen = ValueDialog.Choose(this.PrimaryText, new int[] { this.time.Value.Hour, this.time.Value.Minute }, new int[] { 0, 0 }, new int[] { 23, 59 });
                if (chosen != null)
                {
                    this.Time = new Time(DateTime.Today.AddHours(chosen[0]).AddMinutes(chosen[1]));
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.DrawValue(e.Graphics, this.time.To24HrFormatString());
        }
    }

    /// <summary>
    /// A check box: a tap toggles it.
    /// </summary>
    public class SensePanelCheckboxItem : SensePanelItem
    {
        public delegate void StatusEventHandler(object Sender, ItemStatus Status);
        public event StatusEventHandler OnStatusChanged;

        private ItemStatus status = ItemStatus.CanBeChecked;

        public ItemStatus Status
        {
            get { return status; }
            set
            {
                if (this.status != value)
                {
                    this.status = value;
                    this.Invalidate();
                    if (this.OnStatusChanged != null)
                    {
                        this.OnStatusChanged(this, value);
                    }
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            this.Toggle();
        }

        protected virtual void Toggle()
        {
            this.Status = this.status == ItemStatus.AlwaysChecked ? ItemStatus.CanBeChecked : ItemStatus.AlwaysChecked;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle mark = new Rectangle(this.Width - 36, (this.Height - 20) / 2, 20, 20);
            this.DrawMark(e.Graphics, mark, this.status == ItemStatus.AlwaysChecked);
        }

        protected virtual void DrawMark(Graphics g, Rectangle mark, bool isChecked)
        {
            g.DrawRectangle(Pens.Gray, mark);
            if (isChecked)
            {
                mark.Inflate(-4, -4);
                g.FillRectangle(Brushes.Black, mark);
            }
        }
    }

    /// <summary>
    /// One choice of a list: a tap checks it and unchecks the other radio items of the list.
    /// </summary>
    public class SensePanelRadioItem : SensePanelCheckboxItem
    {
        protected override void Toggle()
        {
            if (this.Status == ItemStatus.AlwaysChecked)
            {
                return;
            }
            foreach (Control control in this.Parent.Controls)
            {
                SensePanelRadioItem other = control as SensePanelRadioItem;
                if (other != null && other != this)
                {
                    other.Status = ItemStatus.CanBeChecked;
                }
            }
            this.Status = ItemStatus.AlwaysChecked;
        }

        protected override void DrawMark(Graphics g, Rectangle mark, bool isChecked)
        {
            g.DrawEllipse(Pens.Gray, mark);
            if (isChecked)
            {
                mark.Inflate(-5, -5);
                g.FillEllipse(Brushes.Black, mark);
            }
        }
    }

    /// <summary>
    /// A section heading.
    /// </summary>
    public class SensePanelDividerItem : SensePanelItem
    {
        public SensePanelDividerItem()
        {
            this.Height = 28;
            this.BackColor = Color.Gray;
            this.ForeColor = Color.White;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            this.DrawText(e.Graphics, this.Text, new Rectangle(8, 0, this.Width - 8, this.Height), StringAlignment.Near);
        }
    }

    /// <summary>
    /// The dialog of the numeric and time items: a number box for each value, OK and Cancel.
    /// </summary>
    internal class ValueDialog : Form
    {
        private NumericUpDown[] boxes;

        private ValueDialog(string title, int[] values, int[] minimums, int[] maximums)
        {
            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(176, 84);
            this.boxes = new NumericUpDown[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                NumericUpDown box = new NumericUpDown();
                box.Minimum = minimums[i];
                box.Maximum = maximums[i];
                box.Value = Math.Max(minimums[i], Math.Min(maximums[i], values[i]));
                box.SetBounds(8 + 84 * i, 8, 76, 24);
                this.Controls.Add(box);
                this.boxes[i] = box;
            }
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(8, 48, 76, 28);
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(92, 48, 76, 28);
            this.Controls.Add(ok);
            this.Controls.Add(cancel);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        /// <summary>
        /// The chosen values, or null when the dialog is cancelled.
        /// </summary>
        internal static int[] Choose(string title, int[] values, int[] minimums, int[] maximums)
        {
            using (ValueDialog dialog = new ValueDialog(title, values, minimums, maximums))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                int[] chosen = new int[values.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    chosen[i] = (int)dialog.boxes[i].Value;
                }
                return chosen;
            }
        }
    }
}
