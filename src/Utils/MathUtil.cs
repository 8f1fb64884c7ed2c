/*
 * Fits the least-squares line and the correlation of paired samples in two passes: means first,
 * then centred sums of squares and cross products. y is read only up to x.Length and must be at
 * least that long. Empty input, or all x equal, makes both b1 and r NaN.
 */
using System;

namespace SysaVan.Utils
{
    static class MathUtil
    {
        /// <summary>
        /// Fits the least-squares line y = b0 + b1 * x through the points; r is their correlation
        /// coefficient.
        /// </summary>
        public static void LinearRegression(double[] x, double[] y, out double r, out double b0, out double b1)
        {
            double meanX = 0;
            double meanY = 0;
            for (int i = 0; i < x.Length; i++)
            {
                meanX += x[i] / x.Length;
                meanY += y[i] / x.Length;
            }
            double sumXX = 0;
            double sumYY = 0;
            double sumXY = 0;
            for (int i = 0; i < x.Length; i++)
            {
                sumXX += (x[i] - meanX) * (x[i] - meanX);
                sumYY += (y[i] - meanY) * (y[i] - meanY);
                sumXY += (x[i] - meanX) * (y[i] - meanY);
            }
            // For example, x = {1, 2, 3} and y = {2, 4, 6} give sumXX 2 and sumXY 4, so b1 = 2, b0
            // = 0 and r = 1.
            b1 = sumXY / sumXX;
            b0 = meanY - b1 * meanX;
            r = sumXY / Math.Sqrt(sumXX * sumYY);
        }
    }
}
