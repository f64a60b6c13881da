/*
 * Tests the updater's choice of version from a served list, its installer, and the client's update
 * check. Decode takes a free loopback port and serves the given list once with HttpListener. It
 * runs a VersionListDownloader of a new updater FormMain and pumps WinForms messages until a
 * decoded or error event arrives, or for at most about ten seconds. The UI and current cultures
 * are saved beforehand and restored afterwards. The client test replaces the updater with a shell
 * script that records its arguments. Two WinForms timers then click the menu handler and answer
 * the update dialog from the UI thread's own loop.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Alvilix.ApplicationUpdater;
using Alvilix.MivaLiaClient;
using Xunit;
using static Alvilix.Tests.Members;

namespace Alvilix.Tests
{
    /// <summary>
    /// The updater (006): version-list rules through VersionListDownloader, and an install through
    /// the Windows Installer stand-in (stubs/msi, libmsi.so).
    /// </summary>
    public class UpdaterTests
    {
        /// <summary>
        /// The doubled braces are literal braces for String.Format. {0} is the version type, and
        /// {1} fills both Build and Number.
        /// </summary>
        private const string VersionTemplate =
            "<Version><ProductId>{{5B0C3C43-7E8A-4D52-9F0B-3C1A6E2D4F11}}</ProductId><VersionType>{0}</VersionType>" +
            "<Build>{1}</Build><Number>{1}</Number><ReleaseDateTime>01.01.2024 12:00:00</ReleaseDateTime>" +
            "<UpgradeAction>Install</UpgradeAction><ApplicationSize>10</ApplicationSize>" +
            "<FileLocationUri>http://127.0.0.1/</FileLocationUri></Version>";

        /// <summary>
        /// Arguments alternate between type and build, so ("Stable", "1.0.9000.0") yields one
        /// Version element.
        /// </summary>
        private static string VersionList(params string[] aTypeAndBuild)
        {
            var versions = new StringBuilder();
            for (int i = 0; i < aTypeAndBuild.Length; i += 2)
                versions.AppendFormat(VersionTemplate, aTypeAndBuild[i], aTypeAndBuild[i + 1]);
            return "<Application name=\"MivaLia\" packageName=\"MivaLia.msi\" executableFile=\"MivaLiaClient.exe\"><VersionList>" +
                versions + "</VersionList></Application>";
        }

        /// <summary>
        /// Serves the text once on 127.0.0.1, lets VersionListDownloader of a FormMain (not shown) read it,
        /// and returns the decoded application info (null: nothing newer) or the error.
        /// </summary>
        private static BaseApplicationInfo Decode(string aVersionList, string aInstalledBuild, out BaseDownloader.DownloaderErrorEventArgs aError)
        {
            // Port 0 lets the system pick a free port. It is read back and released so that
            // HttpListener can bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string uri = string.Format("http://127.0.0.1:{0}/VersionList.xml", port);
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            // BeginGetContext is called once, so exactly one request is answered.
            listener.BeginGetContext(ar =>
            {
                HttpListenerContext context = listener.EndGetContext(ar);
                byte[] body = Encoding.UTF8.GetBytes(aVersionList);
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }, null);

            // Both cultures are saved here and put back in the finally block.
            CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture, culture = Application.CurrentCulture;
            BaseApplicationInfo info = null;
            BaseDownloader.DownloaderErrorEventArgs error = null;
            bool done = false;
            try
            {
                using (var form = new Alvilix.ApplicationUpdater.FormMain(new CultureInfo("en-US"), false, Path.GetTempPath(), aInstalledBuild, uri))
                {
                    var downloader = new VersionListDownloader(form);
                    // Either event ends the wait below; only one of info and error is expected to
                    // be set.
                    downloader.OnVersionListDecoded += (s, e) => { info = e.ApplicationInfo; done = true; };
                    downloader.OnDownloadingError += (s, e) => { error = e; done = true; };
                    downloader.StartDownload(new Uri(uri));
                    // The completion is posted to this thread's WinForms context.
                    for (int i = 0; i < 1000 && !done; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                }
            }
            finally
            {
                listener.Close();
                Thread.CurrentThread.CurrentUICulture = uiCulture;
                Application.CurrentCulture = culture;
            }
            Assert.True(done, "the version list was not decoded in time");
            aError = error;
            return info;
        }

        [Fact]
        public void VersionList_BuildsAreComparedAsDates()
        {
            // 2.0.8000.0 is the higher version but the older build (8000 days after 1 Jan 2000).
            BaseDownloader.DownloaderErrorEventArgs error;
            // The installed build is 1.0.7000.0. Build 9000 is the latest date in the list, so
            // 1.0.9000.0 is offered over the higher version 2.0.8000.0.
            BaseApplicationInfo info = Decode(VersionList("Stable", "2.0.8000.0", "Stable", "1.0.9000.0"), "1.0.7000.0", out error);
            Assert.Null(error);
            Assert.Equal("1.0.9000.0", info.Build);

            // The installed build 9500 is later than the listed 9000, so nothing is offered and no
            // error is raised.
            Assert.Null(Decode(VersionList("Stable", "1.0.9000.0"), "1.0.9500.0", out error));
            Assert.Null(error);
        }

        [Fact]
        public void VersionList_StableWinsOverTest()
        {
            BaseDownloader.DownloaderErrorEventArgs error;
            // The Test build 9000 is later, but the Stable build 8766 is chosen.
            BaseApplicationInfo info = Decode(VersionList("Stable", "1.0.8766.0", "Test", "1.1.9000.0"), "1.0.7000.0", out error);
            Assert.Null(error);
            Assert.Equal("1.0.8766.0", info.Build);
            Assert.Equal(Alvilix.Common.VersionType.Stable, info.VersionType);
            // The package URI is the version's FileLocationUri joined with the packageName of the
            // Application element.
            Assert.Equal(new Uri("http://127.0.0.1/MivaLia.msi"), info.FileUri);

            // With only a Test build listed, that build is offered.
            info = Decode(VersionList("Test", "1.1.9000.0"), "1.0.7000.0", out error);
            Assert.Equal(Alvilix.Common.VersionType.Test, info.VersionType);

            // A stable build listed after a newer test build is still offered.
            info = Decode(VersionList("Test", "1.1.9000.0", "Stable", "1.0.8766.0"), "1.0.7000.0", out error);
            Assert.Equal("1.0.8766.0", info.Build);
        }

        [Fact]
        public void VersionList_MalformedListIsRefused()
        {
            BaseDownloader.DownloaderErrorEventArgs error;
            // A list truncated inside Version cannot be parsed, so the error event carries the
            // exception.
            Assert.Null(Decode("<Application name=\"MivaLia\"><VersionList><Version>", "1.0.7000.0", out error));
            Assert.NotNull(error);
            Assert.NotNull(error.Exception);

            // A build that is not a version string is reported as an error.
            Assert.Null(Decode(VersionList("Stable", "not-a-build"), "1.0.7000.0", out error));
            Assert.NotNull(error);
        }

        [Fact]
        public void MSInstaller_InstallCopiesThePackageIntoTheInstallLocation()
        {
            string folder = Path.Combine(Path.GetTempPath(), "alvilix-updater-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string package = Path.Combine(folder, "MivaLia.msi");
                byte[] content = new byte[150000];
                // The fixed seed makes the package bytes the same on every run.
                new Random(1).NextBytes(content);
                File.WriteAllBytes(package, content);
                string location = Path.Combine(folder, "installed");

                var installer = new MSInstaller();
                bool completed = false;
                string installError = null;
                var actions = new List<MSInstaller.Action>();
                installer.OnInstallCompleted += (s, e) => completed = true;
                installer.OnInstallError += (s, e) => installError = e.ErrorMessage;
                installer.OnProgressChanged += (s, e) => actions.Add(e.InstallAction);
                // The asserts right after this call depend on all events having fired before
                // Install returns.
                installer.Install(package, location);

                Assert.Null(installError);
                Assert.True(completed);
                Assert.Equal(content, File.ReadAllBytes(Path.Combine(location, "MivaLia.msi")));
                // Only these three finishing actions are kept, and they must appear in this order;
                // other progress actions are ignored.
                Assert.Equal(new[] { MSInstaller.Action.ValidatingFinished, MSInstaller.Action.CopyingFinished, MSInstaller.Action.FinishJobsFinished },
                    actions.FindAll(a => a == MSInstaller.Action.ValidatingFinished || a == MSInstaller.Action.CopyingFinished || a == MSInstaller.Action.FinishJobsFinished).ToArray());
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }

    /// <summary>
    /// The client's Check for updates against the version list of the server stand-in.
    /// </summary>
    [Collection("Client")]
    public class ClientUpdateCheckTests
    {
        private readonly ClientFixture mClient;

        public ClientUpdateCheckTests(ClientFixture aClient)
        {
            mClient = aClient;
        }

        [Fact]
        public void CheckForUpdates_OffersTheNewerBuilds_AndYesStartsTheUpdater()
        {
            // An updater that writes down its command line.
            string lUpdater = Path.Combine(mClient.UserDataDir, "updater.sh");
            // The script writes its own arguments to "updater.sh.args" beside itself.
            File.WriteAllText(lUpdater, "#!/bin/sh\necho \"$@\" > \"$0.args\"\n");
            // chmod makes the script executable so it can be started directly.
            Process.Start("chmod", "+x " + lUpdater).WaitForExit();

            string lOffer = null;
            bool lClosed = false;
            mClient.Run(() =>
            {
                FormUpdates lForm = Field<FormUpdates>(Program.FormMain, "mFormUpdates");
                lForm.UpdateDownloader.ApplicationUpdaterFilePath = lUpdater;
                Button lYes = Field<Button>(lForm.UpdateDownloader, "btnInstallUpdate");
                int lTicks = 0;
                // This timer waits up to 100 ticks of 100 ms for the install button to appear.
                // Then it reads the offer text, clicks the button if it is visible, and closes the
                // form.
                System.Windows.Forms.Timer lAnswer = new System.Windows.Forms.Timer { Interval = 100 };
                lAnswer.Tick += (s, e) =>
                {
                    if (!lYes.Visible && lTicks++ < 100)
                        return;
                    lAnswer.Dispose();
                    lOffer = Field<TextBox>(lForm.UpdateDownloader, "txtInfo").Text;
                    if (lYes.Visible)
                        lYes.PerformClick();
                    lForm.Close();
                };
                // The menu item is clicked from the UI thread's own loop, as a user does.
                System.Windows.Forms.Timer lClick = new System.Windows.Forms.Timer { Interval = 1 };
                lClick.Tick += (s, e) =>
                {
                    lClick.Dispose();
                    lAnswer.Start();
                    Call(Program.FormMain, "menuItemCheckUpdates_Click", null, EventArgs.Empty);
                    lClosed = true;
                };
                lClick.Start();
            });
            // The wait lasts up to 20 s, until the handler has returned and the script has written
            // its arguments.
            for (int i = 0; i < 200 && !(lClosed && File.Exists(lUpdater + ".args")); i++)
                Thread.Sleep(100);

            // The offer must list both newer builds with their versions and types.
            Assert.Contains("1.0 (1.0.8766.0, Stable)", lOffer);
            Assert.Contains("1.1 beta (1.1.9000.21600, Test)", lOffer);
            string lArguments = File.ReadAllText(lUpdater + ".args");
            // The updater gets the version list URI, the client's language and an install
            // location.
            Assert.Contains("-uri http://127.0.0.1:8088/updates/MivaLia/VersionList.xml -lang cs-CZ -installlocation ", lArguments);
        }
    }
}
