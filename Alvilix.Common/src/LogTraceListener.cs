using System;
using System.IO;
using System.Diagnostics;

namespace Alvilix.Common
{
    #region LogTraceListener
    /// <summary>
    /// Tøída pro podporu jednoduchého logování prostøednictvím trasovacího mechanizmu System.Diagnostics
    /// </summary>
    public class LogTraceListener: TextWriterTraceListener
    {
        #region Constants
        public const string cCategoryException = "Exception";
        public const string cCategoryFatalException = "FatalException";
        public const string cMessageCategoryBegin = "[";
        public const string cMessageCategoryEnd = "]";

        /// <summary>
        /// Event ID pro exceptions služby.
        /// </summary>
        public const int cServiceEventLogExceptionEventID = 10000;
        #endregion 

        #region Data
        /// <summary>
        /// Singleton instance listeneru.
        /// </summary>
        private static volatile LogTraceListener listener;

        public bool LogToConsole;


        /// <summary>
        /// Serverový event log.
        /// </summary>
        private static EventLog serviceEventLog;

        /// <summary>
        /// Úroveň detailu logu.
        /// </summary>
        private static DetailLevels mDetailLevel;
        #endregion Data

        #region Constructors
        public LogTraceListener(string aFileName) : base(aFileName)
        {
        }

        public LogTraceListener(TextWriter aWriter) : base (aWriter)
        {
        }
        #endregion Constructors

        #region Helper functions
        private static void InternalLogException(string aMessage, System.Exception aException, string aCategory, bool aWriteToEventLog)
        {
            try
            {
                // Thread termination exceptions are not logged.
                if (aException is BaseThread.ThreadTerminateException)
                    return;
                System.Diagnostics.Trace.WriteLine(cCategoryException + System.Environment.NewLine + aMessage, aCategory);
                if (aWriteToEventLog)
                    LogEventLog(aMessage, EventLogEntryType.Warning, cServiceEventLogExceptionEventID);
            } catch (Exception e)
            {
                // Any failure while logging is traced under the fatal category instead of being
                // thrown to the caller.
                Trace.WriteLine(e.ToString(), LogTraceListener.cCategoryFatalException);
            }
        }

        #endregion Helper functions

        #region TraceListner overriden functions

        /// <summary>
        /// Zapíše zprávu po řádcích s časovou značkou a případnou kategorií.
        /// </summary>
        private void InternalWriteLine(string aMessage, string aCategory)
        {
            if (this.Writer == null) return;
            // Each line of a multi-line message is written separately; only the first gets a
            // timestamp, later lines get a blank stamp of the same width.
            string[] lines = aMessage.Replace(Environment.NewLine, "\n").Split(new char[] { '\n' });
            bool firstLine = true;
            // aby se to do konzole neposílalo dvakrát
            bool logToConsole = this.LogToConsole;
            foreach (string line in lines)
            {
                string consolePrefix = null;
                if (logToConsole)
                {
                    consolePrefix = DateTimeStamp(!firstLine);
                    this.Writer.Write(consolePrefix);

                } else
                    this.Writer.Write(DateTimeStamp(!firstLine));
                firstLine = false;
                if (this.NeedIndent)
                {
                    this.WriteIndent();
                    if (logToConsole)
                    {
                        // The console copy gets the same indent as the file line.
                        for (int i = 0; i < this.IndentLevel * this.IndentSize; i++)
                            consolePrefix += " ";
                    }
                }
                if (aCategory != null)
                {
                    this.Writer.Write(cMessageCategoryBegin);
                    this.Writer.Write(aCategory);
                    this.Writer.Write(cMessageCategoryEnd);
                    if (logToConsole)
                    {
                        consolePrefix = consolePrefix + cMessageCategoryBegin  + aCategory + cMessageCategoryEnd;
                    }
                }
                this.Writer.WriteLine(line);
                this.NeedIndent = true;
                if (logToConsole)
                {
                    Console.Write(consolePrefix);
                    Console.WriteLine(line);
                }
            }
            // Flush after every message, which also lets DailyLogWriter move to a new day's file.
            this.Writer.Flush();
        }
        #endregion TraceListner overriden functions

        #region LogTraceListener public functions, methods
        /// <summary>
        /// Úroveň detailu logování.
        /// </summary>
        public DetailLevels Detail
        {
            get
            {
                return mDetailLevel;
            }
            set
            {
                //vidět vždycky
                WriteLog(String.Format("Log detail level changed from {0} to {1}", LogTraceListener.mDetailLevel.ToString(), value.ToString()), DetailLevels.Base);
                mDetailLevel = value;
            }
        }

        #endregion LogTraceListener public functions, methods

        #region LogTraceListener public functions - statical methods
        #region public DateTime to string formaters

        /// <summary>
        /// Zajištění současný properties formatu užívaného pro logování - obsahuje datum a čas. Je centralizováno pro toto.
        /// </summary>
        /// <param name="aEmptyPrefix">pokud true - nevyplňuje obsah datem</param>
        /// <returns>String obsahující formátovač pro výpisy dat</returns>
        public static string DateTimeStamp(bool aEmptyPrefix)
        {
            // The blank stamp is as wide as "dd.MM.yyyy HH:mm:ss |", so follow-on lines stay
            // aligned.
            return aEmptyPrefix ? 
                           "                    |" : 
                           DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss |");
        }

        #endregion
        public override void WriteLine(string message)
        {
            InternalWriteLine(message, null);

        }
        public override void WriteLine (string message, string category)
        {
            InternalWriteLine(message, category);
        }
        /// <summary>
        /// Inicializuje log a tracing component.
        /// </summary>
        /// <param name="aDetail">Úroveň detailu logování</param>
        public static void InitializeLog(DetailLevels aDetail)
        {
            // Only the first call has an effect; later calls keep the listener and detail level
            // already set.
            if (listener == null)
            {
                ApplicationLogSection cfgSection = ApplicationLogSection.ApplicationLog;
                // Without an "ApplicationLog" section no listener is created, and trace output
                // goes only to other listeners.
                if (cfgSection == null)
                    return;
                // CompanyDir is joined by plain concatenation, so it must begin with a path
                // separator to form a subfolder.
                string rootDir = String.Format(@"{0}{1}",
                    System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData),
                    cfgSection.CompanyDir);
                listener = new LogTraceListener(new DailyLogWriter(rootDir, cfgSection.Prefix, cfgSection.FileExtension));
                Trace.Listeners.Add(listener);
                LogTraceListener.mDetailLevel = aDetail;
            }
        }
        public static void InitializeLog()
        {
            ApplicationLogSection cfgSection = ApplicationLogSection.ApplicationLog;
            if (cfgSection == null)
            {
                InitializeLog(DetailLevels.Base);
                return;
            }
            InitializeLog((DetailLevels)cfgSection.Detail);
        }

        /// <summary>
        /// This overload leaves the detail level as it is; its default value is None, which makes
        /// WriteLog drop every message.
        /// </summary>
        public static void InitializeLog(TextWriter aWriter)
        {
            if (listener == null)
            {
                listener = new LogTraceListener(aWriter);
                Trace.Listeners.Add(listener);
            }
        }
        /// <summary>
        /// Uzavírá log, uvolňuje TraceListener. Nikdy už TraceListenr není použitelný!
        /// </summary>
        public static void CloseLog()
        {
            if (listener != null)
            {
                Trace.Listeners.Remove(listener);
                listener.Close();
                listener = null;
                // The event log is cleared too, so it has to be assigned again after logging is
                // set up again.
                serviceEventLog = null;
            }
        }


        /// <summary>
        /// Zápis do event logu. Slouží pro zápis chyb, pokud je serbisová událost. Event log je definován pro vlastní službu.
        /// </summary>
        /// <param name="aMessage">Message to log</param>
        /// <param name="aType">Entry type</param>
        /// <param name="aEventID">error ID</param>
        public static void LogEventLog(string aMessage, EventLogEntryType aType, int aEventID)
        {
            // Nothing reaches the event log until ServiceEventLog has been assigned.
            if (serviceEventLog == null)
                return;
            // logování naopak zapíšu (event log)
            try
            {
                serviceEventLog.WriteEntry(aMessage, aType, aEventID);

            } catch (Exception e)
            {
                Trace.WriteLine(e.ToString(), LogTraceListener.cCategoryFatalException);
            }
        }
        public static void WriteLog(string message, DetailLevels aDetail)
        {
            WriteLog(message, null, aDetail);
        }

        public static void WriteLog(string message, string category, DetailLevels aDetail)
        {
            // A message is written only when its level is not None and not above the current
            // level; with the level at None nothing is written.
            if (aDetail > LogTraceListener.mDetailLevel || aDetail == DetailLevels.None)
                return;
            Trace.WriteLine(message, category);

        }


        public static void LogException(System.Exception aException)
        {
            if (aException == null)
                return;
            // Exceptions go to the event log by default; only the overload with aWriteToEventLog
            // can turn that off.
            InternalLogException(aException.ToString(), aException, null, true);
        }
        public static void LogException(System.Exception aException, string aCategory)
        {
            if (aException == null)
                return;
            InternalLogException(aException.ToString(), aException, aCategory, true);
        }

        public static void LogException(System.Exception aException, string aCategory, bool aWriteToEventLog)
        {
            if (aException == null)
                return;
            InternalLogException(aException.ToString(), aException, aCategory, aWriteToEventLog);
        }

        #endregion LogTraceListener public functions - statical methods

        #region Public properties
        /// <summary>
        /// Získá singleton instanci tohoto object, pokud ještě existuje. Pokud už bylo zlikvidováno, nejde získat.
        /// </summary>
        public static LogTraceListener Listener
        {
            get { return listener; }
        }
        /// <summary>
        /// Získá název log souboru - jméno spuštěného programu + .log
        /// </summary>
        public static string LogFileName
        {
            get
            {
                return Path.ChangeExtension(Process.GetCurrentProcess().MainModule.FileName, ".log");
            }
        }

        /// <summary>
        /// Serverový event log.
        /// </summary>
        public static EventLog ServiceEventLog
        {
            get { return serviceEventLog; }
            set { serviceEventLog = value; }
        }

        #endregion Public properties

        /// <summary>
        /// Metoda, pro kterou se offerují zprávy z logu, pro jasnou identifikaci typu zprávy z programu.
        /// </summary>
        public enum MethodState
        {
            /// <summary>
            /// Začátek volání metody.
            /// </summary>
            Begin = 1,

            /// <summary>
            /// Konec volání metody.
            /// </summary>
            End = 2,

            /// <summary>
            /// nedefinováno => používá se pro obecné logování zpráv.
            /// </summary>
            None = 255,
        }

        /// <summary>
        /// Úrovně detailu log souborů.
        /// </summary>
        public enum DetailLevels
        {
            /// <summary>
            /// nic se neloguje
            /// </summary>
            [LogDetailLevelsDescription]
            None = 0,
            /// <summary>
            /// Jen hlavní zprávy.
            /// </summary>
            [LogDetailLevelsDescription]
            Base = 1,
            /// <summary>
            /// Podrobnější zprávy.
            /// </summary>
            [LogDetailLevelsDescription]
            Medium = 2,
            /// <summary>
            /// Max possible information.
            /// </summary>
            [LogDetailLevelsDescription]
            Detail = 3
        }


        /// <summary>
        /// Atribut, jehož cílem je zapisování popisů hodnot prvků výčtu detailu logování <see cref="LogTraceListener.DetailLevels"/>.
        /// </summary>
        [AttributeUsageAttribute(AttributeTargets.Field, AllowMultiple=false)]
        public class LogDetailLevelsDescriptionAttribute: Attribute
        {
            public LogDetailLevelsDescriptionAttribute()
            {
            }

        }
        #endregion LogTraceListener
    }
}
