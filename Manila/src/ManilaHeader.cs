using Manila.Transparent;

namespace Manila
{
    /// <summary>
    /// Title bar: the title at the left and a button at the right.
    /// </summary>
    public partial class ManilaHeader : PanelBase
    {
        public ManilaHeader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The title shown.
        /// </summary>
        public override string Text
        {
            get
            {
                return this.transparentLabel1.Text;
            }
            set
            {
                this.transparentLabel1.Text = value;
            }
        }
    }
}
