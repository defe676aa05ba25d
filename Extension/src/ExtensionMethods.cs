/*
 * Static extension helpers for strings and bitmaps: a null-or-empty test, a Bitmap-to-IImage
 * conversion handed to an OpenNETCF utility, and a parser that turns "#rrggbb" or "#rgb" text into
 * an opaque Color, giving Color.Empty for input it rejects.
 */
using System;
using System.Drawing;

namespace Extension
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Checks if the current string is null or empty
        /// Usage: string.IsNullOrEmpty(c#), c#.CheckIsNullOrEmpty()
        /// </summary>
        public static bool CheckIsNullOrEmpty(this string s)
        {
            return string.IsNullOrEmpty(s);
        }
        /// <summary>
        /// Converts a System.Drawing.Bitmap to a Microsoft.Drawing.IImage
        /// </summary>
        public static Microsoft.Drawing.IImage ToIImage(this Bitmap b)
        {
            return OpenNETCF.Drawing.Imaging.ImageUtils.BitmapToIImageBitmap(b);
        }
        /// <summary>
        /// Gets the HTML color value.
        /// </summary>
        public static Color FromHtml(this string htmlColor)
        {
            // Color.Empty stays the result for null, empty, no leading '#', or any length other
            // than 4 or 7.
            Color c = Color.Empty;

            if ((null != htmlColor) && (htmlColor.Length > 0))
            {
                int red;
                int green;
                int blue;

                if (htmlColor[0] == '#')
                {
                    if ((htmlColor.Length == 7) ||
                        (htmlColor.Length == 4))
                    {
                        if (htmlColor.Length == 7)
                        {
                            // Each hex pair is parsed base 16, so "#1A2B3C" gives 26, 43, 60; a
                            // non-hex digit makes Convert.ToInt32 throw FormatException instead of
                            // returning Empty.
                            red = Convert.ToInt32(htmlColor.Substring(1, 2), 16);
                            green = Convert.ToInt32(htmlColor.Substring(3, 2), 16);
                            blue = Convert.ToInt32(htmlColor.Substring(5, 2), 16);
                        }
                        else
                        {
                            string r = char.ToString(htmlColor[1]);
                            string g = char.ToString(htmlColor[2]);
                            string b = char.ToString(htmlColor[3]);

                            // The short form doubles each digit, so "#F0A" becomes FF, 00, AA,
                            // that is 255, 0, 170.
                            red = Convert.ToInt32(r + r, 16);
                            green = Convert.ToInt32(g + g, 16);
                            blue = Convert.ToInt32(b + b, 16);
                        }

                        c = Color.FromArgb(red, green, blue);
                    }
                }
            }

            return c;
        }
    }
}
