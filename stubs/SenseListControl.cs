// Stand-in for the list control of the StedySoft.SenseSDK library, which no package registry
// serves: a plain Windows Forms list written from the calls that Params makes. It shows its
// items one under another, scrolls when they are longer than the control, and shows the
// children of a tapped SensePanelMoreItem in place of the current items. No skins, no kinetic
// scrolling: the designer's scrolling settings are only kept.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace StedySoft.SenseSDK
{
    /// <summary>
    /// A vertical list of items.
    /// </summary>
    public class SenseListControl : Panel
    {
        #region Private fields
        private List<SensePanelItem> items = new List<SensePanelItem>();
        private Stack<SensePanelMoreItem> parents = new Stack<SensePanelMoreItem>();
        private bool isSecondaryScrollType;
        private int minimumMovement;
        private bool showScrollIndicator;
        private float springback;
        private int threadSleep;
        private int topIndex;
        private float velocity;
        #endregion

        public SenseListControl()
        {
            this.AutoScroll = true;
        }

        #region Scrolling settings
        public bool IsSecondaryScrollType
        {
            get { return isSecondaryScrollType; }
            set { isSecondaryScrollType = value; }
        }

        public int MinimumMovement
        {
            get { return minimumMovement; }
            set { minimumMovement = value; }
        }

        public bool ShowScrollIndicator
        {
            get { return showScrollIndicator; }
            set { showScrollIndicator = value; }
        }

        public float Springback
        {
            get { return springback; }
            set { springback = value; }
        }

        public int ThreadSleep
        {
            get { return threadSleep; }
            set { threadSleep = value; }
        }

        public int TopIndex
        {
            get { return topIndex; }
            set { topIndex = value; }
        }

        public float Velocity
        {
            get { return velocity; }
            set { velocity = value; }
        }
        #endregion

        /// <summary>
        /// The item whose children are shown; null at the top level.
        /// </summary>
        public SensePanelItem ParentFocusedItem
        {
            get { return this.parents.Count == 0 ? null : this.parents.Peek(); }
        }

        public void AddItem(SensePanelItem item)
        {
            this.items.Add(item);
            if (this.parents.Count == 0)
            {
                this.Controls.Add(item);
            }
        }

        /// <summary>
        /// Empties the list and returns to the top level.
        /// </summary>
        public void Clear()
        {
            this.items.Clear();
            this.parents.Clear();
            this.ShowItems();
        }

        /// <summary>
        /// Goes back one level.
        /// </summary>
        public void ShowParent()
        {
            if (this.parents.Count > 0)
            {
                this.parents.Pop();
            }
            this.ShowItems();
        }

        internal void ShowChildren(SensePanelMoreItem item)
        {
            this.parents.Push(item);
            this.ShowItems();
        }

        private void ShowItems()
        {
            List<SensePanelItem> shown = this.parents.Count == 0 ? this.items : this.parents.Peek().Children;
            this.Controls.Clear();
            this.AutoScrollPosition = new Point(0, 0);
            this.Controls.AddRange(shown.ToArray());
        }

        /// <summary>
        /// Stacks the items from the scrolled top, as wide as the list less the scroll bar that
        /// shows when they are taller than the list.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            int height = 0;
            foreach (Control item in this.Controls)
            {
                height += item.Height;
            }
            int width = height > this.Height ? this.Width - SystemInformation.VerticalScrollBarWidth : this.Width;
            int y = this.AutoScrollPosition.Y;
            foreach (Control item in this.Controls)
            {
                item.SetBounds(0, y, width, item.Height);
                y += item.Height;
            }
            base.OnLayout(levent);
        }
    }
}
