using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

using LibUsbDotNet;
using LibUsbDotNet.Main;
using SysaVan.Classes;
using SysaVan.Utils;

namespace SysaVan.Scanner.Beta
{
    /// <summary>
    /// Processing common for both scanner modules
    /// </summary>
    partial class Common : BaseScan
    {
        const int Timeout = 5000;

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

        /// <summary>
        /// Brings the carriage home so that the scanner is ready for the next scan. When the scanner
        /// does not answer, it is reopened and the ref parameters replaced, and it is tried once more.
        /// </summary>
        /// <param name="aCalibrating">Whether the scan is one of a calibration's</param>
        public static void ExecuteInit(BackgroundWorker backgroundWorker, ref IUsbDevice aDevice, ref UsbEndpointWriter aWriter, ref UsbEndpointReader aReader, bool aCalibrating)
        {
            Calibrating = aCalibrating;
            if (GoHome(aDevice))
                return;
            CalibrateGeneric.resetScanner(ref aDevice, ref aWriter, ref aReader);
            if (!GoHome(aDevice))
                throw new IOException("The scanner does not answer.");
        }

        static bool GoHome(IUsbDevice aDevice)
        {
            UsbSetupPacket lPacket = SetupPacket(byteGoHome);
            int lTransferred;
            return aDevice != null && aDevice.ControlTransfer(ref lPacket, null, 0, out lTransferred);
        }

        static UsbSetupPacket SetupPacket(byte[] aBytes)
        {
            return new UsbSetupPacket(aBytes[0], aBytes[1], (short)(aBytes[2] | aBytes[3] << 8), (short)(aBytes[4] | aBytes[5] << 8), (short)(aBytes[6] | aBytes[7] << 8));
        }

        /// <summary>
        /// The scan routine of every scan class: scans height rows at aDPI with aCalVals into
        /// Shared.ScanBitmapInternal, raising ProgressChanged as the rows come in.
        /// </summary>
        public static void ExecuteScan(int aDPI, int height, CalibrationValues aCalVals, IUsbDevice aDevice, UsbEndpointWriter aWriter, UsbEndpointReader aReader)
        {
            PreExecute(aDPI, height);
            Bitmap lBitmap = Shared.ScanBitmapInternal;
            int lRowBytes = lBitmap.Width * 3;
            int lTransferred;

            byte[] lRequest = new byte[] { (byte)aDPI, (byte)(aDPI >> 8), (byte)lBitmap.Width, (byte)(lBitmap.Width >> 8), (byte)height, (byte)(height >> 8), aCalVals.blackOffset, aCalVals.whiteOffset };
            UsbSetupPacket lPacket = SetupPacket(byteMoveForwardAndScanMaybe);
            if (!aDevice.ControlTransfer(ref lPacket, lRequest, lRequest.Length, out lTransferred))
                throw new IOException("The scanner refused the scan.");

            // the calibration table: red zero, red span, green zero, green span, blue zero, blue span
            // for each pixel column, little-endian words
            byte[] lTable = new byte[lBitmap.Width * 12];
            for (int ix = 0; ix < lBitmap.Width; ix++)
            {
                ushort[] lWords = { aCalVals.RedZeros[ix], aCalVals.RedSpans[ix], aCalVals.GreenZeros[ix], aCalVals.GreenSpans[ix], aCalVals.BlueZeros[ix], aCalVals.BlueSpans[ix] };
                for (int w = 0; w < lWords.Length; w++)
                {
                    lTable[ix * 12 + w * 2] = (byte)lWords[w];
                    lTable[ix * 12 + w * 2 + 1] = (byte)(lWords[w] >> 8);
                }
            }
            if (aWriter.Write(lTable, Timeout, out lTransferred) != ErrorCode.None || lTransferred != lTable.Length)
                throw new IOException("The scanner did not take the calibration table.");

            // what comes in waits in bytesToClean until it makes a whole row for imageBytes
            inBuffer = new byte[lRowBytes];
            while (imageBytes.Count < lRowBytes * height)
            {
                if (aReader.Read(inBuffer, Timeout, out lTransferred) != ErrorCode.None)
                    throw new IOException("The scanner stopped sending the scan.");
                bytesToClean.AddRange(new ArraySegment<byte>(inBuffer, 0, lTransferred));
                while (bytesToClean.Count >= lRowBytes && imageBytes.Count < lRowBytes * height)
                {
                    imageBytes.AddRange(bytesToClean.GetRange(0, lRowBytes));
                    bytesToClean.RemoveRange(0, lRowBytes);
                    RaiseProgressChangedEvent((float)imageBytes.Count / (lRowBytes * height));
                }
            }

            // the scanner sends red, green, blue; the bitmap holds blue, green, red
            byte[] lImage = imageBytes.ToArray();
            BitmapData lData = lBitmap.LockBits(new Rectangle(0, 0, lBitmap.Width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] lRow = new byte[lRowBytes];
            for (int y = 0; y < height; y++)
            {
                for (int i = 0; i < lRowBytes; i += 3)
                {
                    lRow[i] = lImage[y * lRowBytes + i + 2];
                    lRow[i + 1] = lImage[y * lRowBytes + i + 1];
                    lRow[i + 2] = lImage[y * lRowBytes + i];
                }
                Marshal.Copy(lRow, 0, lData.Scan0 + y * lData.Stride, lRowBytes);
            }
            lBitmap.UnlockBits(lData);
        }
    }
}
