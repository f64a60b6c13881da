using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.MivaLiaClient;
using Alvilix.MivaLiaClient.Configuration;
using Xunit;

namespace System.Runtime.CompilerServices
{
    /// <summary>Lets the C# compiler emit a module initializer on net48.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Alvilix.Tests
{
    /// <summary>
    /// What the client has behind the licence gate, set up once per test run through the client's
    /// own code: configuration (App.config), log and settings file in a fresh user data folder, a
    /// fresh database made by DatabaseUpdater.DoUpdates, the active export country, a demo licence
    /// (an object, never a key) and the shown main window with its docked forms. The forms live on
    /// one UI thread with a message loop: tests touch them through Run.
    /// </summary>
    public class ClientFixture : IDisposable
    {
        private const BindingFlags cPrivate = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        private static Thread mUIThread;
        private static Control mInvoker;

        /// <summary>
        /// Mono sends every WinForms synchronization-context post (BackgroundWorker, WebClient,
        /// AsyncOperation) to the thread that made the process's first control. The UI thread is
        /// therefore started when the test assembly loads, before any test makes a control.
        /// </summary>
        [ModuleInitializer]
        internal static void StartUIThread()
        {
            ManualResetEvent lReady = new ManualResetEvent(false);
            mUIThread = new Thread(() =>
            {
                mInvoker = new Control();
                mInvoker.CreateControl();
                lReady.Set();
                Application.Run();
            });
            mUIThread.SetApartmentState(ApartmentState.STA);
            mUIThread.IsBackground = true;
            mUIThread.Start();
            lReady.WaitOne();
        }

        public ClientFixture() : this(false)
        {
        }

        /// <summary>
        /// aAsTheClient (the harness, for a user to try): the client's message boxes are left to
        /// the user, and the settings' own camera detection and update check stay on.
        /// </summary>
        protected ClientFixture(bool aAsTheClient)
        {
            // Settings file and log: Mono puts ApplicationData in XDG_CONFIG_HOME.
            UserDataDir = Path.Combine(Path.GetTempPath(), "alvilix-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(UserDataDir);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", UserDataDir);

            MessageBoxes = new List<string>();
            MessageBoxAnswer = DialogResult.OK;
            try { Run(() => Start(aAsTheClient)); }
            catch (Exception ex) { throw new InvalidOperationException("The client could not be set up: " + ex.Message, ex); }
        }

        /// <summary>The fresh folder that stands for the user's data folder (settings file, log).</summary>
        public string UserDataDir { get; private set; }

        /// <summary>
        /// The message boxes the client showed, as "caption: text", oldest first. Each was answered
        /// with MessageBoxAnswer within a tenth of a second.
        /// </summary>
        public List<string> MessageBoxes { get; private set; }

        /// <summary>The button pressed on the client's message boxes (OK; Yes or No for questions).</summary>
        public DialogResult MessageBoxAnswer { get; set; }

        /// <summary>
        /// Runs aAction on the UI thread of the client's forms and waits for it; an exception is
        /// thrown again here. A modal dialog opened there blocks until it is closed (message boxes
        /// are answered, see MessageBoxes; other dialogs by the test, e.g. with a Forms timer).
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
        private void Start(bool aAsTheClient)
        {
            if (!aAsTheClient)
            {
                System.Windows.Forms.Timer lAnswerer = new System.Windows.Forms.Timer { Interval = 100 };
                lAnswerer.Tick += (s, e) => AnswerMessageBoxes();
                lAnswerer.Start();
            }
            // Program.Main's handler: logs and shows the "unexpected error" message box.
            Application.ThreadException += (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler),
                typeof(Program).GetMethod("Application_ThreadException", cPrivate));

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
            if (!aAsTheClient)
            {
                Program.Settings.CheckForUpdates = false;
                Program.Settings.AutomaticDetectDigitalCamera = false;
            }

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

            // Program.Main loads the settings on its UI thread, which keeps their language. A culture
            // set inside Run goes back when the delegate returns (Mono flows it with the execution
            // context), so a tick of the UI thread's own loop sets it again, as LoadSettings does.
            System.Windows.Forms.Timer lLanguage = new System.Windows.Forms.Timer { Interval = 1 };
            lLanguage.Tick += (s, e) =>
            {
                lLanguage.Dispose();
                Thread.CurrentThread.CurrentCulture = Program.Settings.Language;
                Application.CurrentCulture = Program.Settings.Language;
                Thread.CurrentThread.CurrentUICulture = Application.CurrentCulture;
            };
            lLanguage.Start();
        }

        private void AnswerMessageBoxes()
        {
            foreach (Form lForm in Application.OpenForms.Cast<Form>().ToList())
            {
                FieldInfo lText = lForm.GetType().GetField("msgbox_text", cPrivate);
                if (lText == null || !lForm.Visible)
                    continue;
                MessageBoxes.Add(lForm.Text + ": " + lText.GetValue(lForm));
                lForm.DialogResult = MessageBoxAnswer;
            }
        }

        /// <summary>
        /// Closes the main window as on exit (settings saved, log closed) and removes the user data
        /// folder. The database stays until the next run.
        /// </summary>
        public void Dispose()
        {
            try { Run(() => Program.FormMain.Close()); }
            catch (Exception) { }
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
