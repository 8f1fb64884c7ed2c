using System;
using System.Drawing;
using System.Drawing.Imaging;
using SysaVan.Properties;

namespace SysaVan.Utils
{
    /// <summary>
    /// What the scans share: the image of the latest scan and the page size at each DPI.
    /// </summary>
    static class Shared
    {
        /// <summary>
        /// The latest scan; PreExecute gives each scan a new bitmap.
        /// </summary>
        public static Bitmap ScanBitmapInternal;

        /// <summary>
        /// Sizes ScanBitmapInternal to the page width at the DPI by height rows.
        /// </summary>
        public static void ClearBitmap(int aDPI, int height)
        {
            ScanBitmapInternal = new Bitmap(getWidth(aDPI), height, PixelFormat.Format24bppRgb);
        }

        /// <summary>
        /// The page height in rows, from the PageHeightNNNDPI setting in inches.
        /// </summary>
        public static int getHeight(int aDPI)
        {
            return getPixels("PageHeight", aDPI);
        }

        /// <summary>
        /// The page width in pixel columns, from the PageWidthNNNDPI setting in inches.
        /// </summary>
        public static int getWidth(int aDPI)
        {
            return getPixels("PageWidth", aDPI);
        }

        /// <summary>
        /// Any DPI other than 1200, 600 or 300 is scanned, and its settings kept, at 100.
        /// </summary>
        public static int getDpi(int aDPI)
        {
            return aDPI == 1200 || aDPI == 600 || aDPI == 300 ? aDPI : 100;
        }

        static int getPixels(string aSetting, int aDPI)
        {
            int lDpi = getDpi(aDPI);
            return (int)Math.Round((double)Settings.Default[aSetting + lDpi + "DPI"] * lDpi);
        }
    }
}
