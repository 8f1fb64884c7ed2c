/*
 * Holds static state shared across scans: two byte lists, an input buffer, a processed-byte
 * counter and a progress event. PreExecute replaces the three buffers with empty ones and clears
 * the shared bitmap for the given DPI and height.
 */
using System;
using System.Collections.Generic;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using SysaVan.Utils;

namespace SysaVan.Scanner.Beta
{
    class BaseScan
    {

        public static List<byte> imageBytes = new List<byte>();
        public static List<byte> bytesToClean = new List<byte>();
        public static byte[] inBuffer = new byte[] { };

        // these were all local to scan

        public static int bytesProcessed = 0;

        // Progress report to backgroundWorker

 	public class ProgressChangedArgs : EventArgs
        {
	    private float status;

	    public ProgressChangedArgs(float aStatus)
       	    {
                status = aStatus;
            }

	    public float Status()
	    {
		return status;
	    }
       
        }
        
	public delegate void ProgressChangedHanlder(ProgressChangedArgs ca);

	public static event ProgressChangedHanlder ProgressChanged;

        /// <summary>
        /// Handlers run synchronously on the calling thread.
        /// </summary>
        public static void RaiseProgressChangedEvent(float aStatus)
        {
            ProgressChanged(new ProgressChangedArgs(aStatus));
        }

	public static void PreExecute(int aDPI, int height)
	{
            // New instances are created rather than cleared, so any reference still held to an old
            // list keeps its contents.
            inBuffer = new byte[] { };
            imageBytes = new List<byte>();
            bytesToClean = new List<byte>();
            Shared.ClearBitmap(aDPI, height);
	}	
    }
}
