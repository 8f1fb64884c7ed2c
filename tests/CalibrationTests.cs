/*
 * Tests the calibration path: a full calibrate run from the main window, a single calibration scan
 * that records per-column scores, the zero and gain line fits, and the linear regression helper.
 * Most tests scan through the device, writer and reader the base class opens, then read the result
 * back from the shared static scan bitmap, so they depend on that state and on Settings.Default.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SysaVan.Classes;
using SysaVan.Properties;
using SysaVan.Scanner.Beta;
using SysaVan.Utils;
using Xunit;

namespace SysaVan.Tests
{
    public class CalibrationTests : ScannerTests
    {
        /// <summary>
        /// The bright half of the calibration strip in a 100 DPI scan with the values, as R, G, B
        /// of every column.
        /// </summary>
        int[][] BrightReadings(CalibrationValues aCalVals)
        {
            CalibrateGeneric.Scan(false, aCalVals, null, device, writer, reader, 100);
            Bitmap lScan = Shared.ScanBitmapInternal;
            // One int[3] per column of the bitmap the scan just left in Shared.ScanBitmapInternal,
            // taken from row 90; with 796 columns at 100 DPI this gives 796 entries, and each call
            // rescans first.
            return Enumerable.Range(0, lScan.Width).Select(x => lScan.GetPixel(x, 90)).Select(c => new int[] { c.R, c.G, c.B }).ToArray();
        }

        [Fact]
        public void CalibrationAt100DpiIsSavedAndBringsTheWhiteToTarget()
        {
            Settings.Default.Reset();
            using (MainForm lForm = new MainForm())
            {
                ((ComboBox)lForm.Controls["resolutionComboBox"]).SelectedItem = "100 DPI";
                lForm.Show();
                MainFormTests.WaitForStatus(lForm, "Ready");
                // The start time bounds the CSV search below: only a file written from one second
                // before the click onward counts, and Single fails if none or more than one such
                // file exists.
                DateTime lStart = DateTime.Now;
                ((Button)lForm.Controls["calibrateButton"]).PerformClick();
                MainFormTests.WaitForStatus(lForm, "Done...");
                lForm.Close();

                FileInfo lCsv = new DirectoryInfo(Path.GetTempPath()).GetFiles("*_Cal_100_*.csv").Single(f => f.LastWriteTime >= lStart.AddSeconds(-1));
                // 796 lines, one per scan column, plus one more line.
                Assert.Equal(1 + 796, File.ReadAllLines(lCsv.FullName).Length);
            }

            // Reload rereads the stored settings, so the checks see what the calibration saved and
            // not values left in memory.
            Settings.Default.Reload();
            CalibrationValues lSaved = new CalibrationValues(100);
            Assert.Equal(Settings.Default.RedSpan100DPI.Cast<ushort>(), lSaved.RedSpans);
            // More than 100 distinct zeros and spans shows the calibration set the columns one by
            // one, not one flat value.
            Assert.True(lSaved.RedZeros.Distinct().Count() > 100 && lSaved.BlueSpans.Distinct().Count() > 100);

            // With the saved values every channel of every column must land within 3 of 230; the
            // defaults from CalibrationValues(true, 100) must leave at least one reading further
            // away.
            Assert.All(BrightReadings(lSaved).SelectMany(c => c), v => Assert.InRange(v, 227, 233));
            Assert.Contains(BrightReadings(new CalibrationValues(true, 100)).SelectMany(c => c), v => Math.Abs(v - 230) > 3);
        }

        [Fact]
        public void ScanWithScoresScoresEveryColumnAndWritesDebugOutput()
        {
            // A fresh folder keeps the count exact: Single fails unless the debug scan wrote just
            // one CAL_100_*.bmp.
            string lFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(lFolder);
            Settings.Default.AutoRepeatOutputFolder = lFolder;
            Settings.Default.DebugOutput = true;
            try
            {
                CalibrationValues lCalVals = new CalibrationValues(true, 100);
                CalibrateGeneric.Scan(true, lCalVals, null, device, writer, reader, 100);
                Assert.Single(Directory.GetFiles(lFolder, "CAL_100_*.bmp"));
                Assert.Equal(796, lCalVals.GreenBlackScores.Length);
                Bitmap lScan = Shared.ScanBitmapInternal;
                // Scores match the scanned green at row 10 for black and row 90 for white.
                Assert.Equal(lScan.GetPixel(7, 10).G, lCalVals.GreenBlackScores[7]);
                Assert.Equal(lScan.GetPixel(7, 90).G, lCalVals.GreenWhiteScores[7]);
            }
            finally
            {
                // Debug output is switched off and the folder removed even when an assertion
                // fails, since Settings.Default outlives this test.
                Settings.Default.DebugOutput = false;
                Directory.Delete(lFolder, true);
            }
        }

        [Fact]
        public void FitsWithNoLineOrOutOfRangeStayInsideAUShort()
        {
            // the fits walk the columns of the last scan
            CalibrateGeneric.Scan(false, new CalibrationValues(true, 100), null, device, writer, reader, 100);
            // Three scans with zero settings 10000, 9000, 8000 and gains 17000, 16000, 15000, so
            // each column's score can be fitted against its setting.
            CalibrationValues[] lScans = new CalibrationValues[3];
            for (int six = 0; six < lScans.Length; six++)
            {
                lScans[six] = new CalibrationValues(true, 100);
                lScans[six].ResetCalibrationZeros((ushort)(10000 - 1000 * six));
                lScans[six].ResetCalibrationGains((ushort)(17000 - 1000 * six));
                // column 0 is saturated in every scan; column 1's score rises as the setting falls,
                // column 2's falls with it, both too slowly to reach the target inside a ushort
                double[] lBlack = Enumerable.Range(0, 796).Select(ix => ix == 1 ? 120.0 + six : 120.0 - six).ToArray();
                double[] lWhite = (double[])lBlack.Clone();
                lBlack[0] = 5;
                lWhite[0] = 250;
                lScans[six].RedBlackScores = lScans[six].GreenBlackScores = lScans[six].BlueBlackScores = lBlack;
                lScans[six].RedWhiteScores = lScans[six].GreenWhiteScores = lScans[six].BlueWhiteScores = lWhite;
            }
            CalibrationValues lPresent = new CalibrationValues(100);

            CalibrationValues lZeros = CalibrateGeneric.FixZeroLinReg(lScans, 50, 100);
            // Black target 50: column 1 scores 120 at 10000 and falls 1 per 1000 raised, so 50
            // needs 80000, clamped to 65535; column 2 needs -60000, clamped to 0; column 0 never
            // changes, so no line fits and the present value stays.
            Assert.Equal(new ushort[] { lPresent.GreenZeros[0], 65535, 0 }, lZeros.GreenZeros.Take(3));
            CalibrationValues lSpans = CalibrateGeneric.FixWhiteLinReg(lScans, 230, 100);
            // White target 230 from 120 at 17000: column 1 needs -93000, clamped to 0; column 2
            // needs 127000, clamped to 65535.
            Assert.Equal(new ushort[] { lPresent.RedSpans[0], 0, 65535 }, lSpans.RedSpans.Take(3));
        }

        [Fact]
        public void LinearRegressionFindsAKnownLine()
        {
            double r, b0, b1;
            // The points lie exactly on y = 7 - 2x, so intercept 7, slope -2 and correlation -1
            // are checked to nine decimals.
            MathUtil.LinearRegression(new double[] { 1, 2, 3, 4 }, new double[] { 5, 3, 1, -1 }, out r, out b0, out b1);
            Assert.Equal(7, b0, 9);
            Assert.Equal(-2, b1, 9);
            Assert.Equal(-1, r, 9);
        }
    }
}
