/*
 * Calibrates the scanner at one resolution by running a series of scans with deliberately varied
 * per-column settings and fitting lines through the results. Execute drives the run: one discarded
 * warm-up scan, 24 scans that step the zero settings down, a fit in FixZeroLinReg, 12 scans that
 * step the gains down with those zeros fixed, a fit in FixWhiteLinReg, and a last unscored scan.
 * Scan picks the resolution-specific scanner, re-initialises the device around each pass and keeps
 * a copy of the image in lastBitmap, whose width both fits use as the column count, so Scan must
 * run before either fit. The result is written to a CSV in the temp folder and saved into the
 * per-resolution settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using SysaVan.Classes;
using SysaVan.Utils;
using SysaVan.Properties;

namespace SysaVan.Scanner.Beta
{
    class CalibrateGeneric
    {

        /// <summary>
        /// Copy of the most recent scan image; each Scan disposes the previous copy before
        /// replacing it, and the fit methods read its Width as the number of columns to process.
        /// </summary>
        static Bitmap lastBitmap;

        /// <summary>
        /// Reopens the device after a reset: any exception from the reset is ignored, then it polls
        /// every 250 ms for a device with this vendor and product ID, and the loop does not end
        /// until one opens. The refs hand the new device, reader and writer back to the caller.
        /// </summary>
        public static void resetScanner(ref IUsbDevice aDevice, ref UsbEndpointWriter aWriter, ref UsbEndpointReader aReader)
        {
            try
            {
                aDevice.ResetDevice();
            }
            catch (Exception e1) { }
            aDevice = null;
            Thread.Sleep(500);

            UsbDeviceFinder finder = new UsbDeviceFinder(0x04A9, 0x1911);
            while (aDevice == null)
            {
                aDevice = UsbDevice.OpenUsbDevice(finder) as IUsbDevice;
                Thread.Sleep(250);
            }
            // Configuration 1 and interface 0 are set up before the endpoints open; reading uses
            // endpoint 1 with a 512-byte buffer and writing uses bulk endpoint 2.
            aDevice.SetConfiguration(1);
            aDevice.ClaimInterface(0);
            aReader = aDevice.OpenEndpointReader(LibUsbDotNet.Main.ReadEndpointID.Ep01, 512);
            aWriter = aDevice.OpenEndpointWriter(LibUsbDotNet.Main.WriteEndpointID.Ep02, EndpointType.Bulk);
            // Flushing both active endpoints drops any data still pending on them from before the
            // reset.
            aDevice.ActiveEndpoints[0].Flush();
            aDevice.ActiveEndpoints[1].Flush();
        }

        /// <summary>
        /// Runs one scan at aDpi with the given calibration values; 1200, 600 and 300 select their
        /// own scanner and any other value falls through to the 100 DPI one. When setScores is true
        /// the scores are computed into aCalVals from the captured image, so the caller reads them
        /// back from the same object.
        /// </summary>
        public static void Scan(bool setScores, CalibrationValues aCalVals, BackgroundWorker backgroundWorker, IUsbDevice aDevice, UsbEndpointWriter aWriter, UsbEndpointReader aReader, int aDpi)
        {
            if (aDpi == 1200)
            {
                // CalVals is assigned before ExecuteInit and Execute, so this scan runs with these
                // values rather than those left from an earlier call.
                Scan1200DPI.CalVals = aCalVals;
                Common.ExecuteInit(backgroundWorker, ref aDevice, ref aWriter, ref aReader, true);
                Scan1200DPI.Execute(1200, backgroundWorker, ref aDevice, ref aWriter, ref aReader);
            }
            else if (aDpi == 600)
            {
                Scan600DPI.CalVals = aCalVals;
                Common.ExecuteInit(backgroundWorker, ref aDevice, ref aWriter, ref aReader, true);
                Scan600DPI.Execute(600, backgroundWorker, ref aDevice, ref aWriter, ref aReader);
            }
            else if (aDpi == 300)
            {
                Scan300DPI.CalVals = aCalVals;
                Common.ExecuteInit(backgroundWorker, ref aDevice, ref aWriter, ref aReader, true);
                Scan300DPI.Execute(300, backgroundWorker, ref aDevice, ref aWriter, ref aReader);
            }
            else
            {
                Scan100DPI.CalVals = aCalVals;
                Common.ExecuteInit(backgroundWorker, ref aDevice, ref aWriter, ref aReader, true);
                Scan100DPI.Execute(100, backgroundWorker, ref aDevice, ref aWriter, ref aReader);
            }

            // Cloning keeps this copy independent of Shared.ScanBitmapInternal, which later scans
            // may redraw, so the fits and the debug image see exactly this scan.
            if (lastBitmap != null)
                lastBitmap.Dispose();
            lastBitmap = (Bitmap)Shared.ScanBitmapInternal.Clone();

            if (Settings.Default.DebugOutput)
            {
                // write the cal file scan and a present timestamp to the output dir
                string lFile = System.IO.Path.Combine(Settings.Default.AutoRepeatOutputFolder, "CAL_" + aDpi + "_bo" + aCalVals.blackOffset + "_wo" + aCalVals.whiteOffset + "_" + DateTime.Now.Ticks.ToString() + ".bmp");
                lastBitmap.Save(lFile, ImageFormat.Bmp);
            }

            // Scores are taken from the cloned image, so they describe the same pixels written to
            // the debug file above.
            if (setScores)
                aCalVals.setScores(lastBitmap, aDpi);
            // The device is initialised again after every scan, leaving it ready for the next one;
            // because aDevice and the endpoints are plain parameters here, a replacement made
            // through ref inside this method is not seen by the caller.
            Common.ExecuteInit(backgroundWorker, ref aDevice, ref aWriter, ref aReader, true);
        }

        /// <summary>
        /// Calibrates one resolution and stores the result in the settings; progress advances by
        /// one per scan from initialProgress, 36 steps with the counts below, then jumps to
        /// finalProgress at the end.
        /// </summary>
        public static void Execute(int initialProgress, int finalProgress, MainForm aForm, BackgroundWorker backgroundWorker, IUsbDevice aDevice, UsbEndpointWriter aWriter, UsbEndpointReader aReader, int aDpi)
        {
            int lProgress = initialProgress;
            aForm.UpdateProgress("Calibrating @ " + aDpi + " DPI", "Getting ready...", lProgress);

            // blankCalVals serves only the warm-up scan below, whose exceptions are ignored, so a
            // failing first scan does not stop calibration.
            CalibrationValues blankCalVals = new CalibrationValues(true, aDpi);
            // throw-away initial scan gets the noise floor up
            try { Scan(false, blankCalVals, backgroundWorker, aDevice, aWriter, aReader, aDpi); } catch (Exception e1) { }

            // finalCalVals collects zeros from the first fit, spans from the second, and the
            // offsets of the first less-span scan.
            CalibrationValues finalCalVals = new CalibrationValues(true, aDpi);
            CalibrationValues retVal;

            float targetLessSpan = 0;
            float stepLessSpan = 0;
            // These counts set both the number of steps and their size: 24 zero steps and 12 gain
            // steps, shown to the user as scans 1 to 36.
            int numScansLessSpan = 24;
            int numScansMoreSpan = 12;

            // we'll do this in two passes.  First, the zeros

            CalibrationValues[] lessSpanCalVals = new CalibrationValues[numScansLessSpan];
            // Worked example: 10000 / 24 ≈ 416.67, so scan 0 uses 10000, scan 1 uses 9583 after
            // the ushort cast truncates, and scan 23 uses 416.
            stepLessSpan = 10000f / lessSpanCalVals.Length;
            targetLessSpan = 10000;

            for (int ix = 0; ix < lessSpanCalVals.Length ; ix++)
            {
                lProgress++;
                aForm.UpdateProgress("Calibrating @ " + aDpi + " DPI", "Scan " + (ix + 1) + " of " + (numScansLessSpan + numScansMoreSpan) + "...", lProgress);
                lessSpanCalVals[ix] = new CalibrationValues(true, aDpi);
                // Every scan reuses the offsets of scan 0, so the zero setting is the only value
                // that differs across the series.
                if (ix > 0)
                {
                    lessSpanCalVals[ix].blackOffset = lessSpanCalVals[0].blackOffset;
                    lessSpanCalVals[ix].whiteOffset = lessSpanCalVals[0].whiteOffset;
                }
                lessSpanCalVals[ix].ResetCalibrationZeros((ushort)(targetLessSpan - (stepLessSpan * ix))); // reset to a sequence of possible spans of this cal value
                Scan(true, lessSpanCalVals[ix], backgroundWorker, aDevice, aWriter, aReader, aDpi);
            }

            // first, let's use the less span values to calculate zeros at each pixel, by running a linear regression on the output
            retVal = FixZeroLinReg(lessSpanCalVals, 50, aDpi);
            // Only the fitted zeros are kept here; FixZeroLinReg copies the spans of the first
            // scan unchanged.
            finalCalVals.BlueZeros = retVal.BlueZeros;
            finalCalVals.RedZeros = retVal.RedZeros;
            finalCalVals.GreenZeros = retVal.GreenZeros;

            // this bit will generate calibration values that are higher than min, so that we determine the white span

            float targetMoreSpan = 0;
            float stepMoreSpan = 0;

            CalibrationValues[] moreSpanCalVals = new CalibrationValues[numScansMoreSpan];
            // Worked example: 10000 / 12 ≈ 833.33, so the gain settings run from 17000 at scan 0
            // down to 17000 − 11 × 833.33 ≈ 7833 at scan 11.
            stepMoreSpan = 10000f / moreSpanCalVals.Length;
            targetMoreSpan = 17000; // 20k the tail end of this just gets too bright

            for (int ix = 0; ix < moreSpanCalVals.Length; ix++)
            {
                lProgress++;
                aForm.UpdateProgress("Calibrating @ " + aDpi + " DPI", "Scan " + (numScansLessSpan + ix + 1) + " of " + (numScansLessSpan + numScansMoreSpan) + "...", lProgress);
                moreSpanCalVals[ix] = new CalibrationValues(true, aDpi);
                // Each gain scan carries the same offsets and the freshly fitted zeros, so the
                // white scores vary only with the gain setting.
                moreSpanCalVals[ix].blackOffset = lessSpanCalVals[0].blackOffset;
                moreSpanCalVals[ix].whiteOffset = lessSpanCalVals[0].whiteOffset;
                moreSpanCalVals[ix].BlueZeros = finalCalVals.BlueZeros;
                moreSpanCalVals[ix].RedZeros = finalCalVals.RedZeros;
                moreSpanCalVals[ix].GreenZeros = finalCalVals.GreenZeros;
                moreSpanCalVals[ix].ResetCalibrationGains((ushort)(targetMoreSpan - (stepMoreSpan * ix))); // reset to a sequence of possible spans of this cal value
                Scan(true, moreSpanCalVals[ix], backgroundWorker, aDevice, aWriter, aReader, aDpi);
            }

            // last step - with new zeros, create a new set of spans
            retVal = FixWhiteLinReg(moreSpanCalVals, 230, aDpi);
            finalCalVals.BlueSpans = retVal.BlueSpans;
            finalCalVals.RedSpans = retVal.RedSpans;
            finalCalVals.GreenSpans = retVal.GreenSpans;

            // and finally, step in the offsets.
            finalCalVals.blackOffset = lessSpanCalVals[0].blackOffset;
            finalCalVals.whiteOffset = lessSpanCalVals[0].whiteOffset;

            // Final scan with the complete values and no scoring; it leaves lastBitmap showing the
            // calibrated result and writes its debug image when that is enabled.
            Scan(false, finalCalVals, backgroundWorker, aDevice, aWriter, aReader, aDpi);

            // -------------------------------------------------
            // now, finally, write this cal values into the Settings, and also to the targets

            // write the final cal values to a log file along with a present timestamp in the output dir
            string lFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "RENTELIO_RootScannner_Cal_" + aDpi + "_" + DateTime.Now.Ticks.ToString() + ".csv");
            // One row per column, spans then zeros, each in red, blue, green order; the tick count
            // in the name keeps runs from overwriting each other.
            StreamWriter lOut = File.CreateText(lFile);
            lOut.WriteLine("Red_Span, Blue_Span, Green_Span, Red_Zero, Blue_Zero, Green_Zero");
            for (int ix = 0; ix < finalCalVals.RedSpans.Length; ix++)
                lOut.WriteLine(finalCalVals.RedSpans[ix] + ", " + finalCalVals.BlueSpans[ix] + ", " + finalCalVals.GreenSpans[ix] + "," + finalCalVals.RedZeros[ix] + ", " + finalCalVals.BlueZeros[ix] + ", " + finalCalVals.GreenZeros[ix]);
            lOut.Flush();
            lOut.Close();

            // Values are stored per resolution; as in Scan, any DPI other than 1200, 600 or 300 is
            // stored under the 100 DPI settings. Each array is copied into a new ArrayList.
            if (aDpi == 1200)
            {
                Settings.Default.RedSpan1200DPI = new System.Collections.ArrayList(finalCalVals.RedSpans);
                Settings.Default.BlueSpan1200DPI = new System.Collections.ArrayList(finalCalVals.BlueSpans);
                Settings.Default.GreenSpan1200DPI = new System.Collections.ArrayList(finalCalVals.GreenSpans);
                Settings.Default.RedZero1200DPI = new System.Collections.ArrayList(finalCalVals.RedZeros);
                Settings.Default.BlueZero1200DPI = new System.Collections.ArrayList(finalCalVals.BlueZeros);
                Settings.Default.GreenZero1200DPI = new System.Collections.ArrayList(finalCalVals.GreenZeros);
            }
            else if (aDpi == 600)
            {
                Settings.Default.RedSpan600DPI = new System.Collections.ArrayList(finalCalVals.RedSpans);
                Settings.Default.BlueSpan600DPI = new System.Collections.ArrayList(finalCalVals.BlueSpans);
                Settings.Default.GreenSpan600DPI = new System.Collections.ArrayList(finalCalVals.GreenSpans);
                Settings.Default.RedZero600DPI = new System.Collections.ArrayList(finalCalVals.RedZeros);
                Settings.Default.BlueZero600DPI = new System.Collections.ArrayList(finalCalVals.BlueZeros);
                Settings.Default.GreenZero600DPI = new System.Collections.ArrayList(finalCalVals.GreenZeros);
            }
            else if (aDpi == 300)
            {
                Settings.Default.RedSpan300DPI = new System.Collections.ArrayList(finalCalVals.RedSpans);
                Settings.Default.BlueSpan300DPI = new System.Collections.ArrayList(finalCalVals.BlueSpans);
                Settings.Default.GreenSpan300DPI = new System.Collections.ArrayList(finalCalVals.GreenSpans);
                Settings.Default.RedZero300DPI = new System.Collections.ArrayList(finalCalVals.RedZeros);
                Settings.Default.BlueZero300DPI = new System.Collections.ArrayList(finalCalVals.BlueZeros);
                Settings.Default.GreenZero300DPI = new System.Collections.ArrayList(finalCalVals.GreenZeros);
            }
            else
            {
                Settings.Default.RedSpan100DPI = new System.Collections.ArrayList(finalCalVals.RedSpans);
                Settings.Default.BlueSpan100DPI = new System.Collections.ArrayList(finalCalVals.BlueSpans);
                Settings.Default.GreenSpan100DPI = new System.Collections.ArrayList(finalCalVals.GreenSpans);
                Settings.Default.RedZero100DPI = new System.Collections.ArrayList(finalCalVals.RedZeros);
                Settings.Default.BlueZero100DPI = new System.Collections.ArrayList(finalCalVals.BlueZeros);
                Settings.Default.GreenZero100DPI = new System.Collections.ArrayList(finalCalVals.GreenZeros);
            }
            // Save persists the settings; without it the new values would last only for this
            // session.
            Settings.Default.Save();

            aForm.UpdateProgress("Calibrating @ " + aDpi + " DPI", "Done...", finalProgress);
        }

        /// <summary>
        /// For each column and colour, regresses the zero setting on the black score across
        /// aCalVals and evaluates the fitted line at target, giving the zero expected to produce
        /// that score. Scores of 10 or less are dropped, so only scans where that column read above
        /// 10 contribute. Needs lastBitmap from a prior Scan and score and zero arrays at least as
        /// wide as it.
        /// </summary>
        public static CalibrationValues FixZeroLinReg(CalibrationValues[] aCalVals, double target, int aDpi)
        {
            CalibrationValues retVal = new CalibrationValues(aDpi);

            for (int ix = 0; ix < lastBitmap.Width; ix++)
            {
                List<double> redZerosToScore = new List<Double>();
                List<double> redScores = new List<Double>();
                List<double> blueZerosToScore = new List<Double>();
                List<double> blueScores = new List<Double>();
                List<double> greenZerosToScore = new List<Double>();
                List<double> greenScores = new List<Double>();
                for (int six = 0; six < aCalVals.Length; six++)
                {
                    // Only use scores that are "sensible" i.e. the pixel wasn't totally saturated elsewhere.
                    if (aCalVals[six].RedBlackScores[ix] > 10)
                    {
                        redZerosToScore.Add(aCalVals[six].RedZeros[ix]);
                        redScores.Add(aCalVals[six].RedBlackScores[ix]);
                    }
                    if (aCalVals[six].BlueBlackScores[ix] > 10)
                    {
                        blueZerosToScore.Add(aCalVals[six].BlueZeros[ix]);
                        blueScores.Add(aCalVals[six].BlueBlackScores[ix]);
                    }
                    if (aCalVals[six].GreenBlackScores[ix] > 10)
                    {
                        greenZerosToScore.Add(aCalVals[six].GreenZeros[ix]);
                        greenScores.Add(aCalVals[six].GreenBlackScores[ix]);
                    }
                }
                double b1;
                double b0;
                double r;

                // spans set to the baseline so that you don't get bright spots in same spots
                retVal.RedSpans[ix] = aCalVals[0].RedSpans[ix];
                retVal.GreenSpans[ix] = aCalVals[0].GreenSpans[ix];
                retVal.BlueSpans[ix] = aCalVals[0].BlueSpans[ix];

                // run a linear regreation over the found values
                MathUtil.LinearRegression(redScores.ToArray(), redZerosToScore.ToArray(), out r, out b0, out b1);
                // The fit is truncated to a ushort; see FitToUShort.
                retVal.RedZeros[ix] = FitToUShort((b1 * target) + b0, retVal.RedZeros[ix]);
                // Same fit for blue; for example, scores 40 and 60 from zeros 1000 and 1200 give
                // b1 = 10 and b0 = 600, so the target of 50 yields 1100.
                MathUtil.LinearRegression(blueScores.ToArray(), blueZerosToScore.ToArray(), out r, out b0, out b1);
                retVal.BlueZeros[ix] = FitToUShort((b1 * target) + b0, retVal.BlueZeros[ix]);
                MathUtil.LinearRegression(greenScores.ToArray(), greenZerosToScore.ToArray(), out r, out b0, out b1);
                retVal.GreenZeros[ix] = FitToUShort((b1 * target) + b0, retVal.GreenZeros[ix]);
            }
            return retVal;
        }

        /// <summary>
        /// Counterpart of FixZeroLinReg for the gains: regresses each column's span on its white
        /// score, dropping scores of 245 or more, and evaluates the line at target; the zeros are
        /// copied from the first scan instead.
        /// </summary>
        public static CalibrationValues FixWhiteLinReg(CalibrationValues[] aCalVals, double target, int aDpi)
        {
            CalibrationValues retVal = new CalibrationValues(aDpi);

            for (int ix = 0; ix < lastBitmap.Width; ix++)
            {
                List<double> redSpansToScore = new List<Double>();
                List<double> redScores = new List<Double>();
                List<double> blueSpansToScore = new List<Double>();
                List<double> blueScores = new List<Double>();
                List<double> greenSpansToScore = new List<Double>();
                List<double> greenScores = new List<Double>();
                for (int six = 0; six < aCalVals.Length; six++)
                {
                    // Only use scores that are "sensible" i.e. the pixel wasn't totally saturated elsewhere.
                    if (aCalVals[six].RedWhiteScores[ix] < 245)
                    {
                        redSpansToScore.Add(aCalVals[six].RedSpans[ix]);
                        redScores.Add(aCalVals[six].RedWhiteScores[ix]);
                    }
                    if (aCalVals[six].BlueWhiteScores[ix] < 245)
                    {
                        blueSpansToScore.Add(aCalVals[six].BlueSpans[ix]);
                        blueScores.Add(aCalVals[six].BlueWhiteScores[ix]);
                    }
                    if (aCalVals[six].GreenWhiteScores[ix] < 245)
                    {
                        greenSpansToScore.Add(aCalVals[six].GreenSpans[ix]);
                        greenScores.Add(aCalVals[six].GreenWhiteScores[ix]);
                    }
                }
                double b1;
                double b0;
                double r;

		// zeros set to the baseline so that you don't get light bouncing weirdness
                retVal.RedZeros[ix] = aCalVals[0].RedZeros[ix];
                retVal.GreenZeros[ix] = aCalVals[0].GreenZeros[ix];
                retVal.BlueZeros[ix] = aCalVals[0].BlueZeros[ix];

                // run a linear regreation over the found values
                MathUtil.LinearRegression(redScores.ToArray(), redSpansToScore.ToArray(), out r, out b0, out b1);
                // If a column's fit comes back NaN, FitToUShort keeps whatever the freshly built
                // retVal already holds in that column.
                retVal.RedSpans[ix] = FitToUShort((b1 * target) + b0, retVal.RedSpans[ix]);
                MathUtil.LinearRegression(blueScores.ToArray(), blueSpansToScore.ToArray(), out r, out b0, out b1);
                retVal.BlueSpans[ix] = FitToUShort((b1 * target) + b0, retVal.BlueSpans[ix]);
                MathUtil.LinearRegression(greenScores.ToArray(), greenSpansToScore.ToArray(), out r, out b0, out b1);
                retVal.GreenSpans[ix] = FitToUShort((b1 * target) + b0, retVal.GreenSpans[ix]);
            }
            return retVal;
        }

        /// <summary>
        /// A fitted setting truncated to a ushort and held between 0 and 65535. Where no line could
        /// be fitted (every score filtered out, or all alike) the column keeps its present value.
        /// </summary>
        static ushort FitToUShort(double aFit, ushort aPresent)
        {
            if (double.IsNaN(aFit))
                return aPresent;
            // Example: 70000 becomes 65535, −3.2 becomes 0 and 1234.9 truncates to 1234;
            // infinities clamp to the nearest bound.
            return (ushort)Math.Max(0, Math.Min(ushort.MaxValue, aFit));
        }

    }

    class IntPr
    {

    }



}
