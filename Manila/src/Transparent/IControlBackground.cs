using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Manila.Transparent
{
    /// <summary>
    /// Transparent background interface.
    /// </summary>
    internal interface IControlBackground
    {
        /// <summary>
        /// Background image.
        /// </summary>
        System.Drawing.Image BackgroundImage { get; }
    }
}
