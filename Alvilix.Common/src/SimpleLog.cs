/*
 * Appends lines, each prefixed with LogTraceListener's date-time stamp, to a file beside the
 * executing assembly, and reports write or close failures through LogTraceListener.LogException
 * instead of throwing them.
 */
using System;
using System.IO;
using System.Reflection;

namespace Alvilix.Common
{
    public sealed class SimpleLog
    {
        private StreamWriter documentLog;

        public SimpleLog(string aLogFileName)
        {
            
            // The file is opened in append mode, so earlier content is kept.
            documentLog = new System.IO.StreamWriter(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                aLogFileName), true,
                System.Text.Encoding.Default);
            // AutoFlush writes each line to the file as soon as it is written.
            documentLog.AutoFlush = true;
        }

        public void Close()
        {
            try
            {
                documentLog.Close();
            } catch (Exception e)
            {
                LogTraceListener.LogException(e);
            }
            // With the writer cleared, later WriteLine calls do nothing.
            documentLog = null;
        }
        public void WriteLine (String aText)
        {
            if (documentLog != null)
                try
                {
                    documentLog.WriteLine(LogTraceListener.DateTimeStamp(false) + aText);
                } catch (Exception e)
                {
                    LogTraceListener.LogException(e);
                }
        }
    }
}
