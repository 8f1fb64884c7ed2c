using System;
using LibUsbDotNet;
using SysaVan.Scanner.Beta;

namespace SysaVan.Tests
{
    /// <summary>
    /// Opens the stand-in scanner as the program does, and listens to the scans' progress: a scan
    /// throws when nobody listens.
    /// </summary>
    public abstract class ScannerTests : IDisposable
    {
        protected IUsbDevice device;
        protected UsbEndpointWriter writer;
        protected UsbEndpointReader reader;
        protected float progress;

        protected ScannerTests()
        {
            CalibrateGeneric.resetScanner(ref device, ref writer, ref reader);
            BaseScan.ProgressChanged += OnProgress;
        }

        void OnProgress(BaseScan.ProgressChangedArgs ca)
        {
            progress = ca.Status();
        }

        public void Dispose()
        {
            BaseScan.ProgressChanged -= OnProgress;
        }
    }
}
