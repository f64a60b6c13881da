using System;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.MivaLiaClient;
using Alvilix.MivaLiaClient.Configuration;
using Xunit;

namespace Alvilix.Tests
{
    /// <summary>
    /// What the client has behind the licence gate, set up once per test run through the client's
    /// own code: configuration (App.config), log and settings in a fresh user data folder, a fresh
    /// database made by DatabaseUpdater.DoUpdates, the active export country, a demo licence (an
    /// object, never a key) and the shown main window with its docked forms. The forms live on
    /// the fixture's own UI thread with its message loop: tests touch them through Run.
    /// </summary>
    public sealed class ClientFixture : IDisposable
    {
        private const BindingFlags cPrivate = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        private readonly Thread mUIThread;
        private Control mInvoker;

        public ClientFixture()
        {
            // Settings file and log: Mono puts ApplicationData in XDG_CONFIG_HOME.
            UserDataDir = Path.Combine(Path.GetTempPath(), "alvilix-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(UserDataDir);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", UserDataDir);

            Exception lError = null;
            ManualResetEvent lStarted = new ManualResetEvent(false);
            mUIThread = new Thread(() =>
            {
                try { Start(); }
                catch (Exception ex) { lError = ex; }
                lStarted.Set();
                if (lError == null)
                    Application.Run();
            });
            mUIThread.SetApartmentState(ApartmentState.STA);
            mUIThread.IsBackground = true;
            mUIThread.Start();
            lStarted.WaitOne();
            if (lError != null)
                throw new InvalidOperationException("The client could not be set up: " + lError.Message, lError);
        }

        /// <summary>The fresh folder that stands for the user's data folder (settings file, log).</summary>
        public string UserDataDir { get; private set; }

        /// <summary>
        /// Runs aAction on the UI thread of the client's forms and waits for it; an exception is
        /// thrown again here. Modal dialogs opened there block until closed (e.g. by a timer).
        /// </summary>
        public void Run(Action aAction)
        {
            Exception lError = null;
            mInvoker.Invoke(new MethodInvoker(() =>
            {
                try { aAction(); }
                catch (Exception ex) { lError = ex; }
            }));
            if (lError != null)
                ExceptionDispatchInfo.Capture(lError).Throw();
        }

        public T Run<T>(Func<T> aFunc)
        {
            T lResult = default(T);
            Run(() => { lResult = aFunc(); });
            return lResult;
        }

        /// <summary>
        /// What Program.Main and FormMain_Load do, without the licence file check.
        /// </summary>
        private void Start()
        {
            mInvoker = new Control();
            mInvoker.CreateControl();

            Config.LoadConfiguration();
            LogTraceListener.InitializeLog(new DailyLogWriter(Program.AppUserDataDir, "MivaLia_", ".log"));
            LogTraceListener.Listener.Detail = LogTraceListener.DetailLevels.Detail;
            typeof(Program).GetMethod("CreateDataFolders", cPrivate).Invoke(null, null);

            // A fresh database for every run: the one left by the previous run goes first.
            if (File.Exists(Program.DatabaseFilePath))
                File.Delete(Program.DatabaseFilePath);

            // No settings file in the fresh folder: the defaults.
            (new Settings()).LoadSettings(Program.SettingsFileName);
            // The tests stay off the update server and the cameras.
            Program.Settings.CheckForUpdates = false;
            Program.Settings.AutomaticDetectDigitalCamera = false;

            Program.LicenseInformation = new LicenseKeyInformation
            {
                ApplicationName = ApplicationName.MivaLia,
                License = LicenseType.Demo,
                VersionType = VersionType.Free,
                Version = typeof(Program).Assembly.GetName().Version,
                DateFrom = DateTime.Today,
                LicenseRequestKey = new LicenseManager().LicenseRequestKey,
                LicensedTo = "Alvilix tests",
            };

            FormMain lFormMain = new FormMain();
            typeof(Program).GetField("mFormMain", cPrivate).SetValue(null, lFormMain);

            if (!DatabaseUpdater.DoUpdates())
                throw new InvalidOperationException("DatabaseUpdater.DoUpdates failed");
            if (!Config.SetActiveExportCountry())
                throw new InvalidOperationException("Config.SetActiveExportCountry failed");

            // The end of FormMain_Load: the vehicle card is made once the database is there.
            FormVehicleCard lCard = new FormVehicleCard(lFormMain);
            typeof(FormMain).GetField("mFormVehicleCard", cPrivate).SetValue(lFormMain, lCard);
            lFormMain.FormVehicles.FormVehicleCard = lCard;

            // Shown without its Load handler (the licence gate); FormMain_Shown docks the forms.
            lFormMain.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), lFormMain, "FormMain_Load");
            lFormMain.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Ends the UI thread's message loop (its forms close as on exit) and removes the user
        /// data folder. The database stays until the next run.
        /// </summary>
        public void Dispose()
        {
            if (mInvoker != null && mUIThread.IsAlive)
            {
                mInvoker.BeginInvoke(new MethodInvoker(Application.ExitThread));
                mUIThread.Join(10000);
            }
            try { Directory.Delete(UserDataDir, true); }
            catch (IOException) { }
        }
    }

    /// <summary>
    /// The client tests share Program's static state, the main window and one database.
    /// </summary>
    [CollectionDefinition("Client")]
    public class ClientCollection : ICollectionFixture<ClientFixture>
    {
    }
}
