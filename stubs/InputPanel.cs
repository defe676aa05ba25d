// Stand-in for the device's soft input panel (Microsoft.WindowsCE.Forms.InputPanel), the
// on-screen keyboard of a Windows Mobile device: a desktop has a keyboard, so Enabled is only kept.
using System.ComponentModel;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        private bool enabled;

        /// <summary>
        /// Whether the keyboard is shown.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
    }
}
