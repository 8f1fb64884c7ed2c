/*
 * Drives the scanner from a window. On load, one background job opens the device; the Scan and
 * Calibrate buttons each start another background job and hand it the DPI. device, writer and
 * reader are passed into the open and scan jobs by ref, so those jobs can set or replace them, and
 * later jobs reuse them. StartJob disables the controls for every job, and
 * worker_RunWorkerCompleted enables them again. It also shows either the error or the outcome.
 * Scan progress comes from the static BaseScan event and reaches the bar through scanWorker.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LibUsbDotNet;
using SysaVan.Properties;
using SysaVan.Scanner.Beta;
using SysaVan.Utils;

namespace SysaVan
{
    public partial class MainForm : Form
    {
        // the scanner, opened on start; the jobs hand these on
        IUsbDevice device;
        UsbEndpointWriter writer;
        UsbEndpointReader reader;

        // a calibration takes 36 scans
        const int CalibrationSteps = 36;

        public MainForm()
        {
            InitializeComponent();
            // Setting SelectedItem fires SelectedIndexChanged, which writes the same value back to
            // Settings and saves it.
            resolutionComboBox.SelectedItem = Settings.Default.Resolution;
            scanPictureBox.Image = Resources.defaultscan;
            BaseScan.ProgressChanged += BaseScan_ProgressChanged;
        }

        /// <summary>
        /// The DPI of the resolution chosen, "100 DPI" to "1200 DPI".
        /// </summary>
        int Dpi
        {
            // The value comes from Settings, not from the combo box, and relies on
            // SelectedIndexChanged having stored the choice; for example "300 DPI" splits to "300"
            // and gives 300.
            get { return int.Parse(Settings.Default.Resolution.Split(' ')[0]); }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            StartJob(openWorker);
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // BaseScan.ProgressChanged is static, so without this the event would keep a reference
            // to the form and keep calling scanWorker after the form closes.
            BaseScan.ProgressChanged -= BaseScan_ProgressChanged;
        }

        private void resolutionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.Default.Resolution = (string)resolutionComboBox.SelectedItem;
            Settings.Default.Save();
        }

        private void scanButton_Click(object sender, EventArgs e)
        {
            // The bar takes percentages here, to match BaseScan_ProgressChanged; a status of 0.42
            // becomes 42.
            progressBar.Maximum = 100;
            UpdateProgress("Scanning @ " + Dpi + " DPI", "Scanning...", 0);
            StartJob(scanWorker);
        }

        private void calibrateButton_Click(object sender, EventArgs e)
        {
            // While calibrating, any value given to UpdateProgress must stay within 0 to 36, or
            // setting progressBar.Value throws.
            progressBar.Maximum = CalibrationSteps;
            StartJob(calibrateWorker);
        }

        /// <summary>
        /// The buttons stay off while a job runs.
        /// </summary>
        private void StartJob(BackgroundWorker aWorker)
        {
            scanButton.Enabled = calibrateButton.Enabled = resolutionComboBox.Enabled = false;
            // Dpi is read here on the UI thread and handed over as the argument, so each job reads
            // the DPI from e.Argument, not from Settings.
            aWorker.RunWorkerAsync(Dpi);
        }

        private void openWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // An exception from here reaches worker_RunWorkerCompleted as e.Error and ends up in
            // the status label.
            CalibrateGeneric.resetScanner(ref device, ref writer, ref reader);
        }

        private void scanWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int lDpi = (int)e.Argument;
            Common.ExecuteInit(scanWorker, ref device, ref writer, ref reader, false);
            // Any DPI other than 1200, 600 or 300 falls through to the 100 DPI scan, as
            // Shared.getDpi does. The 600 DPI scan takes no height.
            if (lDpi == 1200)
                Scan1200DPI.Execute(Shared.getHeight(1200), scanWorker, ref device, ref writer, ref reader);
            else if (lDpi == 600)
                Scan600DPI.Execute(scanWorker, ref device, ref writer, ref reader);
            else if (lDpi == 300)
                Scan300DPI.Execute(Shared.getHeight(300), scanWorker, ref device, ref writer, ref reader);
            else
                Scan100DPI.Execute(Shared.getHeight(100), scanWorker, ref device, ref writer, ref reader);
        }

        private void calibrateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The USB objects go in by value here, so calibration cannot replace the form's
            // device, writer or reader.
            CalibrateGeneric.Execute(0, CalibrationSteps, this, calibrateWorker, device, writer, reader, (int)e.Argument);
        }

        /// <summary>
        /// Feeds the progress bar during a scan; a calibration shows its own progress.
        /// </summary>
        private void BaseScan_ProgressChanged(BaseScan.ProgressChangedArgs ca)
        {
            // The cast truncates, so a status of 0.999 reports 99.
            if (!Common.Calibrating)
                scanWorker.ReportProgress((int)(ca.Status() * 100));
        }

        private void scanWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An error wins over everything else. A finished calibration with no error changes no
            // text.
            if (e.Error != null)
                statusLabel.Text = e.Error.Message;
            else if (sender == openWorker)
                statusLabel.Text = "Ready";
            else if (sender == scanWorker)
            {
                // The picture box shows the shared bitmap object itself, not a copy.
                scanPictureBox.Image = Shared.ScanBitmapInternal;
                statusLabel.Text = "Done...";
            }
            scanButton.Enabled = calibrateButton.Enabled = resolutionComboBox.Enabled = true;
        }

        /// <summary>
        /// Shows a job's title, status and progress; safe to call from the job's thread.
        /// </summary>
        public void UpdateProgress(string title, string status, int progress)
        {
            // Invoke blocks the calling job thread until the UI thread has applied the update.
            if (InvokeRequired)
            {
                Invoke(new Action(() => UpdateProgress(title, status, progress)));
                return;
            }
            Text = title;
            statusLabel.Text = status;
            progressBar.Value = progress;
        }
    }
}
