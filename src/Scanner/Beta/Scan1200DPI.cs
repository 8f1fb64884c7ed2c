using System.ComponentModel;
using LibUsbDotNet;
using SysaVan.Classes;

namespace SysaVan.Scanner.Beta
{
    class Scan1200DPI : BaseScan
    {
        /// <summary>
        /// Calibration is built for 1200 DPI.
        /// </summary>
        public static CalibrationValues CalVals = new CalibrationValues(1200);

        /// <summary>
        /// Scans height rows at 1200 dpi with CalVals.
        /// </summary>
        public static void Execute(int height, BackgroundWorker backgroundWorker, ref IUsbDevice aDevice, ref UsbEndpointWriter aWriter, ref UsbEndpointReader aReader)
        {
            Common.ExecuteScan(1200, height, CalVals, aDevice, aWriter, aReader);
        }
    }
}
