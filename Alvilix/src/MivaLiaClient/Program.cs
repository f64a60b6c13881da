using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.Data;
using Alvilix.MivaLiaClient.Configuration;
using Alvilix.MivaLiaClient.Resources;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// Entry point of the client and the application-wide state the forms share: configuration
    /// derived values, settings, the main forms, the company web service proxy, the licence, the
    /// folders and the log.
    /// </summary>
    static class Program
    {
        #region Private fields

        /// <summary>
        /// The Personal edition is the same program built under an assembly name that carries
        /// Const.ApplicationNamePersonalPostfix. It is decided once, before the colour theme is
        /// first read.
        /// </summary>
        private static readonly bool mIsMivaLiaPersonal =
            Assembly.GetExecutingAssembly().GetName().Name.IndexOf(Const.ApplicationNamePersonalPostfix, StringComparison.OrdinalIgnoreCase) >= 0;

        private static Settings mSettings;
        private static FormMain mFormMain;
        private static ECWS.ClientWS mClientWS;
        private static DBDataConnectionParameters mDBConnectionParameters;
        private static LicenseKeyInformation mLicenseInformation;
        private static string mSystemInformations = string.Empty;

        /// <summary>
        /// Held for the life of the process so a second start finds it taken.
        /// </summary>
        private static Mutex mInstanceMutex;

        #endregion

        #region Public fields

        /// <summary>
        /// Date and time of the company server, set by each CompanyLogin_Login. Until the first
        /// login it holds the local time of the start, so the demo period is measured from a real
        /// date and never from DateTime.MinValue.
        /// </summary>
        public static DateTime ServerDateTime = DateTime.Now;

        #endregion

        /// <summary>
        /// Main entry point: configuration, log, settings file, then the main window. The licence
        /// gate, database update and export country follow in FormMain_Load.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must come before the first window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // The user's language is not known before the settings are read, so the splash starts
            // in the current culture; FormMain_Load shows it again in the user's language.
            SplashScreen.ShowSplashScreen(SplashScreenImage, 5000, new Point(4, 112), Color.White, null);

            try
            {
                SplashScreen.SetOperation(Resource.SplashMessage_LoadingApplicationConfigration);
                Config.LoadConfiguration();

                SplashScreen.SetOperation(Resource.SplashMessage_InitializingLogFile);
                InitializeLog();

                LogMessage("---------------- MivaLia client started -----------------", LogTraceListener.DetailLevels.Base);

                SplashScreen.SetOperation(Resource.SplashMessage_DetectingAnotherInstance);
                bool lCreatedNew;
                mInstanceMutex = new Mutex(true, String.Format("{0}.{1}", Const.CompanyName, ApplicationCaptionName), out lCreatedNew);
                if (!lCreatedNew)
                {
                    SplashScreen.CloseForm();
                    LogMessage("Another instance of the application is running!", LogTraceListener.DetailLevels.Base);
                    MessageBox.Show(Resource.ErrorMessage_AnotherInstanceExists, ApplicationCaptionName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                SplashScreen.SetOperation(Resource.SplashMessage_CheckingSystemInformation);
                mSystemInformations = String.Format("{0} {1}\r\nOS: {2}\r\nCLR: {3}",
                    ApplicationCaptionName, Assembly.GetExecutingAssembly().GetName().Version.ToString(4),
                    Environment.OSVersion, Environment.Version);
                LogMessage(mSystemInformations, LogTraceListener.DetailLevels.Base);

                CreateDataFolders();

                SplashScreen.SetOperation(Resource.SplashMessage_LoadingApplicationSettings);
                // LoadSettings stores what it read (or the defaults) in Program.Settings.
                (new Settings()).LoadSettings(SettingsFileName);

                mFormMain = new FormMain();
            }
            catch (Exception ex)
            {
                SplashScreen.CloseForm();
                LogMessage("Starting the application failed!", LogTraceListener.DetailLevels.Base);
                LogException(ex);
                MessageBox.Show(Resource.ErrorMessage_FatalError, ApplicationCaptionName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Application.Run(mFormMain);

            GC.KeepAlive(mInstanceMutex);
        }

        /// <summary>
        /// Opens the daily log file in the user data folder. Messages are written up to the Base
        /// level until the settings file sets the user's level. If the file can not be opened the
        /// program runs on with a log that writes nowhere.
        /// </summary>
        private static void InitializeLog()
        {
            try
            {
                LogTraceListener.InitializeLog(new DailyLogWriter(AppUserDataDir, String.Format("{0}_", Const.ApplicationName), ".log"));
            }
            catch (Exception ex)
            {
                SplashScreen.CloseForm();
                MessageBox.Show(Resource.MessageBox_InitializingLogFileFailed, ApplicationCaptionName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                LogTraceListener.InitializeLog(TextWriter.Null);
                LogException(ex);
            }
            LogTraceListener.Listener.Detail = LogTraceListener.DetailLevels.Base;
        }

        /// <summary>
        /// Creates the data folders whose callers read or write in them without creating them.
        /// </summary>
        private static void CreateDataFolders()
        {
            foreach (string lFolder in new string[] { PhotogaleryPath, ExportPhotosPath, ExportVideosPath, LogoPath, ZipPath, DatabaseBackupPath })
            {
                if (!Directory.Exists(lFolder))
                {
                    Directory.CreateDirectory(lFolder);
                }
            }
        }

        /// <summary>
        /// This handler only logs. It cannot keep the process alive.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception fException = e.ExceptionObject as Exception;
            if (fException == null)
                Trace.WriteLine(e.ExceptionObject == null ? "Null" : e.ExceptionObject.ToString(), "UnhandledException");
            else
                LogTraceListener.LogException(fException, "UnhandledException", false);
            Trace.WriteLineIf(e.IsTerminating, "CLR is terminating", "UnhandledException");
            Trace.Flush();
        }

        /// <summary>
        /// After the message box the message loop keeps running.
        /// </summary>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            LogMessage("Unexpected error in program occurred!", LogTraceListener.DetailLevels.Base);
            LogException(e.Exception);
            MessageBox.Show(Resource.AppMessage_UnexpectedError, ApplicationCaptionName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #region Logging

        /// <summary>
        /// Writes the message when aLevel is not above the level set by the settings.
        /// </summary>
        public static void LogMessage(string aMessage, LogTraceListener.DetailLevels aLevel)
        {
            LogTraceListener.WriteLog(aMessage, aLevel);
        }

        /// <summary>
        /// Messages without a level are ordinary user actions and steps (Medium).
        /// </summary>
        public static void LogMessage(string aMessage)
        {
            LogMessage(aMessage, LogTraceListener.DetailLevels.Medium);
        }

        public static void LogException(Exception aException)
        {
            // Only the first inner exception's message is logged, together with the outer stack
            // trace.
            if (aException.InnerException != null)
                Trace.WriteLine(string.Format("Unhandled exception with message: {0}\nInnerMessage: {1}\nStack trace: {2}",
                    aException.Message, aException.InnerException.Message, aException.StackTrace));
            else
                Trace.WriteLine(string.Format("Unhandled exception with message: {0}\nStack trace: {1}", aException.Message, aException.StackTrace));
        }

        public static void LogMethodName(LogTraceListener.MethodState aState)
        {
            // Skipping one frame makes frame 0 the caller of LogMethodName.
            StackTrace fStackTrace = new StackTrace(1);
            string fMethodName = fStackTrace.GetFrame(0).GetMethod().Name;
            LogMessage(string.Format("{0} {1}", fMethodName, aState), LogTraceListener.DetailLevels.Detail);
        }

        /// <summary>
        /// The localized name of a log level (EnumTypes key LogDetailLevel_&lt;level&gt;).
        /// </summary>
        public static string LogDetailLevelToText(LogTraceListener.DetailLevels aLevel)
        {
            return MessageLocalization.EnumTypes.LogDetailLevelsDescription(aLevel);
        }

        /// <summary>
        /// The localized name of a code list member (EnumTypes key &lt;EnumType&gt;_&lt;Member&gt;).
        /// </summary>
        public static string CodeListToText<TEnum>(TEnum aItem)
        {
            return MessageLocalization.EnumTypes.CodeListDescription<TEnum>(aItem);
        }

        #endregion

        #region Application

        /// <summary>
        /// The application name licence keys are issued for.
        /// </summary>
        public static ApplicationName ApplicationName
        {
            get { return ApplicationName.MivaLia; }
        }

        public static bool IsMivaLiaPersonal
        {
            get { return mIsMivaLiaPersonal; }
        }

        /// <summary>
        /// "MivaLia", or "MivaLia Personal" for the Personal edition: window captions, the data
        /// folder names and the settings and licence file names.
        /// </summary>
        public static string ApplicationCaptionName
        {
            get
            {
                return IsMivaLiaPersonal ?
                    String.Format("{0} {1}", Const.ApplicationName, Const.ApplicationNamePersonalPostfix) :
                    Const.ApplicationName;
            }
        }

        public static Image SplashScreenImage
        {
            get { return IsMivaLiaPersonal ? Resource.SplashScreenPersonal : Resource.SplashScreen; }
        }

        /// <summary>
        /// Program, system and database versions, one per line; shown in FormAbout.
        /// </summary>
        public static string SystemInformations
        {
            get { return mSystemInformations; }
            set { mSystemInformations = value; }
        }

        /// <summary>
        /// User settings; set by Settings.LoadSettings.
        /// </summary>
        public static Settings Settings
        {
            get { return mSettings; }
            set { mSettings = value; }
        }

        /// <summary>
        /// The database the configuration names (DatabaseSettings Platform, connection string
        /// ECDBConnectionString). Valid after Config.LoadConfiguration.
        /// </summary>
        public static DBDataConnectionParameters DBConnectionParameters
        {
            get
            {
                if (mDBConnectionParameters == null)
                {
                    mDBConnectionParameters = new DBDataConnectionParameters(Config.SectionDatabaseSettings.Platform, Config.ECDBConnectionString);
                }
                return mDBConnectionParameters;
            }
        }

        /// <summary>
        /// The company web service proxy, at the configured ClientWSUrl.
        /// </summary>
        public static ECWS.ClientWS ClientWS
        {
            get
            {
                if (mClientWS == null)
                {
                    mClientWS = new ECWS.ClientWS();
                    mClientWS.Url = Config.SectionParameterSettings.Client.ClientWSUrl;
                }
                return mClientWS;
            }
        }

        #endregion

        #region Forms

        public static FormMain FormMain
        {
            get { return mFormMain; }
        }

        public static FormVehicles FormVehicles
        {
            get { return mFormMain.FormVehicles; }
        }

        public static FormVehicleCard FormVehicleCard
        {
            get { return mFormMain.FormVehicleCard; }
        }

        public static FormPhotoGalery FormPhotoGalery
        {
            get { return mFormMain.FormPhotoGalery; }
        }

        #endregion

        #region Licence

        /// <summary>
        /// The licence verified at start (or after a new key was entered).
        /// </summary>
        public static LicenseKeyInformation LicenseInformation
        {
            get { return mLicenseInformation; }
            set { mLicenseInformation = value; }
        }

        /// <summary>
        /// The licence file, common to all users of the computer.
        /// </summary>
        public static string LicenseFileFullName
        {
            get { return Path.Combine(AppCommonDataDir, ApplicationCaptionName + Const.LicenseFileExtension); }
        }

        /// <summary>
        /// Earlier versions kept the licence in the user's data folder under
        /// Const.LicenseOldFileName; it is moved to LicenseFileFullName, replacing the file there.
        /// </summary>
        public static void MoveOldLicenseFileToNewDestination()
        {
            string lOldLicenseFile = Path.Combine(AppUserDataDir, Const.LicenseOldFileName);
            try
            {
                if (File.Exists(lOldLicenseFile))
                {
                    if (!Directory.Exists(AppCommonDataDir))
                    {
                        Directory.CreateDirectory(AppCommonDataDir);
                    }
                    File.Copy(lOldLicenseFile, LicenseFileFullName, true);
                    File.Delete(lOldLicenseFile);
                    LogMessage(String.Format("License file moved from {0} to {1}", lOldLicenseFile, LicenseFileFullName), LogTraceListener.DetailLevels.Base);
                }
            }
            catch (Exception ex)
            {
                LogMessage("Moving old license file failed!", LogTraceListener.DetailLevels.Base);
                LogException(ex);
            }
        }

        #endregion

        #region Files and folders

        public static string SettingsFileName
        {
            get { return ApplicationCaptionName + Const.SettingsFileExtension; }
        }

        /// <summary>
        /// Folder of the executable (help, language folders).
        /// </summary>
        public static string ApplicationPath
        {
            get { return Application.StartupPath; }
        }

        /// <summary>
        /// The user's data folder: settings file and log.
        /// </summary>
        public static string AppUserDataDir
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ApplicationCaptionName); }
        }

        /// <summary>
        /// Data common to all users of the computer: licence, photos, exports.
        /// </summary>
        public static string AppCommonDataDir
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), ApplicationCaptionName); }
        }

        /// <summary>
        /// Folder of the database file; the connection string's Database is relative to the
        /// executable's folder (Config.LoadConfiguration).
        /// </summary>
        public static string DatabasePath
        {
            get { return Path.Combine(ApplicationPath, Const.DatabaseFolderName); }
        }

        public static string DatabaseFilePath
        {
            get { return Path.Combine(DatabasePath, Const.DatabaseFileName); }
        }

        public static string DatabaseBackupPath
        {
            get { return Path.Combine(DatabasePath, Const.DatabaseBackupFolderName); }
        }

        /// <summary>
        /// Photos of the advertisements, as they are exported.
        /// </summary>
        public static string ExportPhotosPath
        {
            get { return Path.Combine(AppCommonDataDir, Const.ExportPhotosFolderName); }
        }

        /// <summary>
        /// Videos of the advertisements, as they are exported.
        /// </summary>
        public static string ExportVideosPath
        {
            get { return Path.Combine(AppCommonDataDir, Const.ExportVideosFolderName); }
        }

        /// <summary>
        /// Photos waiting in the photo gallery to be given to a vehicle.
        /// </summary>
        public static string PhotogaleryPath
        {
            get { return Path.Combine(AppCommonDataDir, Const.PhotogaleryFolderName); }
        }

        /// <summary>
        /// The company logo.
        /// </summary>
        public static string LogoPath
        {
            get { return Path.Combine(AppCommonDataDir, Const.LogoFolderName); }
        }

        /// <summary>
        /// XML and ZIP files made for an export.
        /// </summary>
        public static string ZipPath
        {
            get { return Path.Combine(AppCommonDataDir, Const.ZipTempFolderName); }
        }

        public static string HelpFilePath
        {
            get { return Path.Combine(Path.Combine(ApplicationPath, Const.HelpFolderName), Const.HelpCHMFileName); }
        }

        #endregion
    }
}
