using Manila.Transparent;

namespace Manila
{
    /// <summary>
    /// Bottom bar with a left and a right menu entry.
    /// </summary>
    public partial class ManilaMenu : PanelBase
    {
        public ManilaMenu()
        {
            InitializeComponent();
        }
    }
}
