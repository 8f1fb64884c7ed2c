using System.ComponentModel;
using LibUsbDotNet;
using SysaVan.Classes;

namespace SysaVan.Scanner.Beta
{
    class Scan100DPI : BaseScan
    {
        /// <summary>
        /// Calibration is built for 100 DPI.
        /// </summary>
        public static CalibrationValues CalVals = new CalibrationValues(100);

        /// <summary>
        /// Scans height rows at 100 dpi with CalVals.
        /// </summary>
        public static void Execute(int height, BackgroundWorker backgroundWorker, ref IUsbDevice aDevice, ref UsbEndpointWriter aWriter, ref UsbEndpointReader aReader)
        {
            Common.ExecuteScan(100, height, CalVals, aDevice, aWriter, aReader);
        }
    }
}
