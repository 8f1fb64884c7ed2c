using System.ComponentModel;

using LibUsbDotNet;
using LibUsbDotNet.Main;

namespace SysaVan.Scanner.Beta
{
    /// <summary>
    /// Processing common for both scanner modules
    /// </summary>
    partial class Common : BaseScan
    {
        /// <summary>
        /// Service routine to be called by background worker to perform common points of ExecuteInit3()
        /// </summary>
        /// <param name="backgroundWorker">Referance to calling background worker (for status reporting)</param>
        /// <param name="aDevice">Referance to calling USB device</param>
        /// <param name="aWriter">Referance to calling USB writer</param>
        /// <param name="aReader">Referance to calling USB reader</param>
        public static void ExecuteInit3(BackgroundWorker backgroundWorker, ref IUsbDevice aDevice, ref UsbEndpointWriter aWriter, ref UsbEndpointReader aReader)
        {
        }
    }
}
