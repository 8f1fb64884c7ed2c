using System.ComponentModel;
using SysaVan.Lib;
using LibUsbDotNet;

namespace SysaVan.Scanner.Beta
{
    internal partial class Scan600DPI : BaseScan
    {
        /// <summary>
        /// Runs a 600-dpi scan; passes the device, writer and reader by ref to the shared routine.
        /// </summary>
        public static void Execute(BackgroundWorker backgroundWorker, ref IUsbDevice aDevice, ref UsbEndpointWriter aWriter, ref UsbEndpointReader aReader)
        {
            // The scan height comes from Shared.getHeight for 600 dpi, not a fixed value.
            Execute(Shared.getHeight(600), backgroundWorker, ref aDevice, ref aWriter, ref aReader);
        }
    }
}
