using System;
using System.IO;
using System.Net;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Alvilix.ApplicationUpdater;
using Alvilix.ApplicationUpdater.Resources;

namespace Alvilix.ApplicationUpdater
{
    /// <summary>
    /// Downloads executable package of application to concrete localization.
    /// </summary>
    public class ApplicationDownloader : BaseDownloader
    {
        /// <summary>
        /// Event handler for application downloaded.
        /// </summary>
        /// <param name="sender">senders</param>
        /// <param name="e">event arguments</param>
        public delegate void ApplicationDownloadedEventHandler(object sender, EventArgs e);

        public event ApplicationDownloadedEventHandler OnApplicationDownloaded;
        /// <summary>
        /// Invoke event if downloading app is already done.
        /// </summary>
        /// <param name="e">Event arguments which are invoked by event.</param>
        public virtual void ApplicationDownloaded(EventArgs e)
        {
            if (OnApplicationDownloaded != null)
            {
                OnApplicationDownloaded(this, e);
            }
        }

        /// <summary>
        /// Constructor that sets up class secondary events.
        /// </summary>
        /// <param name="aFormMain">Object for writing progress and others references to FormMain.</param>
        public ApplicationDownloader(FormMain aFormMain)
            : base(aFormMain)
        {
            // Both handlers are attached once per instance, so each download started through this
            // downloader reports to the same main form.
            mWebClient.DownloadFileCompleted += new AsyncCompletedEventHandler(ApplicationDownloader_DownloadFileCompleted);
            mWebClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(Downloader_DownloadProgressChanged);

            // set Application downloading write in Main form
            Font downloadUpdatesFont = new Font(mFormMain.lvwActions.Font, FontStyle.Bold);
            // Assumes the action list holds at least two items. Item 1 is the download step, and
            // its text becomes the status label.
            mFormMain.lblAction.Text = mFormMain.lvwActions.Items[1].Text;
            mFormMain.lvwActions.Items[1].Font = downloadUpdatesFont;
            // Index into the list's image list. It is reset to 0 when the download completes
            // without error.
            mFormMain.lvwActions.Items[1].ImageIndex = 2;
        }

        /// <summary>
        /// Sets downloading progress to user.
        /// </summary>
        /// <param name="sender">senders</param>
        /// <param name="e">Args with info about downloaded file size</param>
        private void Downloader_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            //Value of bytes is divided by 1024 for display in kilobytes.
            mFormMain.lblAction.Text = string.Format("{0} : {1}/{2} kB)", Resource.msg_ApplicationDownloading, (e.BytesReceived / 1024L).ToString(), (e.TotalBytesToReceive / 1024L).ToString());
            // ProgressPercentage runs 0–100, which assumes the bar keeps its default range.
            mFormMain.progressBar.Value = e.ProgressPercentage;
        }
        /// <summary>
        /// Handles when everything downloaded (no exceptions) and sets mainform actions.
        /// </summary>
        /// <param name="sender">senders</param>
        /// <param name="e">Client which dowloaded file package</param>
        private void ApplicationDownloader_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            //if error occured
            if (e.Error != null)
            {
                // On failure only the error event is raised, so the downloaded event never fires
                // for a failed download.
                this.DownloadingError(new DownloaderErrorEventArgs(Resource.ErrorMessage_DownloadFileError, e.Error));
            }
            else
            {
                // set Application downloading write in Main form
                Font downloadUpdatesFont = new Font(mFormMain.lvwActions.Font, FontStyle.Regular);
                mFormMain.lvwActions.Items[1].Font = downloadUpdatesFont;
                mFormMain.lvwActions.Items[1].ImageIndex = 0;
                mFormMain.lblAction.Text = Resource.msg_ApplicationDownloading;

                // Raised only after the list item and label are restored, so subscribers see the
                // finished state.
                this.ApplicationDownloaded(new EventArgs());
            }
        }

        /// <summary>
        /// Starts async download of package (usually this is zip file).
        /// </summary>
        /// <param name="aAppInfo">Application info holding the file url and the package name.</param>
        public void StartDownload(BaseApplicationInfo aAppInfo)
        {
            // WebException from starting the download becomes an error event. Any other exception,
            // including a bad path, reaches the caller unchanged.
            try
            {
                // The package name is used as the local destination path, so it is checked before
                // any file is written.
                if (!IsInsideWorkingFolder(aAppInfo.PackageName))
                {
                    this.DownloadingError(new DownloaderErrorEventArgs(Resource.ErrorMessage_DownloadFileError));
                    return;
                }
                mWebClient.DownloadFileAsync(aAppInfo.FileUri, aAppInfo.PackageName);
            }
            catch (WebException e)
            {
                this.DownloadingError(new DownloaderErrorEventArgs(Resource.ErrorMessage_DownloadFileError, e));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Checks that the package file resolves to a location inside the working folder.
        /// </summary>
        /// <param name="aPath">Package file name or path.</param>
        private static bool IsInsideWorkingFolder(string aPath)
        {
            string baseFolder = Path.GetFullPath(Environment.CurrentDirectory);
            // The trailing separator stops a sibling folder from matching by prefix. For example,
            // base "C:\App\" does not match "C:\AppData\x.zip".
            if (!baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseFolder += Path.DirectorySeparatorChar;
            }
            // Relative names resolve against the current directory, so "..\x.zip" lands outside
            // and is rejected. A null name throws here.
            string fullPath = Path.GetFullPath(aPath);
            // Case is ignored because Windows paths are case-insensitive.
            return fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase);
        }
    }
}
