/*
 * Checks the client's start against a running client shared through the "Client" collection
 * fixture, and once more in a separate process. The in-process tests run their checks through the
 * fixture's Run and read the message box texts the fixture gathered. The licence test starts the
 * current executable with the client exe as its argument and an empty config folder. It polls X11
 * for the licence window by title, asks it to close as a close box would, and then reads the
 * child's log files. The nested X11 helper opens and closes its own display connection on each
 * call, so it keeps no state between calls.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.Controls.Vista;
using Alvilix.MivaLiaClient;
using Alvilix.MivaLiaClient.Configuration;
using Alvilix.MivaLiaClient.Resources;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Alvilix.Tests
{
    /// <summary>
    /// The client's start: what the start joins behind the licence gate, the settings and
    /// layout kept between starts, and the rules of the gate itself.
    /// </summary>
    [Collection("Client")]
    public class StartTests
    {
        /// <summary>
        /// Shared with every class in the "Client" collection, so state one test changes in the
        /// client is seen by the next; xUnit runs the tests of one collection one after another.
        /// </summary>
        private readonly ClientFixture mClient;

        /// <summary>
        /// xUnit passes in the collection's single fixture instance.
        /// </summary>
        public StartTests(ClientFixture aClient)
        {
            mClient = aClient;
        }

        [Fact]
        public void Start_JoinsConfigurationSettingsDatabaseAndMainForms()
        {
            // The checks run inside the client's own process and thread, where the static Program
            // and Config members hold the started client's state.
            mClient.Run(() =>
            {
                Assert.Equal("cs-CZ", Config.SectionParameterSettings.Client.ExportCountry);
                Assert.Equal("cs-CZ", Program.Settings.Language.Name);

                string lVersion;
                // GetDBVersion reports success through its return value and hands the version back
                // through the out parameter.
                Assert.True(DatabaseUpdater.GetDBVersion(out lVersion));
                Assert.Equal("1.1", lVersion);
                Assert.True(Config.SetActiveExportCountry());

                Assert.Equal(FormWindowState.Normal, Program.FormMain.WindowState);
                Assert.Equal(DockState.Document, Program.FormVehicles.DockState);
                Assert.Equal(DockState.DockRight, Program.FormPhotoGalery.DockState);
                Assert.Equal(DockState.DockBottom, Program.FormVehicleCard.DockState);
            });
            // The demo licence tells its days left once the main window is shown.
            Assert.Contains(mClient.MessageBoxes, m => m.Contains("32"));
        }

        [Fact]
        public void Closing_SavesLayoutAndSettingsWhereTheStartReadsThem()
        {
            mClient.Run(() =>
            {
                // Only a file name is passed, yet the file is expected in the user data folder, so
                // the name is resolved against AppUserDataDir.
                Settings.SaveSettings(Program.SettingsFileName, Program.Settings);
                Assert.True(File.Exists(Path.Combine(Program.AppUserDataDir, Program.SettingsFileName)));

                (new Settings()).LoadSettings(Program.SettingsFileName);
                // The dock layout XML names each docked form by its full type name, so both panels
                // must appear in it.
                Assert.Contains(typeof(FormPhotoGalery).ToString(), Program.Settings.DockPanelStateXml);
                Assert.Contains(typeof(FormVehicleCard).ToString(), Program.Settings.DockPanelStateXml);
            });
        }

        [Fact]
        public void WrongLicenceKey_IsRejected()
        {
            // Counted before the action so that only the message boxes this test causes are
            // checked later.
            int lMessages = mClient.MessageBoxes.Count;
            mClient.Run(() =>
            {
                using (FormLicense lForm = new FormLicense(Program.FormMain, false, false))
                {
                    lForm.Show();
                    ((VistaTextBox)typeof(FormLicense).GetField("txtLicenseKey", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lForm)).TextString = "THIS-IS-NOT-A-KEY";
                    // The OK button's private handler is invoked by reflection with a null sender,
                    // as the button's click would run it.
                    typeof(FormLicense).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lForm, new object[] { null, EventArgs.Empty });

                    // DialogResult.None means the handler did not accept the key and the form
                    // stays open.
                    Assert.Equal(DialogResult.None, lForm.DialogResult);
                }
            });
            // A rejected key must not leave a licence file behind.
            Assert.False(File.Exists(Program.LicenseFileFullName));
            // Exactly one new message box is expected, and Assert.Single returns its text.
            string lRefusal = Assert.Single(mClient.MessageBoxes.Skip(lMessages));
            // The refusal must contain the LicenseException message that LicenseManager throws for
            // the same key, so the form shows the manager's own reason.
            Assert.Contains(Assert.Throws<LicenseException>(() => new LicenseManager("").GetInformationsFromLicenseKey("THIS-IS-NOT-A-KEY")).Message, lRefusal);
        }

        /// <summary>
        /// The client exe as a user starts it, with a fresh user data folder: without a licence file
        /// the licence form opens, and closing it ends the program before the database is touched.
        /// </summary>
        [Fact]
        public void MissingLicenceFile_OpensTheLicenceFormAndClosingItEndsTheProgram()
        {
            // This is a precondition: the fixture runs without a licence file, which lets the
            // child start into the licence form.
            Assert.False(File.Exists(Program.LicenseFileFullName));
            // A subfolder keeps the child's settings and logs apart from those of the in-process
            // client.
            string lUserData = Path.Combine(mClient.UserDataDir, "child");
            // Starts the same executable that runs the tests, with the client exe as its argument,
            // from the test output folder.
            ProcessStartInfo lStart = new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName,
                "MivaLiaClient.exe")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
            };
            // MONO_IOMAP=all makes Mono match Windows-style paths without regard to case and
            // separators.
            lStart.EnvironmentVariables["MONO_IOMAP"] = "all";
            // XDG_CONFIG_HOME is where the child's per-user data lands, so its logs are found
            // under lUserData afterwards.
            lStart.EnvironmentVariables["XDG_CONFIG_HOME"] = lUserData;

            // The licence window is recognised only by this exact title: caption, one space, then
            // the licence resource text.
            string lTitle = string.Format("{0} {1}", Program.ApplicationCaptionName, Resource.License);
            using (Process lClient = Process.Start(lStart))
            {
                try
                {
                    IntPtr lWindow = IntPtr.Zero;
                    // Polls at most 120 times, 250 ms apart (about 30 s), and stops early once the
                    // window appears or the child has exited.
                    for (int i = 0; i < 120 && lWindow == IntPtr.Zero && !lClient.HasExited; i++)
                    {
                        Thread.Sleep(250);
                        lWindow = X11.FindTopLevel(lTitle);
                    }
                    Assert.NotEqual(IntPtr.Zero, lWindow);

                    // Sends WM_DELETE_WINDOW, just as a window manager's close box does.
                    X11.Close(lWindow);
                    // The child gets 20 000 ms to end after the form closes.
                    Assert.True(lClient.WaitForExit(20000), "closing the licence form did not end the program");
                }
                finally
                {
                    // A child that is still running is killed so it cannot outlive the test.
                    if (!lClient.HasExited)
                        lClient.Kill();
                }
            }
            // Joins the text of every .log file below the child's application folder, in any
            // subfolder.
            string lLog = string.Concat(Directory.GetFiles(Path.Combine(lUserData, Program.ApplicationCaptionName), "*.log", SearchOption.AllDirectories).Select(File.ReadAllText));
            Assert.Contains("License file not exists!", lLog);
            // No "Database" text in the log shows the program ended before any database work.
            Assert.DoesNotContain("Database", lLog);
        }

        /// <summary>
        /// Finds a top-level window of the display by its title and closes it the way a window
        /// manager's close box does (WM_DELETE_WINDOW).
        /// </summary>
        private static class X11
        {
            /// <summary>
            /// Mirrors Xlib's XClientMessageEvent: C long fields are IntPtr, which matches 64-bit
            /// Linux where long is pointer-sized, and the data union is taken as its five long
            /// items l0 to l4.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            private struct XClientMessageEvent
            {
                public int type; public IntPtr serial; public int send_event; public IntPtr display; public IntPtr window;
                public IntPtr message_type; public int format; public IntPtr l0, l1, l2, l3, l4;
            }

            [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr aName);
            [DllImport("libX11.so.6")] private static extern int XCloseDisplay(IntPtr aDisplay);
            [DllImport("libX11.so.6")] private static extern IntPtr XDefaultRootWindow(IntPtr aDisplay);
            [DllImport("libX11.so.6")] private static extern int XQueryTree(IntPtr aDisplay, IntPtr aWindow, out IntPtr aRoot, out IntPtr aParent, out IntPtr aChildren, out int aCount);
            [DllImport("libX11.so.6")] private static extern int XFetchName(IntPtr aDisplay, IntPtr aWindow, out IntPtr aName);
            [DllImport("libX11.so.6")] private static extern int XFree(IntPtr aData);
            [DllImport("libX11.so.6")] private static extern IntPtr XInternAtom(IntPtr aDisplay, string aName, bool aOnlyIfExists);
            [DllImport("libX11.so.6")] private static extern int XSendEvent(IntPtr aDisplay, IntPtr aWindow, bool aPropagate, IntPtr aMask, ref XClientMessageEvent aEvent);

            /// <summary>
            /// Opens the default display, lists the direct children of the root window, and
            /// compares each one's WM_NAME with aTitle. It returns the first match, or IntPtr.Zero
            /// when none matches; windows nested deeper are not searched.
            /// </summary>
            public static IntPtr FindTopLevel(string aTitle)
            {
                IntPtr lDisplay = XOpenDisplay(IntPtr.Zero), lRoot, lParent, lChildren = IntPtr.Zero;
                try
                {
                    int lCount;
                    XQueryTree(lDisplay, XDefaultRootWindow(lDisplay), out lRoot, out lParent, out lChildren, out lCount);
                    for (int i = 0; i < lCount; i++)
                    {
                        // The children array holds X Window IDs (C unsigned long), read one
                        // pointer-size step at a time.
                        IntPtr lWindow = Marshal.ReadIntPtr(lChildren, i * IntPtr.Size), lName;
                        // XFetchName returns zero on failure and may also return a null name for
                        // an unnamed window; both cases are skipped.
                        if (XFetchName(lDisplay, lWindow, out lName) != 0 && lName != IntPtr.Zero)
                        {
                            bool lFound = Marshal.PtrToStringAnsi(lName) == aTitle;
                            XFree(lName);
                            if (lFound)
                                return lWindow;
                        }
                    }
                    return IntPtr.Zero;
                }
                finally
                {
                    // The child array is freed only when XQueryTree allocated one.
                    if (lChildren != IntPtr.Zero)
                        XFree(lChildren);
                    XCloseDisplay(lDisplay);
                }
            }

            /// <summary>
            /// Builds a ClientMessage of type WM_PROTOCOLS whose first data item is
            /// WM_DELETE_WINDOW, and sends it straight to the window. Format 32 means the data is
            /// read as 32-bit items. With an empty event mask, X delivers the event to the window's
            /// owning client. XCloseDisplay flushes the request before the connection closes.
            /// </summary>
            public static void Close(IntPtr aWindow)
            {
                IntPtr lDisplay = XOpenDisplay(IntPtr.Zero);
                XClientMessageEvent lEvent = new XClientMessageEvent
                {
                    type = 33, // ClientMessage
                    display = lDisplay,
                    window = aWindow,
                    message_type = XInternAtom(lDisplay, "WM_PROTOCOLS", false),
                    format = 32,
                    l0 = XInternAtom(lDisplay, "WM_DELETE_WINDOW", false),
                };
                XSendEvent(lDisplay, aWindow, false, IntPtr.Zero, ref lEvent);
                XCloseDisplay(lDisplay);
            }
        }
    }
}
