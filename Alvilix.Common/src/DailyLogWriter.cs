using System;
using System.Text;
using System.IO;
using System.IO.Compression;

namespace Alvilix.Common
{
    #region DailyLogWriter Class

    /// <summary>
    /// Zápis logu do log souboru, který je otevřen v režimu APPEND.<p/>
    /// File log have name format root\YYYY-MM\prefix YYYY-MM-DD suffix
    /// </summary>
    public class DailyLogWriter : TextWriter
    {
        /// <summary>
        /// Actual log.
        /// </summary>
        private StreamWriter activeWriter;

        /// <summary>
        /// Datum, pro který je vytvořen log.
        /// </summary>
        private DateTime activeWriterDate = DateTime.MinValue;

        /// <summary>
        /// Formatovač jména log souboru.
        /// </summary>
        private IApplicationLogFileNameFormatter logNameFormatter;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="aRootDir">Kořenový adresář logu</param>
        /// <param name="aFileNamePrefix">Prefix log souborů</param>
        /// <param name="aFileExtension">Přípona log souborů</param>
        public DailyLogWriter(string aRootDir, string aFileNamePrefix, string aFileExtension)
        {
            // The writer always uses the daily layout: root\yyyy-MM\prefix yyyy-MM-dd extension.
            logNameFormatter = new DailyLogFileNameFormatter(aRootDir, aFileNamePrefix, aFileExtension);
                
            // The file for today is opened at once, so a failure to create the folder or file
            // shows up in the constructor.
            CreateActiveWriter();
        }

        /// <summary>
        /// Create new log (active writer), when is necessary.
        /// </summary>
        private void CreateActiveWriter()
        {
            // Locking on the instance makes concurrent calls that notice a new day open only one
            // file.
            lock (this)
            {
                // obtain actual date
                DateTime actDate = DateTime.Now.Date;
                // A new file is opened on first use and whenever the local date has changed since
                // the last open.
                if (this.activeWriter == null || this.activeWriterDate != actDate)
                {
                    this.CloseActiveWriter();
                    // check, if directory for  actual date exists
                    string destDir = logNameFormatter.FormatFileDir(actDate);
                    if (!Directory.Exists(destDir))
                        Directory.CreateDirectory(destDir);
                    // create new log writer for an actual date
                    string fileName = logNameFormatter.FormatFileName(actDate);
                    // Append mode keeps earlier entries of the same day when the program restarts.
                    this.activeWriter = new StreamWriter(fileName, true, Encoding, 4096);
                    this.activeWriterDate = actDate;
                }
            }
        }
        /// <summary>
        /// Uzavře stávající log.
        /// </summary>
        private void CloseActiveWriter()
        {
            if (this.activeWriter != null)
            {
                this.activeWriter.Close();
                this.activeWriter = null;
                // Resetting the date makes the next CreateActiveWriter open a file again.
                this.activeWriterDate = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Destruktor = uzavře už nepotřebný log.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                CloseActiveWriter();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Aktuálně používaný zapisovač.
        /// </summary>
        public TextWriter ActiveWriter
        {
            get
            {
                if (this.activeWriter != null)
                    return this.activeWriter;
                // After Dispose every write fails with ObjectDisposedException instead of silently
                // doing nothing.
                throw new ObjectDisposedException("ActiveWriter", "Writer closed");
            }
        }

        #region TextWriter overriden members


        /// <summary>
        /// Encoding for the log - values from common .NET Encodes.
        /// </summary>
        public override Encoding Encoding
        {
            get { return Encoding.Default; }
        }

        /// <summary>
        /// Flush buffered data for active log
        /// </summary>
        public override void Flush() 
        {
            if (this.activeWriter != null)
            {
                // The switch to a new day happens only on Flush, so writes after midnight stay in
                // the previous day's file until the next flush.
                this.activeWriter.Flush();
                // create new active log, if day is over - must to principle of time initialization
                // of new log with line as base for day information
                this.CreateActiveWriter();
            }
        }

        /// <summary>
        /// Write to active log one char
        /// </summary>
        /// <param name="value">Character to dump into log.</param>
        public override void Write(char value)
        {
            this.ActiveWriter.Write(value);
        }


        /// <summary>
        /// Write to active log buffer.
        /// </summary>
        /// <param name="buffer">Buffer data to save into log</param>
        /// <param name="index">first index to data in buffer </param>
        /// <param name="count">count of data to dum into log</param>
        public override void Write(char[] buffer, int index, int count)
        {
            this.ActiveWriter.Write(buffer, index, count);
        }
#endregion
    }
    #endregion DailyLogWriter Class
}
