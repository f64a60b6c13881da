using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.MivaLiaClient.ColorThemes;
using Alvilix.MivaLiaClient.Resources;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// Converts a video to the FLV format the video player takes. The conversion is done by the
    /// ffmpeg program and starts as soon as the window is shown; the bar follows the time ffmpeg
    /// reports against the length of the video. The dialog ends with OK once the destination file
    /// is written; Storno stops ffmpeg and ends with Cancel, a failure ends with Abort. In both
    /// these cases no destination file is left behind.
    /// </summary>
    public partial class FormVideoConversion : Form
    {
        #region Constants
        /// <summary>
        /// The converter, found through PATH.
        /// </summary>
        private const string ConverterFileName = "ffmpeg";
        /// <summary>
        /// FLV video (Sorenson H.263) at most 640 pixels wide with even sides, and MP3 sound at
        /// 44.1 kHz, which are what the Flash player plays.
        /// </summary>
        private const string ConverterArguments = "-nostdin -y -i \"{0}\" -vf \"scale=trunc(min(640\\,iw)/2)*2:-2\" -c:v flv -q:v 5 -c:a libmp3lame -ar 44100 -b:a 64k -f flv \"{1}\"";
        #endregion

        #region Private Fields
        private string mSourceFileName;
        private string mDestinationFileName;
        private Process mProcess;
        private bool mCancelled;
        /// <summary>
        /// Length of the video in seconds as ffmpeg reports it; 0 until known.
        /// </summary>
        private double mDuration;
        /// <summary>
        /// The last lines ffmpeg wrote, kept for the log when it fails.
        /// </summary>
        private StringBuilder mConverterOutput = new StringBuilder();
        #endregion

        /// <summary>
        /// Konstruktor tridy
        /// </summary>
        /// <param name="aSourceFileName">The video to convert.</param>
        /// <param name="aDestinationFileName">The .flv file to write.</param>
        public FormVideoConversion(string aSourceFileName, string aDestinationFileName)
        {
            mSourceFileName = aSourceFileName;
            mDestinationFileName = aDestinationFileName;

            InitializeComponent();

            ApplyColorTheme();

            lblSourceFile.Text = Path.GetFileName(ToLocalPath(aSourceFileName));
            lblDestinationFile.Text = Path.GetFileName(ToLocalPath(aDestinationFileName));
            UpdateProgress(0);
        }

        #region Public Properties
        public string SourceFileName
        {
            get { return mSourceFileName; }
        }

        public string DestinationFileName
        {
            get { return mDestinationFileName; }
        }
        #endregion

        /// <summary>
        /// A path handed to another program gets no help from MONO_IOMAP, so the backslashes the
        /// client joins paths with are turned into this system's separator.
        /// </summary>
        private static string ToLocalPath(string aPath)
        {
            return aPath.Replace('\\', Path.DirectorySeparatorChar);
        }

        private void ApplyColorTheme()
        {
            ColorTheme.SetGradientPanel(gradientPanel);
            ColorTheme.SetFormIcon(this);
        }

        private void UpdateProgress(float aPercent)
        {
            progressBarConversion.Value = aPercent;
            lblPercent.Text = string.Format("{0:0.}%", aPercent);
        }

        #region Conversion
        private void FormVideoConversion_Shown(object sender, EventArgs e)
        {
            Program.LogMessage(string.Format("Converting video {0} to {1}", mSourceFileName, mDestinationFileName), LogTraceListener.DetailLevels.Medium);

            try
            {
                mProcess = new Process();
                mProcess.StartInfo.FileName = ConverterFileName;
                mProcess.StartInfo.Arguments = string.Format(ConverterArguments, ToLocalPath(mSourceFileName), ToLocalPath(mDestinationFileName));
                mProcess.StartInfo.UseShellExecute = false;
                mProcess.StartInfo.CreateNoWindow = true;
                mProcess.StartInfo.RedirectStandardError = true;
                mProcess.StartInfo.RedirectStandardOutput = true;
                mProcess.EnableRaisingEvents = true;
                mProcess.ErrorDataReceived += new DataReceivedEventHandler(Process_ErrorDataReceived);
                mProcess.Exited += new EventHandler(Process_Exited);
                mProcess.Start();
                mProcess.BeginErrorReadLine();
                mProcess.BeginOutputReadLine();
            }
            catch (Exception ex)
            {
                // ffmpeg missing or not startable.
                Program.LogException(ex);
                FinishFailed();
            }
        }

        /// <summary>
        /// Runs on a pool thread for each line ffmpeg writes: the length of the video from its
        /// "Duration:" line, and the progress from the "time=" of its status lines.
        /// </summary>
        private void Process_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Data))
                return;

            lock (mConverterOutput)
            {
                mConverterOutput.AppendLine(e.Data);
                if (mConverterOutput.Length > 8192)
                    mConverterOutput.Remove(0, mConverterOutput.Length - 8192);
            }

            Match lDuration = Regex.Match(e.Data, @"Duration:\s*(\d+):(\d+):(\d+(\.\d+)?)");
            if (lDuration.Success && mDuration == 0)
            {
                mDuration = ToSeconds(lDuration);
                return;
            }

            Match lTime = Regex.Match(e.Data, @"time=\s*(\d+):(\d+):(\d+(\.\d+)?)");
            if (lTime.Success && mDuration > 0)
            {
                float lPercent = (float)Math.Min(100, ToSeconds(lTime) / mDuration * 100);
                BeginInvoke(new Action<float>(UpdateProgress), lPercent);
            }
        }

        private static double ToSeconds(Match aMatch)
        {
            return int.Parse(aMatch.Groups[1].Value) * 3600 + int.Parse(aMatch.Groups[2].Value) * 60
                + double.Parse(aMatch.Groups[3].Value, CultureInfo.InvariantCulture);
        }

        private void Process_Exited(object sender, EventArgs e)
        {
            // The output readers may still hold the last lines; they end with the process.
            mProcess.WaitForExit();
            int lExitCode = mProcess.ExitCode;
            BeginInvoke(new Action<int>(ConversionFinished), lExitCode);
        }

        private void ConversionFinished(int aExitCode)
        {
            if (mCancelled)
            {
                DeleteDestination();
                DialogResult = DialogResult.Cancel;
                return;
            }

            if (aExitCode == 0 && File.Exists(mDestinationFileName))
            {
                UpdateProgress(100);
                Program.LogMessage(string.Format("Video converted to {0}", mDestinationFileName), LogTraceListener.DetailLevels.Medium);
                MessageBox.Show(Resource.MessageBox_ConvertionFinishedSuccessful, Resource.WindowCaption_Information,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
                return;
            }

            lock (mConverterOutput)
            {
                Program.LogMessage(string.Format("Video conversion failed, ffmpeg exit code {0}:\r\n{1}", aExitCode, mConverterOutput), LogTraceListener.DetailLevels.Base);
            }
            FinishFailed();
        }

        private void FinishFailed()
        {
            DeleteDestination();
            MessageBox.Show(ASUtils.GetResourceStringWithCR(Resource.MessageBox_VideoConvertionUnexpectedError), Resource.WindowCaption_Error,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            DialogResult = DialogResult.Abort;
        }

        private void DeleteDestination()
        {
            try
            {
                File.Delete(mDestinationFileName);
            }
            catch (IOException ex)
            {
                Program.LogException(ex);
            }
        }

        /// <summary>
        /// Stops a running ffmpeg; its end closes the dialog with Cancel.
        /// </summary>
        private void StopConversion()
        {
            mCancelled = true;
            try
            {
                if (mProcess != null && !mProcess.HasExited)
                {
                    mProcess.Kill();
                }
            }
            catch (InvalidOperationException)
            {
                // It has ended in the meantime.
            }
        }
        #endregion

        #region GUI events
        private void btnStorno_Click(object sender, EventArgs e)
        {
            Program.LogMessage("FormVideoConversion btnStorno clicked", LogTraceListener.DetailLevels.Medium);
            btnStorno.Enabled = false;
            StopConversion();
            if (mProcess == null)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void FormVideoConversion_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window while ffmpeg runs is a Storno: the window waits for its end.
            if (mProcess != null && !mProcess.HasExited)
            {
                e.Cancel = true;
                btnStorno_Click(sender, EventArgs.Empty);
            }
        }
        #endregion
    }
}
