/*
 * Declares fixed-size byte buffers and calibration values as static fields of this partial class,
 * so every Scan600DPI instance shares one copy of each.
 */
using LibUsbDotNet.Main;
using SysaVan.Classes;
namespace SysaVan.Scanner.Beta
{
    partial class Scan600DPI : BaseScan
    {
        #region variables
        private static byte[] byte15360Buffer = new byte[0x3c00];
        private static byte[] byte14848Buffer = new byte[0x3a00];
        private static byte[] byte256Buffer = new byte[0x100];
        private static byte[] byte7680Buffer = new byte[0x1e00];
        private static byte[] byte60928Buffer = new byte[0xee00];
        private static byte[] byte496Buffer = new byte[0x1f0];
        /// <summary>
        /// Being public and static, these calibration values can be read or replaced from outside
        /// this class.
        /// </summary>
        public static CalibrationValues CalVals = new CalibrationValues(600);

        private static byte[] byteMoveForwardAndScanMaybe = new byte[] { 0x40, 4, 130, 0, 0, 0, 8, 0 };
        #endregion
    }
}
