using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Alvilix.Common;
using Strings = Alvilix.Controls.Resources.UpdateDownloader;

namespace Alvilix.Controls
{
    /// <summary>
    /// Checks the version list on the update server for builds newer than the running application
    /// and, on the user's yes, starts the application updater, which downloads and installs the
    /// newest one. The version list has the format the updater (AlvilixApplicationUpdater) reads.
    /// </summary>
    [ToolboxItem(true)]
    public class UpdateDownloader : UserControl
    {
        #region Private members
        private string mApplicationUpdaterFilePath = String.Empty;
        private string mApplicationUpdaterLogLevel = String.Empty;
        private Uri mInfoWebSite;
        private Uri mVersionListUri;
        private bool mAutomatic;
        private WebClient mWebClient;

        private TextBox txtInfo;
        private Button btnInstallUpdate;
        private LinkLabel linkInfoWebSite;
        #endregion

        #region Constructors
        public UpdateDownloader()
        {
            InitializeComponent();
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Full name of the updater's executable.
        /// </summary>
        public string ApplicationUpdaterFilePath
        {
            get { return mApplicationUpdaterFilePath; }
            set { mApplicationUpdaterFilePath = value; }
        }

        /// <summary>
        /// Log level passed to the updater (-loglevel): a name of LogTraceListener.DetailLevels.
        /// </summary>
        public string ApplicationUpdaterLogLevel
        {
            get { return mApplicationUpdaterLogLevel; }
            set { mApplicationUpdaterLogLevel = value; }
        }

        /// <summary>
        /// Web site with more information about the application; shown as a link.
        /// </summary>
        public Uri InfoWebSite
        {
            get { return mInfoWebSite; }
            set
            {
                mInfoWebSite = value;
                linkInfoWebSite.Text = value == null ? String.Empty : value.ToString();
                linkInfoWebSite.Visible = value != null;
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Downloads the version list and says whether a newer build exists. An automatic check
        /// (at the application's start) only asks when a newer build is found and is otherwise
        /// silent; a check the user started shows its progress and result in this control.
        /// </summary>
        /// <param name="aVersionListUri">Address of the version list.</param>
        /// <param name="aAutomatic">True for the check at the application's start.</param>
        public void CheckUpdates(Uri aVersionListUri, bool aAutomatic)
        {
            mVersionListUri = aVersionListUri;
            mAutomatic = aAutomatic;
            btnInstallUpdate.Visible = false;
            ShowText(Strings.lblVersionListDownloading);

            if (!ASUtils.ServerConnected(aVersionListUri))
            {
                ShowError(Strings.ErrorMessage_ConnectionToServerFailed, null);
                return;
            }

            // A new client for every check, so a check still running is simply left behind.
            mWebClient = new WebClient();
            mWebClient.Encoding = System.Text.Encoding.UTF8;
            mWebClient.DownloadStringCompleted += WebClient_DownloadStringCompleted;
            mWebClient.DownloadStringAsync(aVersionListUri);
        }
        #endregion

        #region Private methods
        private void WebClient_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            if (sender != mWebClient)
                return;
            if (e.Error != null)
            {
                ShowError(e.Error is WebException ? Strings.ErrorMessage_DownloadOfVersionListFailed : Strings.ErrorMessage_DownloadingVersionListError, e.Error);
                return;
            }

            List<VersionEntry> fNewerVersions;
            try
            {
                fNewerVersions = ReadNewerVersions(e.Result);
            }
            catch (Exception ex)
            {
                ShowError(Strings.ErrorMessage_InvalidFormatOfVersionList, ex);
                return;
            }

            if (fNewerVersions.Count == 0)
            {
                if (!mAutomatic)
                    ShowText(Strings.msg_NewerVersionNotFound);
                return;
            }

            string fText = Strings.lblAutomaticUpdateCurrentVersionHeader + "<br/>";
            foreach (VersionEntry fVersion in fNewerVersions)
                fText += String.Format(Strings.msg_NewerVersionFound, String.Format("{0} ({1}, {2})", fVersion.Number, fVersion.Build, fVersion.Type)) + "<br/>";
            // The updater takes a newer Stable build before a Test one.
            VersionEntry fOffered = fNewerVersions.Find(v => v.Type == VersionType.Stable) ?? fNewerVersions[0];
            fText += "<br/>" + String.Format(Strings.msg_MoreInfo, fOffered.Number)
                + String.Format("{0} ({1} kB)", fOffered.PackageName, (fOffered.Size + 1023) / 1024)
                + "<br/><br/>" + Strings.MessageBox_DoyYouReallyDoUpdate;
            ShowText(fText);
            btnInstallUpdate.Visible = true;

            if (mAutomatic && MessageBox.Show(Strings.MessageBox_NewerVersionFound, Strings.Caption_Information,
                MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                StartApplicationUpdater();
        }

        /// <summary>
        /// Reads the version list (root attributes name, packageName, executableFile; VersionList/Version
        /// elements with VersionType, Build, Number, ApplicationSize, ...) and returns the builds newer
        /// than the running application, newest first. Builds are compared as the dates they encode.
        /// </summary>
        private static List<VersionEntry> ReadNewerVersions(string aVersionList)
        {
            XmlDocument fDocument = new XmlDocument { XmlResolver = null };
            fDocument.LoadXml(aVersionList);
            string fPackageName = fDocument.DocumentElement.Attributes["packageName"].Value;
            DateTime fInstalledBuildDate = ASUtils.GetApplicationVersionDateTime(InstalledVersion);

            List<VersionEntry> fResult = new List<VersionEntry>();
            foreach (XmlNode fNode in fDocument.DocumentElement.SelectNodes("VersionList/Version"))
            {
                VersionEntry fVersion = new VersionEntry();
                fVersion.Number = fNode["Number"].InnerText;
                fVersion.Build = fNode["Build"].InnerText;
                fVersion.BuildDate = ASUtils.GetApplicationVersionDateTime(new Version(fVersion.Build));
                fVersion.Type = (VersionType)Enum.Parse(typeof(VersionType), fNode["VersionType"].InnerText);
                fVersion.Size = Convert.ToInt64(fNode["ApplicationSize"].InnerText);
                fVersion.PackageName = fPackageName;
                if (fVersion.BuildDate > fInstalledBuildDate)
                    fResult.Add(fVersion);
            }
            fResult.Sort((a, b) => b.BuildDate.CompareTo(a.BuildDate));
            return fResult;
        }

        /// <summary>
        /// Version of the running application, passed to the updater as -build.
        /// </summary>
        private static Version InstalledVersion
        {
            get { return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version; }
        }

        /// <summary>
        /// Starts the updater with the command line it reads: -build, -uri, -lang, -installlocation
        /// and -loglevel. It installs into the folder of the running application; -lang is the UI
        /// culture, which the application sets to the user's language.
        /// </summary>
        private void StartApplicationUpdater()
        {
            if (!File.Exists(mApplicationUpdaterFilePath))
            {
                MessageBox.Show(String.Format(Strings.ErrorMessage_ApplicationUpdaterNotFound, mApplicationUpdaterFilePath),
                    Strings.Caption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string fArguments = String.Format("-build {0} -uri \"{1}\" -lang \"{2}\" -installlocation \"{3}\"",
                InstalledVersion, mVersionListUri, Thread.CurrentThread.CurrentUICulture.Name, Application.StartupPath);
            if (!String.IsNullOrEmpty(mApplicationUpdaterLogLevel))
                fArguments += " -loglevel " + mApplicationUpdaterLogLevel;

            ProcessStartInfo fStartInfo = new ProcessStartInfo(mApplicationUpdaterFilePath, fArguments);
            fStartInfo.UseShellExecute = false;
            // The updater writes its log and the downloaded package into its working folder.
            fStartInfo.WorkingDirectory = Path.GetTempPath();
            Trace.WriteLine(String.Format("Starting the updater: {0} {1}", fStartInfo.FileName, fArguments));
            Process.Start(fStartInfo);
        }

        /// <summary>
        /// An automatic check only logs its errors; a check the user started shows them.
        /// </summary>
        private void ShowError(string aMessage, Exception aException)
        {
            Trace.WriteLine(String.Format("Update check failed: {0} {1}", aMessage, aException));
            if (!mAutomatic)
                ShowText(aMessage);
        }

        /// <summary>
        /// Shows a message of the resource strings, which are written with a few HTML tags: a
        /// line break for br, the other tags left out.
        /// </summary>
        private void ShowText(string aText)
        {
            string fText = Regex.Replace(aText, "[\r\n]", String.Empty);
            fText = Regex.Replace(fText, "<br\\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase);
            txtInfo.Text = Regex.Replace(fText, "<[^>]*>", String.Empty);
        }

        private void btnInstallUpdate_Click(object sender, EventArgs e)
        {
            StartApplicationUpdater();
        }

        private void linkInfoWebSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (mInfoWebSite != null)
                Process.Start(mInfoWebSite.ToString());
        }

        private void InitializeComponent()
        {
            this.txtInfo = new System.Windows.Forms.TextBox();
            this.btnInstallUpdate = new System.Windows.Forms.Button();
            this.linkInfoWebSite = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // txtInfo
            // 
            this.txtInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtInfo.BackColor = System.Drawing.Color.White;
            this.txtInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInfo.Location = new System.Drawing.Point(0, 0);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInfo.Size = new System.Drawing.Size(460, 222);
            this.txtInfo.TabIndex = 0;
            // 
            // btnInstallUpdate
            // 
            this.btnInstallUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnInstallUpdate.Location = new System.Drawing.Point(360, 230);
            this.btnInstallUpdate.Name = "btnInstallUpdate";
            this.btnInstallUpdate.Size = new System.Drawing.Size(100, 26);
            this.btnInstallUpdate.TabIndex = 1;
            this.btnInstallUpdate.Text = Strings.btnInstallUpdate;
            this.btnInstallUpdate.Visible = false;
            this.btnInstallUpdate.Click += new System.EventHandler(this.btnInstallUpdate_Click);
            // 
            // linkInfoWebSite
            // 
            this.linkInfoWebSite.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.linkInfoWebSite.AutoSize = true;
            this.linkInfoWebSite.Location = new System.Drawing.Point(0, 236);
            this.linkInfoWebSite.Name = "linkInfoWebSite";
            this.linkInfoWebSite.TabIndex = 2;
            this.linkInfoWebSite.Visible = false;
            this.linkInfoWebSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkInfoWebSite_LinkClicked);
            // 
            // UpdateDownloader
            // 
            // The size comes before the anchored children, so they keep their distances to its edges.
            this.Size = new System.Drawing.Size(460, 260);
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.btnInstallUpdate);
            this.Controls.Add(this.linkInfoWebSite);
            this.Name = "UpdateDownloader";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// One build offered by the version list.
        /// </summary>
        private class VersionEntry
        {
            public string Number;
            public string Build;
            public DateTime BuildDate;
            public VersionType Type;
            public long Size;
            public string PackageName;
        }
    }
}
