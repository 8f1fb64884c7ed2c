using System.ComponentModel;
using LibUsbDotNet;
using SysaVan.Classes;

namespace SysaVan.Scanner.Beta
{
    class Scan300DPI : BaseScan
    {
        /// <summary>
        /// Calibration is built for 300 DPI.
        /// </summary>
        public static CalibrationValues CalVals = new CalibrationValues(300);

        /// <summary>
        /// Scans height rows at 300 dpi with CalVals.
        /// </summary>
        public static void Execute(int height, BackgroundWorker backgroundWorker, ref IUsbDevice aDevice, ref UsbEndpointWriter aWriter, ref UsbEndpointReader aReader)
        {
            Common.ExecuteScan(300, height, CalVals, aDevice, aWriter, aReader);
        }
    }
}
