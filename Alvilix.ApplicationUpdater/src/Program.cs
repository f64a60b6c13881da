/*
 * Entry point of the updater: it opens a timestamped trace log, reads command-line switches into
 * static fields, then builds FormMain from them and runs the Windows Forms message loop. The
 * static fields are also shared state: LogLevel filters every LogMessage call, and FormMain
 * exposes the running form to other classes. Unhandled errors from the UI thread and from the app
 * domain go into the same trace log.
 */
using System;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using Alvilix.Common;
using Alvilix.ApplicationUpdater.Resources;
using System.IO;

namespace Alvilix.ApplicationUpdater
{
    static class Program
    {
        static string mVersionListUri = String.Empty;
        static string mInstallLocation = String.Empty;
        static string mInstalledBuild = String.Empty;
        static CultureInfo mLanguage = null;
        static bool mDisplayError = false;
        static LogTraceListener.DetailLevels mLogLevel = LogTraceListener.DetailLevels.None;
        static FormMain mFormMain = null;

        /// <summary>
        /// Main entry point
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try {

                // The name holds the start time down to seconds, using only digits and separators,
                // and the path is relative, so the file is created in the current working
                // directory.
                string fLogFile = String.Format("Updater_{0}.log",
                    DateTime.Now.ToString("yyyyMMdd_HH-mm-ss", CultureInfo.CreateSpecificCulture("cs-CZ")));

                // The file is opened in append mode, so a second start within the same second adds
                // to the existing file instead of overwriting it.
                StreamWriter fLoggingStreamWriter = new StreamWriter(fLogFile, true, System.Text.Encoding.Default, 4096);
                LogTraceListener.InitializeLog(fLoggingStreamWriter);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // The form does not exist yet, so mFormMain is null here and the box has no owner
                // window; logging is then switched off.
                MessageBox.Show(mFormMain, ASUtils.GetResourceStringWithCR(Resource.MessageBox_LoggerCreatingFailed), Resource.Text_Error, MessageBoxButtons.OK);
                LogLevel = LogTraceListener.DetailLevels.None;
            }

            // These lines run before the arguments are parsed, so they are filtered by the default
            // level, not by a -loglevel value given on the command line.
            LogMessage("---------------- Updater started -----------------", LogTraceListener.DetailLevels.Base);
            LogMessage(String.Format("LogLevel={0}", LogLevel), LogTraceListener.DetailLevels.Base);
            LogCommandlineArguments(args);

            #region Parsovani parametru

            try
            {
                string fParameter = "";
                // With no arguments Main returns at the else branch, so no form is shown and only
                // the startup log lines are written.
                if (args.GetLength(0) > 0)
                    for (int i = 0; i < args.Length; i++)
                    {
                        // Only the switch name is normalized, so -Build, /build and /BUILD all
                        // match; the value read by args[++i] is kept as typed.
                        fParameter = args[i].ToLower().Replace('/', '-');
                        switch (fParameter)
                        {
                            case "-build": //posledni verze programu
                                // Each switch that takes a value moves i past that value. A switch
                                // given last with no value makes args[++i] throw
                                // IndexOutOfRangeException, which the outer catch logs, and any
                                // remaining arguments are not parsed.
                                mInstalledBuild = args[++i];
                                break;
                            case "-uri": //umisteni versionlist.xml souboru
                                mVersionListUri = args[++i];
                                break;
                            case "-lang": //nastaveni jazyka
                                mLanguage = new CultureInfo(args[++i]);
                                break;
                            case "-installlocation": //umisteni instalace
                                mInstallLocation = args[++i];
                                break;
                            case "-loglevel": //zapinani a vypinani logovani
                                try
                                {
                                    // Parsing ignores case and also accepts the enum's underlying
                                    // number as text; anything else goes to ShowInvalidParameters.
                                    mLogLevel = (LogTraceListener.DetailLevels)Enum.Parse(typeof(LogTraceListener.DetailLevels), args[++i], true);
                                }
                                catch //chybny parametr -> zobrazit chybove hlaseni
                                {
                                    ShowInvalidParameters();
                                }
                                break;
                            default: //chybny parametr -> zobrazit napovedu
                                // An unknown switch does not stop parsing; it only sets the flag
                                // handed to FormMain.
                                mDisplayError = true;
                                break;
                        }
                    }
                else
                    return;
            }
            catch (Exception ex) {
                LogException(ex);
            }
            #endregion

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            mFormMain = new FormMain(mLanguage, mDisplayError, mInstallLocation, mInstalledBuild, mVersionListUri);

            // Both handlers are attached after FormMain is constructed but before Application.Run,
            // so they cover the message loop, not the constructor call above.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.Run(mFormMain);
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception fException = e.ExceptionObject as Exception;
            // ExceptionObject is typed object and may hold a non-Exception value or null, which
            // are written as text instead.
            if (fException == null)
                Trace.WriteLine(e.ExceptionObject == null ? "Null" : e.ExceptionObject.ToString(), "UnhandledException");
            else
                LogTraceListener.LogException(fException, "UnhandledException", true);
            Trace.WriteLineIf(e.IsTerminating, "CLR is terminating", "UnhandledException");
            // The flush is explicit because the process may end right after this handler returns
            // when IsTerminating is true.
            Trace.Flush();
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Handling ThreadException keeps the Windows Forms message loop running, so the
            // application continues after the message box.
            LogMessage("Unexpected error in program occurred!", LogTraceListener.DetailLevels.Base);
            LogException(e.Exception);
            MessageBox.Show(Resource.ErrorMessage_UnexpectedError);
        }

        public static CultureInfo UICulture
        {
            get { return System.Threading.Thread.CurrentThread.CurrentUICulture; }
            set { System.Threading.Thread.CurrentThread.CurrentUICulture = value; }
        }

        public static LogTraceListener.DetailLevels LogLevel
        {
            get { return mLogLevel; }
            set { mLogLevel = value; }
        }

        public static FormMain FormMain
        {
            get { return mFormMain; }
        }

        public static void LogCommandlineArguments(string[] aArguments)
        {
            string fInputParameters = string.Empty;
            foreach (string fValue in aArguments)
            {
                // Every argument is followed by a space, so [-build, 5] logs as "-build 5 " with a
                // trailing blank; arguments are not quoted.
                fInputParameters += string.Format("{0} ", fValue);
            }
            LogMessage(string.Format("Input parameters: {0}", fInputParameters), LogTraceListener.DetailLevels.Base);
        }

        public static void LogMessage(string aMessage, LogTraceListener.DetailLevels aLevel)
        {
            // The comparison uses the enum's underlying values, so a message passes when its level
            // number is at most the current LogLevel.
            if (aLevel <= LogLevel)
                Trace.WriteLine(aMessage);
        }

        public static void LogMessageAndObject(string aMessage, object aObject, LogTraceListener.DetailLevels aLevel)
        {
            LogMessage(string.Format("{0}\r\n{1}", aMessage, Utils.ObjectToString(aObject)), aLevel);
        }

        public static void LogException(Exception aException)
        {
            // Writes regardless of LogLevel. Of the inner exception, only its message is included,
            // not its stack trace or any deeper inner exceptions.
            if(aException.InnerException != null)
                Trace.WriteLine(string.Format("Unhandled exception with message: {0}\nInnerMessage: {1}\nStack trace: {2}", 
                    aException.Message, aException.InnerException.Message, aException.StackTrace));
            else
                Trace.WriteLine(string.Format("Unhandled exception with message: {0}\nStack trace: {1}", aException.Message, aException.StackTrace));
        }

        public static void LogMethodName(LogTraceListener.MethodState aState)
        {
            // Skipping one frame drops LogMethodName itself, so frame 0 is its caller; a call from
            // Install with state X logs "Install X" at Detail level.
            StackTrace fStackTrace = new StackTrace(1);
            string fMethodName = fStackTrace.GetFrame(0).GetMethod().Name;
            LogMessage(string.Format("{0} {1}", fMethodName, aState), LogTraceListener.DetailLevels.Detail);
        }

        /// <summary>
        /// Zobrazi napovedu pro spusteni updateru
        /// </summary>
        public static void ShowInvalidParameters()
        {
            // The message ends with the authority part (host and any port) of the company web site
            // URI.
            MessageBox.Show(string.Format("{0} {1}", Resource.msg_InvalidParameters, Const.CompanyWebSite.Authority), Const.ApplicationName);
            System.Threading.Thread.CurrentThread.Abort();
        }        
    }
}
