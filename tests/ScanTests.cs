/*
 * Tests the 100 DPI scan against the scanner the base class opens: page size, progress, the dark
 * and bright halves of the strip, the effect of a higher gain, refusal without init, reopening
 * after a reset, and other resolutions scanning at 100 DPI. Scan100 runs ExecuteInit before each
 * scan.
 */
using System;
using System.Drawing;
using System.IO;
using LibUsbDotNet;
using SysaVan.Classes;
using SysaVan.Scanner.Beta;
using SysaVan.Utils;
using Xunit;

// the scans share static buffers, CalVals and Settings.Default
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SysaVan.Tests
{
    public class ScanTests : ScannerTests
    {
        void Scan100(int height)
        {
            Common.ExecuteInit(null, ref device, ref writer, ref reader, false);
            Scan100DPI.Execute(height, null, ref device, ref writer, ref reader);
        }

        [Fact]
        public void ScanFollowsThePageAndTheCalibrationValues()
        {
            Scan100DPI.CalVals = new CalibrationValues(true, 100);
            Scan100(Shared.getHeight(100));
            Bitmap lScan = Shared.ScanBitmapInternal;
            Assert.Equal(new Size(796, 720), lScan.Size);
            // The last status reported through ProgressChanged must reach 1.
            Assert.Equal(1f, progress);
            // the strip: a dark half over a bright half
            Color lDark = lScan.GetPixel(10, 100);
            Color lBright = lScan.GetPixel(10, 600);
            Assert.True(lDark.R + 50 < lBright.R && lDark.G + 50 < lBright.G && lDark.B + 50 < lBright.B);

            // Gains of 12000 are expected to make the bright red brighter than the defaults did.
            Scan100DPI.CalVals.ResetCalibrationGains(12000);
            Scan100(Shared.getHeight(100));
            Assert.True(Shared.ScanBitmapInternal.GetPixel(10, 600).R > lBright.R);
        }

        [Fact]
        public void ScanWithoutInitIsRefused()
        {
            Scan100(100);
            // Scan100 inits and scans once; a second Execute with no ExecuteInit between must
            // throw IOException.
            Assert.Throws<IOException>(() => Scan100DPI.Execute(100, null, ref device, ref writer, ref reader));
        }

        [Fact]
        public void ExecuteInitReopensAStaleScanner()
        {
            IUsbDevice lStale = device;
            // After ResetDevice, ExecuteInit must open a new device object, and the scan still
            // yields 100 rows.
            device.ResetDevice();
            Scan100(100);
            Assert.NotSame(lStale, device);
            Assert.Equal(100, Shared.ScanBitmapInternal.Height);
        }

        [Fact]
        public void AnyOtherDpiScansAt100()
        {
            // At 200 DPI the calibration scan still gives the 796 by 100 bitmap of a 100 DPI scan.
            CalibrateGeneric.Scan(false, new CalibrationValues(true, 200), null, device, writer, reader, 200);
            Assert.Equal(new Size(796, 100), Shared.ScanBitmapInternal.Size);
        }
    }
}
