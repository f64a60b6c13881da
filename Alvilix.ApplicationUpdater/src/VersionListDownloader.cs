/*
 * Downloads a version list over the form's web client, parses its XML into application
 * descriptions and reports which release, if any, should be offered over the installed build. The
 * constructor wires the completion and progress handlers and marks the first action row of the
 * main form as active. StartDownload must then be called to begin the asynchronous download. When
 * the download completes, the handler resets that row, walks each Version element, tracks the
 * newest stable and test builds by build date, and either raises OnVersionListDecoded or routes
 * failures to DownloadingError.
 */
using System;
using System.Net;
using Alvilix.Common;
using System.Xml;
using System.Windows.Forms;
using Alvilix.ApplicationUpdater.Resources;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace Alvilix.ApplicationUpdater
{
    public class VersionListDownloader : BaseDownloader
    {
        /// <summary>
        /// Carries the selected release to OnVersionListDecoded subscribers; ApplicationInfo is
        /// null when no listed build is newer than the installed one.
        /// </summary>
        public class VersionListEventArgs : EventArgs
        {
            private BaseApplicationInfo mApplicationInfo;

            public VersionListEventArgs(BaseApplicationInfo aApplicationInfo)
            {
                mApplicationInfo = aApplicationInfo;
            }

            public BaseApplicationInfo ApplicationInfo
            {
                get { return mApplicationInfo; }
            }
        }

        public delegate void VersionListDecodedEventHandler(object sender, VersionListEventArgs e);

        public delegate void VersionListDecodeErrorEventHandler(object sender, DownloaderErrorEventArgs e);

        /// <summary>
        /// Backing delegates for the two events below; their explicit add and remove accessors
        /// combine handlers into these fields.
        /// </summary>
        private VersionListDecodedEventHandler VersionListDecodedEvent;
        private VersionListDecodeErrorEventHandler VersionListDecodeErrorEvent;
        /// <summary>
        /// With XmlResolver set to null, loading the list does not resolve external entities or DTD
        /// references.
        /// </summary>
        private XmlDocument mVersionList = new XmlDocument { XmlResolver = null };

        public event VersionListDecodedEventHandler OnVersionListDecoded
        {
            add { VersionListDecodedEvent += value; }
            remove { VersionListDecodedEvent -= value; }
        }

        public event VersionListDecodeErrorEventHandler OnVersionListDecodeError
        {
            add { VersionListDecodeErrorEvent += value; }
            remove { VersionListDecodeErrorEvent -= value; }
        }

        /// <summary>
        /// Raises OnVersionListDecoded only when a handler is attached; being virtual, a subclass
        /// can intercept the result.
        /// </summary>
        public virtual void VersionListDecoded(VersionListEventArgs e)
        {
            if (VersionListDecodedEvent != null)
            {
                VersionListDecodedEvent(this, e);
            }
        }

        public virtual void VersionListDecodeError(DownloaderErrorEventArgs e)
        {
            if (VersionListDecodeErrorEvent != null)
            {
                VersionListDecodeErrorEvent(this, e);
            }
        }

        /// <summary>
        /// Create new Instance of VersionListDownloader
        /// </summary>
        /// <param name="aFormMain">Main Form owning VersionListDownloader</param>
        public VersionListDownloader(FormMain aFormMain) : base(aFormMain)
        {
            // Handlers are attached here, before any download can start, so the completion of the
            // download begun by StartDownload reaches the parser below.
            mWebClient.DownloadStringCompleted += VersionListDownloader_DownloadStringCompleted;
            mWebClient.DownloadProgressChanged += Downloader_DownloadProgressChanged;
            // The first action row is shown in bold and its text copied to the action label to
            // mark the version-list step as in progress; the completion handler restores the
            // regular font.
            var ActionsBoldFont = new Font(aFormMain.lvwActions.Font, FontStyle.Bold);
            aFormMain.lblAction.Text = aFormMain.lvwActions.Items[0].Text;
            aFormMain.lvwActions.Items[0].Font = ActionsBoldFont;
            aFormMain.lvwActions.Items[0].ImageIndex = 2;
        }

        private void Downloader_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Fed directly from the web client's percentage, so the bar follows the version list
            // download.
            mFormMain.progressBar.Value = e.ProgressPercentage;
        }

        private void VersionListDownloader_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            Program.LogMessage("Downloading of versionlist finished", LogTraceListener.DetailLevels.Medium);
            // The first action row is reset before parsing, so it returns to normal whether
            // parsing succeeds or fails.
            var ActionsNormalFont = new Font(mFormMain.lvwActions.Font, FontStyle.Regular);
            mFormMain.lvwActions.Items[0].Font = ActionsNormalFont;
            mFormMain.lvwActions.Items[0].ImageIndex = 0;

            List<BaseApplicationInfo> ApplicationInfoList = new List<BaseApplicationInfo>();
            // All three latest dates start at the installed build's date, so a stable or test
            // entry only counts when its build date is strictly later. Example: installed date D0,
            // a Stable build dated D1 > D0 and a Test build dated D2 > D1 give LatestBuildDate D2,
            // with both StableFound and TestFound true.
            var InstalledBuildDate = ASUtils.GetApplicationVersionDateTime(new Version(mFormMain.InstalledBuild));
            var LatestBuildDate = InstalledBuildDate;
            var LatestStableBuildDate = InstalledBuildDate;
            var LatestTestBuildDate = InstalledBuildDate;
            // These indices point into ApplicationInfoList and are meaningful only when the
            // matching Found flag is set.
            int TestIndex = 0;
            int StableIndex = 0;
            bool TestFound = false;
            bool StableFound = false;
            try
            {
                // Reading e.Result throws TargetInvocationException when the download itself
                // failed, which the catch block maps to the download-failed message.
                mVersionList.LoadXml(e.Result);
                // Only children of the document element named VersionList are scanned; other nodes
                // are ignored.
                foreach (XmlNode RootNode in mVersionList.DocumentElement.ChildNodes)
                {
                    if (RootNode.Name == "VersionList")
                    {
                        foreach (XmlNode VersionNode in RootNode.ChildNodes)
                        {
                            if (VersionNode.Name == "Version")
                            {
                                BaseApplicationInfo ApplicationInfo = new BaseApplicationInfo();
                                // The name, packageName and executableFile attributes of the
                                // document element are copied into every entry; a missing
                                // attribute causes a null reference and ends parsing with the
                                // invalid-format error.
                                ApplicationInfo.Name = mVersionList.DocumentElement.Attributes["name"].Value;
                                ApplicationInfo.PackageName = mVersionList.DocumentElement.Attributes["packageName"].Value;
                                ApplicationInfo.ExecutableFile = mVersionList.DocumentElement.Attributes["executableFile"].Value;

                                foreach (XmlNode VersionNodeData in VersionNode.ChildNodes)
                                {
                                    if (VersionNodeData.NodeType == XmlNodeType.Element)
                                    {
                                        if (VersionNodeData.Name == "ProductId")
                                        {
                                            ApplicationInfo.ProductId = VersionNodeData.InnerText;
                                        }
                                        if (VersionNodeData.Name == "VersionType")
                                        {
                                            // Enum.Parse throws on an unknown name, which aborts
                                            // the whole list as invalid format.
                                            ApplicationInfo.VersionType = (VersionType)Enum.Parse(typeof(VersionType), VersionNodeData.InnerText);
                                        }
                                        if (VersionNodeData.Name == "Build")
                                        {
                                            ApplicationInfo.Build = VersionNodeData.InnerText;
                                            // The stable and test checks read
                                            // ApplicationInfo.VersionType as set so far, so a
                                            // VersionType element must come before Build inside
                                            // each Version for the build to be classified.
                                            var BuildDate = ASUtils.GetApplicationVersionDateTime(new Version(VersionNodeData.InnerText));
                                            
                                            if (BuildDate > LatestBuildDate)
                                            {
                                                LatestBuildDate = BuildDate;
                                            }

                                            if (ApplicationInfo.VersionType == VersionType.Stable && BuildDate > LatestStableBuildDate)
                                            {
                                                StableFound = true;
                                                // The count before the Add at the end of this
                                                // Version element equals the index this entry will
                                                // occupy.
                                                StableIndex = ApplicationInfoList.Count;
                                                LatestStableBuildDate = BuildDate;
                                            }

                                            if (ApplicationInfo.VersionType == VersionType.Test && BuildDate > LatestTestBuildDate)
                                            {
                                                TestFound = true;
                                                TestIndex = ApplicationInfoList.Count;
                                                LatestTestBuildDate = BuildDate;
                                            }
                                        }
                                        if (VersionNodeData.Name == "Number")
                                        {
                                            ApplicationInfo.Version = VersionNodeData.InnerText;
                                        }
                                        if (VersionNodeData.Name == "ReleaseDateTime")
                                        {
                                            // Parsed with Czech culture formatting, independent of
                                            // the user's culture.
                                            ApplicationInfo.Released = DateTime.Parse(VersionNodeData.InnerText, CultureInfo.CreateSpecificCulture("cs-CZ"));
                                        }
                                        if (VersionNodeData.Name == "UpgradeAction")
                                        {
                                            ApplicationInfo.Action = (UpdateAction)Enum.Parse(typeof(UpdateAction), VersionNodeData.InnerText);
                                        }
                                        if (VersionNodeData.Name == "ApplicationSize")
                                        {
                                            ApplicationInfo.Size = Convert.ToInt64(VersionNodeData.InnerText);
                                        }
                                        if (VersionNodeData.Name == "FileLocationUri")
                                        {
                                            // The package name is appended directly to the
                                            // location text, so the location must already end with
                                            // its path separator.
                                            ApplicationInfo.FileUri = new Uri($"{VersionNodeData.InnerText}{ApplicationInfo.PackageName}");
                                        }
                                        // A release-notes URL is taken only when its lang
                                        // attribute equals the current culture name; a
                                        // ReleaseNotesURL element without lang throws and fails
                                        // parsing.
                                        if (VersionNodeData.Name == "ReleaseNotesURL" && VersionNodeData.Attributes["lang"].Value == Application.CurrentCulture.ToString())
                                        {
                                            ApplicationInfo.ReleaseNotesUri = new Uri(VersionNodeData.InnerText);
                                        }
                                    }
                                }
                                // Every Version element is added, even ones not newer than the
                                // installed build; only the selected index is reported.
                                ApplicationInfoList.Add(ApplicationInfo);
                            }
                        }
                    }
                }

                // A stable release is preferred over a newer test release: in the example above
                // the stable D1 entry is reported although D2 is newer. The test entry is used
                // only when no stable build is later than the installed date.
                if (LatestBuildDate > InstalledBuildDate)
                {
                    if (StableFound)
                    {
                        VersionListDecoded(new VersionListEventArgs(ApplicationInfoList[StableIndex]));
                    }
                    else
                    {
                        if (TestFound)
                        {
                            VersionListDecoded(new VersionListEventArgs(ApplicationInfoList[TestIndex]));
                        }
                    }
                }
                else
                {
                    // Null signals that the installed build is at least as new as every listed
                    // build.
                    VersionListDecoded(new VersionListEventArgs(null));
                }
            }
            catch (Exception ex)
            {
                // A WebException wrapped by the failed download gets the download-failed message.
                // Any other exception, including XML, enum, number, date and URI errors, is
                // reported as an invalid version list.
                if (ex is System.Reflection.TargetInvocationException && ex.InnerException != null)
                {
                    if (ex.InnerException is WebException)
                    {
                        DownloadingError(new DownloaderErrorEventArgs(Resource.ErrorMessage_DownloadOfVersionListFailed, ex.InnerException));
                        return;
                    }
                }
                DownloadingError(new DownloaderErrorEventArgs(Resource.ErrorMessage_InvalidFormatOfVersionList, ex));
            }
        }

        /// <summary>
        /// Starts the asynchronous download after a reachability check of the URL's host; the
        /// result arrives through the completion handler.
        /// </summary>
        public void StartDownload(Uri aVersionListFileUrl)
        {
            try
            {
                string Host = aVersionListFileUrl.Host;
                // Only the host is checked, over plain HTTP, so the port and scheme of the version
                // list URL play no part in this test.
                if (ASUtils.ServerConnected(new Uri($"http://{Host}")))
                {
                        mWebClient.DownloadStringAsync(aVersionListFileUrl);
                }
                else
                    DownloadingError(new DownloaderErrorEventArgs($"{Resource.ErrorMessage_ConnectionToServerFailed} {Host} !"));
            }
            catch (WebException ex)
            {
                // A WebException is reported and swallowed, while any other exception is reported
                // and then rethrown to the caller.
                DownloadingError(new DownloaderErrorEventArgs(Resource.ErrorMessage_DownloadingVersionListError, ex));
            }
            catch (Exception ex)
            {
                DownloadingError(new DownloaderErrorEventArgs(Resource.ErrorMessage_DownloadingVersionListError, ex));
                throw;
            }
        }
    }
}
