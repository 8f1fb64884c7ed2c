/*
 * Holds shared static state for the partial Common class: two fixed eight-byte sequences and two
 * flags, all static.
 */
namespace SysaVan.Scanner.Beta
{
    partial class Common : BaseScan
    {
        public Common()
        {
            
        }

        static byte[] byteMoveForwardAndScanMaybe = new byte[] { 0x40, 0x04, 0x82, 0x00, 0x00, 0x00, 0x08, 0x00 };
        static byte[] byteGoHome = new byte[] { 0x40, 0x01, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Being static, these flags are shared by every Common instance rather than held per
        /// object.
        /// </summary>
        public static bool GoingHome = false;
        public static bool Calibrating = false;
    }
}
