using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using SysaVan.Properties;
using SysaVan.Utils;

namespace SysaVan.Classes
{
    /// <summary>
    /// Zeros (black level) and spans (gain) for every pixel column and colour at one DPI, sent with
    /// each scan, and the scores that a calibration scan gives them.
    /// </summary>
    class CalibrationValues
    {
        /// <summary>
        /// Used until a DPI is calibrated; the spans are the baseline that the zero scans keep.
        /// </summary>
        const ushort DefaultZero = 5000;
        const ushort DefaultSpan = 10000;

        public ushort[] RedZeros;
        public ushort[] GreenZeros;
        public ushort[] BlueZeros;
        public ushort[] RedSpans;
        public ushort[] GreenSpans;
        public ushort[] BlueSpans;

        public double[] RedBlackScores;
        public double[] GreenBlackScores;
        public double[] BlueBlackScores;
        public double[] RedWhiteScores;
        public double[] GreenWhiteScores;
        public double[] BlueWhiteScores;

        public byte blackOffset = 0;
        public byte whiteOffset = 0;

        /// <summary>
        /// The values saved in Settings for the DPI, or the defaults where none are saved yet.
        /// </summary>
        public CalibrationValues(int aDpi) : this(false, aDpi)
        {
        }

        /// <summary>
        /// With aBlank the values start from the defaults, whatever is saved.
        /// </summary>
        public CalibrationValues(bool aBlank, int aDpi)
        {
            string lDpi = Shared.getDpi(aDpi) + "DPI";
            int lWidth = Shared.getWidth(aDpi);
            RedZeros = Load(aBlank, "RedZero" + lDpi, lWidth, DefaultZero);
            GreenZeros = Load(aBlank, "GreenZero" + lDpi, lWidth, DefaultZero);
            BlueZeros = Load(aBlank, "BlueZero" + lDpi, lWidth, DefaultZero);
            RedSpans = Load(aBlank, "RedSpan" + lDpi, lWidth, DefaultSpan);
            GreenSpans = Load(aBlank, "GreenSpan" + lDpi, lWidth, DefaultSpan);
            BlueSpans = Load(aBlank, "BlueSpan" + lDpi, lWidth, DefaultSpan);
        }

        static ushort[] Load(bool aBlank, string aSetting, int aWidth, ushort aDefault)
        {
            ArrayList lSaved = aBlank ? null : (ArrayList)Settings.Default[aSetting];
            if (lSaved == null)
                return Enumerable.Repeat(aDefault, aWidth).ToArray();
            return lSaved.Cast<object>().Select(o => Convert.ToUInt16(o)).ToArray();
        }

        public void ResetCalibrationZeros(ushort aZero)
        {
            Fill(RedZeros, aZero);
            Fill(GreenZeros, aZero);
            Fill(BlueZeros, aZero);
        }

        public void ResetCalibrationGains(ushort aSpan)
        {
            Fill(RedSpans, aSpan);
            Fill(GreenSpans, aSpan);
            Fill(BlueSpans, aSpan);
        }

        static void Fill(ushort[] aValues, ushort aValue)
        {
            for (int ix = 0; ix < aValues.Length; ix++)
                aValues[ix] = aValue;
        }

        /// <summary>
        /// Scores every pixel column of a scan at the DPI: the black score is the column's lowest
        /// reading of the colour (its dark part), the white score its highest (its bright part).
        /// </summary>
        public void setScores(Bitmap aBitmap, int aDpi)
        {
            BitmapData lData = aBitmap.LockBits(new Rectangle(0, 0, aBitmap.Width, aBitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            byte[] lPixels = new byte[lData.Stride * aBitmap.Height];
            Marshal.Copy(lData.Scan0, lPixels, 0, lPixels.Length);
            aBitmap.UnlockBits(lData);

            // the bitmap holds blue, green, red for each pixel
            int lWidth = Shared.getWidth(aDpi);
            RedBlackScores = Scores(lPixels, lData.Stride, lWidth, 2, false);
            GreenBlackScores = Scores(lPixels, lData.Stride, lWidth, 1, false);
            BlueBlackScores = Scores(lPixels, lData.Stride, lWidth, 0, false);
            RedWhiteScores = Scores(lPixels, lData.Stride, lWidth, 2, true);
            GreenWhiteScores = Scores(lPixels, lData.Stride, lWidth, 1, true);
            BlueWhiteScores = Scores(lPixels, lData.Stride, lWidth, 0, true);
        }

        static double[] Scores(byte[] aPixels, int aStride, int aWidth, int aColour, bool aWhite)
        {
            double[] lScores = new double[aWidth];
            for (int ix = 0; ix < aWidth; ix++)
                lScores[ix] = aWhite ? 0 : 255;
            for (int i = 0; i < aPixels.Length; i += aStride)
            {
                for (int ix = 0; ix < aWidth; ix++)
                {
                    byte lReading = aPixels[i + ix * 3 + aColour];
                    lScores[ix] = aWhite ? Math.Max(lScores[ix], lReading) : Math.Min(lScores[ix], lReading);
                }
            }
            return lScores;
        }
    }
}
