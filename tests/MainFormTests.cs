/*
 * Drives the main window in-process: WaitForStatus pumps the message loop until the status label
 * shows a given text or 60 seconds pass, and the test uses it to confirm the scanner opened.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

namespace SysaVan.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Runs the window's message loop until its status line reads aStatus.
        /// </summary>
        internal static void WaitForStatus(MainForm aForm, string aStatus)
        {
            Stopwatch lWatch = Stopwatch.StartNew();
            // DoEvents lets the form's handlers run on this thread; after the timeout the
            // assertion reports the last status instead of hanging.
            while (aForm.Controls["statusLabel"].Text != aStatus && lWatch.Elapsed < TimeSpan.FromSeconds(60))
                Application.DoEvents();
            Assert.Equal(aStatus, aForm.Controls["statusLabel"].Text);
        }

        [Fact]
        public void MainWindowOpensTheScannerOnStart()
        {
            using (MainForm lForm = new MainForm())
            {
                lForm.Show();
                WaitForStatus(lForm, "Ready");
                Assert.True(lForm.Controls["scanButton"].Enabled);
                lForm.Close();
            }
        }
    }
}
