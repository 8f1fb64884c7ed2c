// Stand-in for the scanner (USB 0x04A9/0x1911), a device these machines lack. It is not the device's
// firmware: it answers the program's transfers by computing each scan from the request, the uploaded
// calibration table and the page on its glass. The page is a calibration strip (a dark half over a
// bright half in every pixel column) unless the environment variable SYSAVAN_STANDIN_PAGE names an
// image file, which is then scanned, scaled to the scan area.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    class StandInScanner : UsbDevice, IUsbDevice
    {
        public const int Vid = 0x04A9;
        public const int Pid = 0x1911;
        const byte RequestHome = 0x01;
        const byte RequestScan = 0x04;

        // The one scanner behind every handle opened on it.
        static bool carriageHome;
        static int width;
        static int height;
        static int blackOffset;
        static int whiteOffset;
        static List<byte> table;
        static byte[] output = new byte[0];
        static int outputRead;

        // A handle that reset the scanner answers nothing any more; the scanner has to be opened again.
        bool reset;

        public bool SetConfiguration(byte config)
        {
            return !reset;
        }

        public bool ClaimInterface(int interfaceID)
        {
            return !reset;
        }

        public bool ResetDevice()
        {
            if (reset)
                return false;
            reset = true;
            carriageHome = false;
            table = null;
            FlushRead();
            return true;
        }

        /// <summary>
        /// Vendor request 0x01 brings the carriage home; request 0x04 starts a scan, and only from
        /// home. Its eight data bytes are DPI, width and height (little-endian words), then the black
        /// and the white offset.
        /// </summary>
        public override bool ControlTransfer(ref UsbSetupPacket setupPacket, object buffer, int bufferLength, out int lengthTransferred)
        {
            lengthTransferred = 0;
            if (reset || setupPacket.RequestType != 0x40)
                return false;
            if (setupPacket.Request == RequestHome)
            {
                carriageHome = true;
                return true;
            }
            byte[] data = buffer as byte[];
            if (setupPacket.Request != RequestScan || !carriageHome || data == null || bufferLength < 8)
                return false;
            carriageHome = false;
            width = data[2] | data[3] << 8;
            height = data[4] | data[5] << 8;
            blackOffset = data[6];
            whiteOffset = data[7];
            table = new List<byte>();
            FlushRead();
            lengthTransferred = 8;
            return true;
        }

        /// <summary>
        /// Takes the calibration table of the scan just requested, 12 bytes a pixel column; once it is
        /// whole, the scan is made.
        /// </summary>
        internal override ErrorCode Write(byte[] buffer, out int transferLength)
        {
            transferLength = 0;
            if (reset || table == null)
                return ErrorCode.IoTimedOut;
            transferLength = Math.Min(buffer.Length, width * 12 - table.Count);
            table.AddRange(new ArraySegment<byte>(buffer, 0, transferLength));
            if (table.Count == width * 12)
            {
                output = Scan(table.ToArray());
                outputRead = 0;
                table = null;
            }
            return ErrorCode.None;
        }

        internal override ErrorCode Read(byte[] buffer, int readBufferSize, out int transferLength)
        {
            transferLength = Math.Min(Math.Min(buffer.Length, readBufferSize), output.Length - outputRead);
            if (reset || transferLength <= 0)
            {
                transferLength = 0;
                return ErrorCode.IoTimedOut;
            }
            Array.Copy(output, outputRead, buffer, 0, transferLength);
            outputRead += transferLength;
            return ErrorCode.None;
        }

        internal override void FlushRead()
        {
            output = new byte[0];
            outputRead = 0;
        }

        /// <summary>
        /// Each column and colour has its own sensor dark level and sensitivity. The uploaded zero
        /// (hundredths) is taken off, then the span (ten-thousandths) sets the gain: a higher zero reads
        /// darker, a higher span brighter. The black offset is taken off before the gain, the white
        /// offset added after it.
        /// </summary>
        static byte[] Scan(byte[] aTable)
        {
            int lRowBytes = width * 3;
            double[] lGain = new double[lRowBytes];
            double[] lLevel = new double[lRowBytes];
            for (int x = 0; x < width; x++)
            {
                for (int colour = 0; colour < 3; colour++)
                {
                    int i = x * 12 + colour * 4;
                    double zero = (aTable[i] | aTable[i + 1] << 8) / 100.0;
                    double span = (aTable[i + 2] | aTable[i + 3] << 8) / 10000.0;
                    double darkLevel = 90 + 20 * Math.Sin(x * 0.37 + colour * 2.1);
                    double sensitivity = 165 + 20 * Math.Cos(x * 0.23 + colour * 1.3);
                    lGain[x * 3 + colour] = span * sensitivity / 255;
                    lLevel[x * 3 + colour] = span * (darkLevel - zero - blackOffset) + whiteOffset;
                }
            }
            byte[] lImage = Page();
            for (int i = 0; i < lImage.Length; i++)
            {
                double value = lGain[i % lRowBytes] * lImage[i] + lLevel[i % lRowBytes];
                lImage[i] = (byte)Math.Max(0, Math.Min(255, Math.Round(value)));
            }
            return lImage;
        }

        /// <summary>
        /// The page on the glass over the scan area, three bytes (R, G, B) a pixel, row after row.
        /// </summary>
        static byte[] Page()
        {
            byte[] lPage = new byte[width * height * 3];
            string lFile = Environment.GetEnvironmentVariable("SYSAVAN_STANDIN_PAGE");
            if (string.IsNullOrEmpty(lFile))
            {
                for (int i = 0; i < lPage.Length; i++)
                    lPage[i] = (byte)(i / (width * 3) < height / 2 ? 13 : 230);
                return lPage;
            }
            using (Image lImage = Image.FromFile(lFile))
            using (Bitmap lScaled = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(lScaled))
                    g.DrawImage(lImage, 0, 0, width, height);
                BitmapData lData = lScaled.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                byte[] lRow = new byte[width * 3];
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(lData.Scan0 + y * lData.Stride, lRow, 0, lRow.Length);
                    for (int i = 0; i < lRow.Length; i += 3)
                    {
                        lPage[y * lRow.Length + i] = lRow[i + 2];
                        lPage[y * lRow.Length + i + 1] = lRow[i + 1];
                        lPage[y * lRow.Length + i + 2] = lRow[i];
                    }
                }
                lScaled.UnlockBits(lData);
            }
            return lPage;
        }
    }
}
