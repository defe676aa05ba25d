// Stand-in for the device's imaging API (Microsoft.Drawing.IImage) and for OpenNETCF's imaging
// helpers (OpenNETCF.Drawing.Imaging.ImageUtils), which no package registry serves: an IImage
// here is a bitmap that the list items draw as their small picture.
using System.Drawing;

namespace Microsoft.Drawing
{
    /// <summary>
    /// An image that can draw itself.
    /// </summary>
    public interface IImage
    {
        void Draw(Graphics g, Rectangle destination);
    }
}

namespace OpenNETCF.Drawing.Imaging
{
    public static class ImageUtils
    {
        /// <summary>
        /// Wraps the bitmap in an IImage.
        /// </summary>
        public static Microsoft.Drawing.IImage BitmapToIImageBitmap(Bitmap bitmap)
        {
            return new BitmapImage(bitmap);
        }

        private class BitmapImage : Microsoft.Drawing.IImage
        {
            private Bitmap bitmap;

            public BitmapImage(Bitmap bitmap)
            {
                this.bitmap = bitmap;
            }

            public void Draw(Graphics g, Rectangle destination)
            {
                g.DrawImage(this.bitmap, destination);
            }
        }
    }
}
