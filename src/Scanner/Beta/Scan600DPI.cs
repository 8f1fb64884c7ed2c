/*
 * Runs a 600 dpi scan on the given USB device, writer and reader, either for a row count the
 * caller supplies or for the height that Shared.getHeight returns for 600 dpi.
 */
using System.ComponentModel;
using SysaVan.Utils;
using LibUsbDotNet;

namespace SysaVan.Scanner.Beta
{
    internal partial class Scan600DPI : BaseScan
    {
        public static void Execute(BackgroundWorker backgroundWorker, ref IUsbDevice aDevice, ref UsbEndpointWriter aWriter, ref UsbEndpointReader aReader)
        {
            // Asks for the height at the same 600 dpi that the scan uses.
            Execute(Shared.getHeight(600), backgroundWorker, ref aDevice, ref aWriter, ref aReader);
        }

        /// <summary>
        /// Scans height rows at 600 dpi with CalVals.
        /// </summary>
        public static void Execute(int height, BackgroundWorker backgroundWorker, ref IUsbDevice aDevice, ref UsbEndpointWriter aWriter, ref UsbEndpointReader aReader)
        {
            // Hands the resolution, row count and CalVals to Common.ExecuteScan.
            Common.ExecuteScan(600, height, CalVals, aDevice, aWriter, aReader);
        }
    }
}
