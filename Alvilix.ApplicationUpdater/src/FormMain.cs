/*
 * Drives a single update run in a sequence of event callbacks: loading the form starts the
 * version-list download, a decoded list with a newer build starts the application download, and a
 * finished download hands the decoded application info to an Updater that performs the install or
 * reinstall. Each stage's callback creates and subscribes the next worker, so the order is fixed
 * by the chain of events rather than by direct calls. The handlers share mAppInfo and
 * mInstallLocation, and every failure path ends in ShowError, which stops the visible progress and
 * reports the message. The downloaders and Updater receive this form itself, so they can reach its
 * public controls and InstalledBuild.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.ApplicationUpdater.Resources;

namespace Alvilix.ApplicationUpdater {

    public partial class FormMain : Form {

        private Uri mVersionListUri;
        private CultureInfo mLanguage;

        #region Private members
        private string mInstalledBuild = String.Empty;
        private string mInstallLocation = String.Empty;

        /// <summary>
        /// Starts as an empty instance, so code that reads it before a list is decoded, such as the
        /// run button, does not dereference null.
        /// </summary>
        private BaseApplicationInfo mAppInfo = new BaseApplicationInfo();
        #endregion

        #region Constructors
        /// <summary>
        /// The culture is applied before InitializeComponent so that the resource lookups inside it
        /// load the localized texts and layouts; building the Uri here throws on a null or
        /// malformed address before the form exists.
        /// </summary>
        public FormMain(CultureInfo aLanguage, bool aDisplayError, string aInstallLocation, 
            string aInstalledBuild, string aVersionListUri) {
            //Display error message?
            if (aDisplayError)
                Program.ShowInvalidParameters();

            mLanguage = aLanguage;
            mInstallLocation = aInstallLocation;
            mInstalledBuild = aInstalledBuild;
            mVersionListUri = new Uri(aVersionListUri);

            Resource.Culture = aLanguage;
            Thread.CurrentThread.CurrentUICulture = aLanguage;
            Application.CurrentCulture = Thread.CurrentThread.CurrentUICulture;
            InitializeComponent();
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Splits the message on newline: with "Download failed\nServer unreachable" the label
        /// shows "Download failed" and a message box shows "Server unreachable"; any parts after
        /// the second are dropped, and a message without a newline goes to the label unchanged.
        /// </summary>
        private void ShowError(string aErrorMessage, Exception aException) {
            btnClose.Visible = true;
            lblInstallationResult.ForeColor = Color.Red;

            string[] strTemp = aErrorMessage.Split("\n".ToCharArray());

            if (strTemp.Length > 1) {
                lblInstallationResult.Text = strTemp[0];
                MessageBox.Show(strTemp[1], Resource.ErrorMessage_FatalError, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                lblInstallationResult.Text = aErrorMessage;

            lblInstallationResult.Visible = true;
            progressBar.Visible = false;
            // Fills the total bar so a stopped run looks finished rather than stalled.
            progressTotal.Value = 100;
            lblAction.Visible = false;

            // A null exception means an expected outcome, not a fault, so nothing is written to
            // the exception log.
            if (aException != null)
                Program.LogException(aException);
        }
        #endregion

        #region Steps event handlers
        /// <summary>
        /// Only the version-list step is started here; every later step is started from the
        /// previous step's success callback.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e) {
            //Download version list
            VersionListDownloader lVersionListDownloader = new VersionListDownloader(this);
            lVersionListDownloader.OnDownloadingError += new BaseDownloader.DownloadingErrorEventHandler(VersionListDownloader_OnDownloadingError);
            lVersionListDownloader.OnVersionListDecoded += new VersionListDownloader.VersionListDecodedEventHandler(VersionListDownloader_OnVersionListDecoded);
            lVersionListDownloader.OnVersionListDecodeError += new VersionListDownloader.VersionListDecodeErrorEventHandler(VersionListDownloader_OnVersionListDecodeError);
            lVersionListDownloader.StartDownload(mVersionListUri);
            Program.LogMessage("Downloading of versionlist started", LogTraceListener.DetailLevels.Detail);
        }

        private void VersionListDownloader_OnVersionListDecoded(object sender, VersionListDownloader.VersionListEventArgs e) {
            Program.LogMessage("Decoding of versionlist finished", LogTraceListener.DetailLevels.Detail);
            Program.LogMessageAndObject("Application Info:", e.ApplicationInfo, LogTraceListener.DetailLevels.Detail);

            // No build in the list is newer than the installed one: the chain ends here.
            if (e.ApplicationInfo == null) {
                ShowError(Resource.msg_NewerVersionNotFound, null);
                // ShowError turned the text red; this case is reported through the same path but
                // is not a failure, so the colour is reset afterwards.
                lblInstallationResult.ForeColor = Color.Black;
                return;
            }

            mAppInfo = e.ApplicationInfo;

            //Show release notes
            webReleaseNotes.Navigate(mAppInfo.ReleaseNotesUri);

            //Display application info
            this.Text = String.Format("{0} {1}", mAppInfo.Name, Resource.word_Update);
            // Appends to the designer texts, so the label and button are expected to hold a prefix
            // that the application name completes.
            btnRunApplication.Text += mAppInfo.Name;
            lblInstallHeader.Text += mAppInfo.Name;
            // The total bar advances by one fixed step per completed stage; this is the step for
            // the version list.
            progressTotal.Value += MSInstaller.TotalProgressStep;

            //Download application
            ApplicationDownloader lApplicationDownloader = new ApplicationDownloader(this);
            lApplicationDownloader.OnDownloadingError += new BaseDownloader.DownloadingErrorEventHandler(AppDownloader_OnDownloadingError);
            lApplicationDownloader.OnApplicationDownloaded += new ApplicationDownloader.ApplicationDownloadedEventHandler(AppDownloader_OnApplicationDownloaded);
            lApplicationDownloader.StartDownload(mAppInfo);
            Program.LogMessage("Downloading of application started", LogTraceListener.DetailLevels.Detail);
        }

        void AppDownloader_OnApplicationDownloaded(object sender, EventArgs e) {
            Program.LogMessage("Downloading of application finished", LogTraceListener.DetailLevels.Detail);
            // Second step on the total bar, for the downloaded application.
            progressTotal.Value += MSInstaller.TotalProgressStep;

            Updater lUpdater = new Updater(mAppInfo, this);
            lUpdater.OnActionCompleted += new Updater.ActionCompletedEventHandler(Updater_OnActionCompleted);
            lUpdater.OnActionError += new Updater.ActionErrorEventHandler(Updater_OnActionError);
            // The decoded info decides whether the Updater installs or reinstalls, and it writes
            // into the location passed on the command line.
            lUpdater.DoAction(mAppInfo.Action, mInstallLocation);
        }

        void Updater_OnActionCompleted(object sender, Updater.ActionEventArgs e) {
            Program.LogMessage(String.Format("Updater action {0} completed", e.Action.ToString()), LogTraceListener.DetailLevels.Detail);
            progressBar.Visible = false;
            lblAction.Visible = false;
            switch (e.Action) {
                case UpdateAction.Install: lblInstallationResult.Text = Resource.msg_InstallFinished;
                    break;
                case UpdateAction.Reinstall:
                // Reinstall and any other action share the update-finished message; only Install
                // has its own text.
                default: lblInstallationResult.Text = Resource.msg_ActualizationlFinished;
                    break;
            }
            lblInstallationResult.Visible = true;
        }

        void Updater_OnActionError(object sender, Updater.ErrorEventArgs e) {
            Program.LogMessage("Updater action error:", LogTraceListener.DetailLevels.Detail);
            Program.LogMessage(e.ErrorMessage, LogTraceListener.DetailLevels.Detail);
            ShowError(e.ErrorMessage, e.Exception);
        }

        private void AppDownloader_OnDownloadingError(object sender, BaseDownloader.DownloaderErrorEventArgs e) {
            Program.LogMessage("Downloading of application failed!", LogTraceListener.DetailLevels.Detail);
            Program.LogMessage(e.ErrorMessage, LogTraceListener.DetailLevels.Detail);
            ShowError(e.ErrorMessage, e.Exception);
            // Item 1 of the action list stands for the application download; image index 1 is the
            // entry keyed cross.png.
            lvwActions.Items[1].ImageIndex = 1;
        }

        private void VersionListDownloader_OnVersionListDecodeError(object sender, BaseDownloader.DownloaderErrorEventArgs e) {
            Program.LogMessage("Decoding of versionlist failed!", LogTraceListener.DetailLevels.Detail);
            Program.LogMessage(e.ErrorMessage, LogTraceListener.DetailLevels.Detail);
            ShowError(e.ErrorMessage, e.Exception);
            // Decode and download failures of the version list both mark item 0, the first step in
            // the action list.
            lvwActions.Items[0].ImageIndex = 1;
        }

        private void VersionListDownloader_OnDownloadingError(object sender, BaseDownloader.DownloaderErrorEventArgs e) {
            Program.LogMessage("Downloading of versionlist failed!", LogTraceListener.DetailLevels.Detail);
            Program.LogMessage(e.ErrorMessage, LogTraceListener.DetailLevels.Detail);
            ShowError(e.ErrorMessage, e.Exception);
            lvwActions.Items[0].ImageIndex = 1;
        }
        #endregion

        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void btnRunApplication_Click(object sender, EventArgs e) {
            try {
                Process lProcess = new Process();
                // The executable name from the decoded info is resolved against the install
                // location; on a failed start the form stays open and the error is shown instead
                // of exiting.
                lProcess.StartInfo.FileName = System.IO.Path.Combine(mInstallLocation, mAppInfo.ExecutableFile);
                lProcess.Start();
                Application.Exit();
            }
            catch (Exception ex) {
                Program.LogException(ex);
                MessageBox.Show(String.Format("{0} {1}!",
                        Resource.ErrorMessage_RunApplicationFailed, mAppInfo.Name),
                    Resource.ErrorMessage_FatalError, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void linkCompany_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            using (Process browser = new Process()) {
                // The website address is passed as the file name, so the system opens it with its
                // registered handler; disposing the Process object here does not close that
                // handler.
                browser.StartInfo.FileName = Alvilix.Common.Const.AlvilixWebsite;
                browser.Start();
            }
        }

        #region Public methods
        /// <summary>
        /// Read-only view of the build given to the constructor, reachable from the workers that
        /// receive this form.
        /// </summary>
        public string InstalledBuild {
            get {
                return mInstalledBuild;
            }
        }
        #endregion

    }

}
