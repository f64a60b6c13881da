/*
 * Runs a Windows Installer package install or a product uninstall through msi.dll and turns the
 * installer's callback messages into progress, file and error events. Install first writes the
 * target folder into the package's Property table. It then registers ExternalUIHandler, turns off
 * the built-in dialogs and runs MsiInstallProduct; Uninstall does the same registration around
 * MsiConfigureProduct. While the native call runs, ExternalUIHandler sorts each message by kind
 * and passes it to a ParseMessage method. Those methods move the shared CurrentAction state,
 * update five ProgressBar objects kept as counters, and raise the On... events for progress,
 * copied files, errors and completion.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System;
using System.Windows.Forms;
using System.Text;
using Alvilix.Common;
using Alvilix.ApplicationUpdater.Resources;
using Alvilix.ApplicationUpdater.MSI;
using Alvilix.Controls;

namespace Alvilix.ApplicationUpdater
{
    /// <summary>
    /// Progress bars and mAction keep their values across calls; neither Install nor Uninstall
    /// resets mProgressTotal, so a second operation on the same instance starts from where the
    /// first one left it.
    /// </summary>
    public class MSInstaller
    {
		#region DLLs
		public const string MSIDll = ("msi.dll"); 
		#endregion

        /// <summary>
        /// Amount added to mProgressTotal when a phase ends. On a fresh instance the total goes
        /// from 32 to 48 after validation and to 64 after copying, and ParseMessageTerminate then
        /// sets it to its Maximum (100 by default). An uninstall goes from 32 to 48.
        /// </summary>
        public const int TotalProgressStep = 16;

        // Message filter passed to the external UI handler
        private const int ExternalUIMessageFilter = 32767;

		#region enums

		#region Action
		/// <summary>
        /// These are the possible states of overall installation.
		/// </summary>
        public enum Action
        {
            /// <summary>
            /// The numeric order matters: ParseMessageTerminate treats any value from
            /// InstallingStarted through FinishJobsFinished as an unfinished install and reports an
            /// error for it. Reordering these members or inserting one between them changes which
            /// states count as failures.
            /// </summary>
            UninstallingStarted = 0,
            UninstallingFinished,
            InstallingStarted,
            ValidatingStarted, 
            ValidatingFinished,
            CopyingStarted,
            CopyingFinished,
            FinishJobsStarted,
            FinishJobsFinished,
            InstallingFinished,
            /// <summary>
            /// No action to do
            /// </summary>
            None = 255,
        }
		#endregion

		//Main installation proceses
		#region InstallType
		/// <summary>
		/// The type of the installation - user is installing; user is repairing; 
		/// user is uninstalling; user is updating to higher version/subversion...
		/// </summary>
		internal enum InstallType
		{
			/// <summary>
			/// User is installing the product for first time
			/// </summary>
			Install = 1,
			/// <summary>
			/// User is uninstalling
			/// </summary>
			Uninstall = 2,
			/// <summary>
			/// User is reinstalling
			/// </summary>
			Reinstall = 3,
			/// <summary>
			/// No installation progress
			/// </summary>
			None = 255
		}
		#endregion
		#endregion

		#region delegates
        /// <summary>
        /// Shape of the native external UI callback: the installer passes back the context given to
        /// MsiSetExternalUI, a message type whose top byte holds the message kind, and the message
        /// text.
        /// </summary>
        public delegate IntPtr InstallUIHandler(IntPtr context, uint messageType, string message);
        /// <summary>
        /// Handler shapes for the five public events; each one receives this installer as sender.
        /// </summary>
        public delegate void ProgressChangedEventHandler(Object sender, ProgressEventArgs e);
        public delegate void CopyingFileChangedEventHandler(Object sender, FileEventArgs e);
        public delegate void InstallErrorEventHandler(Object sender, InstallErrorEventArgs e);
        public delegate void InstallCompletedEventHandler(Object sender, EventArgs e);
        public delegate void UninstallCompletedEventHandler(Object sender, EventArgs e);
        #endregion

		#region Private Fileds
        /// <summary>
        /// Backing delegates for the custom event accessors below; the add and remove accessors
        /// combine into these fields, and the protected raise methods invoke them.
        /// </summary>
        private ProgressChangedEventHandler OnProgressChangedEvent;
        private CopyingFileChangedEventHandler OnCopyingFileChangedEvent;
        private InstallErrorEventHandler OnInstallErrorEvent;
        private InstallCompletedEventHandler OnInstallCompletedEvent;
        private UninstallCompletedEventHandler OnUninstallCompletedEvent;

        /// <summary>
        /// State shared by all the message parsers: each ParseMessage method reads it to decide
        /// what a message means and moves it forward. After construction it is read and written
        /// only through CurrentAction.
        /// </summary>
        private MSInstaller.Action mAction = MSInstaller.Action.None;
        /// <summary>
        /// Set to Install or Uninstall at the start of each call; ParseMessageActionStart reads it
        /// so that it can ignore action-start messages during an uninstall.
        /// </summary>
        private MSInstaller.InstallType mInstallType = MSInstaller.InstallType.None;

        /// <summary>
        /// Each bar is a counter for one phase and is never placed on a form here. Subscribers
        /// receive these same instances through ProgressEventArgs and read Value and Maximum from
        /// them.
        /// </summary>
        private ProgressBar mProgressUninstall = new ProgressBar();
        private ProgressBar mProgressValidation = new ProgressBar();
        private ProgressBar mProgressCopyingFiles = new ProgressBar();
        private ProgressBar mProgressFinishJobs = new ProgressBar();
        private ProgressBar mProgressTotal = new ProgressBar();

        private bool mUninstallError = false;
		#endregion

		#region Constructor
        /// <summary>
        /// Creates a new Instaler object.
        /// </summary>
        public MSInstaller()
        {
            // The overall bar starts with 32 already filled out of the default Maximum of 100;
            // later phases add to this value instead of setting it.
            mProgressTotal.Value = 32;
        }
		#endregion

		#region Installation Routines
        /// <summary>
		/// Installs the specified package.
		/// </summary>
        /// <param name="aPackageName">Name of package.</param>
        public void Install(string aPackageName, string aInstallLocation)
		{
            Program.LogMessage("Installing started!", LogTraceListener.DetailLevels.Medium);
            mInstallType = InstallType.Install;
            CurrentAction = Action.InstallingStarted;
		    
            IntPtr DBHandle = IntPtr.Zero;
            // Opens the package file itself in transacted mode, so the INSTALLLOCATION row written
            // below reaches the file only when MsiDatabaseCommit runs.
            uint retVal = MsiOpenDatabase(aPackageName, DBPersist.MSIDBOPEN_TRANSACT, out DBHandle);

            Program.LogMessage(String.Format("MsiOpenDatabase return value={0}", retVal), LogTraceListener.DetailLevels.Medium);

            if (retVal == 0)
            {
                IntPtr View = IntPtr.Zero;
                // The ? marker is filled from field 1 of the record built below, so the target
                // folder is passed as a parameter and never spliced into the SQL text.
                string sqlQuery = "INSERT INTO Property (Value, Property) VALUES (?,'INSTALLLOCATION')";
                retVal = MsiDatabaseOpenView(DBHandle, sqlQuery, out View);

                Program.LogMessage(String.Format("MsiDatabaseOpenView return value={0}", retVal), LogTraceListener.DetailLevels.Medium);

                // A record with one field; field 1 supplies the value for the single ? in the
                // query.
                IntPtr Record = MsiCreateRecord(1);
                MsiRecordSetString(Record, 1, aInstallLocation);
                retVal = MsiViewExecute(View, Record);

                Program.LogMessage(String.Format("MsiViewExecute return value={0}", retVal), LogTraceListener.DetailLevels.Medium);

                retVal = MsiViewClose(View);

                Program.LogMessage(String.Format("MsiViewClose return value={0}", retVal), LogTraceListener.DetailLevels.Medium);

                // Writes the inserted row back into the package file, so MsiInstallProduct below
                // reads the chosen folder as the INSTALLLOCATION property.
                retVal = MsiDatabaseCommit(DBHandle);

                Program.LogMessage(String.Format("MsiDatabaseCommit return value={0}", retVal), LogTraceListener.DetailLevels.Medium);
            }

            // Closes the database, view and record handles opened above before the package is
            // opened again for installing. It runs even when MsiOpenDatabase failed.
            retVal = MsiCloseAllHandles();

            Program.LogMessage(String.Format("MsiCloseAllHandles return value={0}", retVal), LogTraceListener.DetailLevels.Medium);

            //Start Msi UI 
            InstallUIHandler UIHandler = new InstallUIHandler(ExternalUIHandler);
            // Registers ExternalUIHandler for the message kinds chosen by the filter. The delegate
            // is kept in a local variable so that GC.KeepAlive below can keep it reachable.
            MsiSetExternalUI(UIHandler, ExternalUIMessageFilter, IntPtr.Zero);

            // Turns off the installer's own dialogs, so every message reaches only
            // ExternalUIHandler.
            int lMSIReturnValue = MsiSetInternalUI(InstallUILevel.None, 0);

            Program.LogMessage(String.Format("MsiSetInternalUI return value={0}", lMSIReturnValue), LogTraceListener.DetailLevels.Medium);

            try
            {
                // Blocks until the installation ends. Every progress, error and terminate message
                // arrives through ExternalUIHandler during this call, so all events are raised
                // before it returns. The return code is only logged; failures reach subscribers
                // through OnInstallError, raised by the message handlers.
                lMSIReturnValue = MsiInstallProduct(aPackageName, "");

                Program.LogMessage(String.Format("MsiInstallProduct return value={0}", lMSIReturnValue), LogTraceListener.DetailLevels.Medium);

                // Native code holds only an unmanaged pointer to the delegate, so without this the
                // garbage collector could reclaim UIHandler while MsiInstallProduct is still
                // calling it.
                GC.KeepAlive(UIHandler);
            }
            catch (Exception ex)
            {
                // Exceptions from the install call or its logging are only logged here, so this
                // path raises neither OnInstallCompleted nor OnInstallError.
                Program.LogMessage("Error in install procedure!", LogTraceListener.DetailLevels.Medium);
                Program.LogException(ex);
            }
		}

        /// <summary>
        /// Removes the product identified by aProductID, using the same external UI setup as
        /// Install. Progress arrives through the UninstallingStarted branches of the parsers, and
        /// OnUninstallCompleted is raised after MsiConfigureProduct returns.
        /// </summary>
        public void Uninstall(string aProductID)
        {
            Program.LogMessage("Uninstalling started!", LogTraceListener.DetailLevels.Medium);
            mInstallType = InstallType.Uninstall;
            CurrentAction = Action.UninstallingStarted;

            // Starts the uninstall counter at Maximum 1; each progress message then raises both
            // Maximum and Value by one. Example on a fresh instance: Value 0, then three messages
            // give 3 of 4, and Terminate sets 4 of 4.
            mProgressUninstall.Maximum = 1;

            //Start Msi UI 
            InstallUIHandler UIHandler = new InstallUIHandler(ExternalUIHandler);
            MsiSetExternalUI(UIHandler, ExternalUIMessageFilter, IntPtr.Zero);

            int lMSIReturnValue = MsiSetInternalUI(InstallUILevel.None, 0);

            Program.LogMessage(String.Format("MsiSetInternalUI return value={0}", lMSIReturnValue), LogTraceListener.DetailLevels.Medium);

            uint rVal = 0;
            // InstallState.Absent asks the installer to remove the product; the call returns only
            // when the removal has ended.
            rVal = MsiConfigureProduct(aProductID, Convert.ToInt32(InstallLevel.Maximum), Convert.ToInt32(InstallState.Absent));

            Program.LogMessage(String.Format("MsiConfigureProduct return value={0}", rVal), LogTraceListener.DetailLevels.Medium);

            GC.KeepAlive(UIHandler);
        
            // Raised whatever rVal holds, so subscribers learn of failures only from
            // OnInstallError events raised during the call.
            UninstallCompleted(new EventArgs());
        }
		#endregion

		#region MSI method's wrappers
        /// <summary>
        /// Reads a property from an open install session into a 1024-character buffer. pchValueBuf
        /// passes the buffer size in and receives the written length, and the method returns
        /// whatever text the buffer holds.
        /// </summary>
        private string GetProperty(IntPtr aInstallHandle, string propertyName)
        {
            StringBuilder pValueBuf = new StringBuilder(1024);
            int pchValueBuf = 1024;

            //Retrieves the value of a property from the property table based on a specified property name.
            MsiGetProperty(aInstallHandle, propertyName, pValueBuf, ref pchValueBuf);
            return pValueBuf.ToString();
        }
        
        private string GetString(IntPtr recordHandle, int field)
        {
            // Sizes the buffer as the field's data length plus one for the terminating null that
            // MsiRecordGetString writes. For a 10-character field the capacity is 11, and count
            // passes 11 in.
            StringBuilder data = new StringBuilder(DataSize(recordHandle, field) + 1);
            uint count = (uint)data.Capacity;

            //Retrieves a stream data type from a record.
            MsiRecordGetString(recordHandle, (uint)field, data, ref count);
            return data.ToString();
        }

        /// <summary>
        /// Length of the field's data as reported by MsiRecordDataSize; GetString adds one to it
        /// for the null.
        /// </summary>
        private int DataSize(IntPtr recordHandle, int field)
        {
            return (int)MsiRecordDataSize(recordHandle, (uint)field);
        }
		#endregion

		#region Non-wrapped methods
		/// <summary>
		/// Moves the state to ValidatingStarted only when the action-start text ends with the given
		/// phrase. During an uninstall, every action-start message is ignored; otherwise the state
		/// could leave UninstallingStarted, and the uninstall branch of ParseMessageProgress would
		/// stop counting.
		/// </summary>
		private void ParseMessageActionStart(string aMessage)
        {
		    try{
                if (mInstallType == InstallType.Uninstall) {
                    return; 
                }
               
                if (aMessage.EndsWith("Validating install"))
                {
                    this.CurrentAction = Action.ValidatingStarted;
                }
            }catch {
                // Reached for a null message, because EndsWith is called on it; the message is
                // dropped after logging.
                Program.LogMessage("Error in ActionStart!", LogTraceListener.DetailLevels.Medium);
            }
		}

		/// <summary>
		/// Parses the progress messages width-progress bar state machine
		/// </summary>
		/// <param name="aMessage">Inup message</param>
		private void ParseMessageProgress(string aMessage)
        {
            // Which bar changes depends only on CurrentAction. The same message shape is read as
            // validation steps, copied bytes, finishing jobs or uninstall ticks, depending on the
            // phase.
            try {
                // -1 marks a field the message did not carry, so a short message matches none of
                // the numeric tests below and falls into the else branches.
                int messageType = -1;
                int stepType = -1;
                int stepSize = -1;
                int messageDataType = -1;

                if (!String.IsNullOrEmpty(aMessage)) {
                    // Progress text comes as numbered pairs. For example, "1: 2 2: 4096 3: 0 4: 0"
                    // splits into "1:", "2", "2:", "4096", "3:", "0", "4:", "0", so indexes 1, 3,
                    // 5 and 7 hold the values of fields 1 to 4. A non-numeric value throws in
                    // Convert.ToInt32, and the catch skips the whole message.
                    string[] parsedSubstrings = aMessage.Split(' ');

                    // get the message type
                    messageType = parsedSubstrings.Length > 1 ? Convert.ToInt32(parsedSubstrings[1]) : messageType;

                    // get the step size
                    stepSize = parsedSubstrings.Length > 3 ? Convert.ToInt32(parsedSubstrings[3]) : stepSize;

                    // get the step type
                    stepType = parsedSubstrings.Length > 5 ? Convert.ToInt32(parsedSubstrings[5]) : stepType;

                    // get the message data type
                    messageDataType = parsedSubstrings.Length > 7 ? Convert.ToInt32(parsedSubstrings[7]) : messageDataType;
                }

                // Only ValidatingStarted, CopyingStarted, FinishJobsStarted and
                // UninstallingStarted change anything; in every other state, InstallingStarted
                // included, progress messages are ignored.
                switch (this.CurrentAction)
                {
                    case Action.ValidatingStarted:
                        // Type 0 starts the validation range: Maximum takes field 2 and Value
                        // restarts at 1. Example: "1: 0 2: 500" gives Value 1 of 500.
                        if (messageType == 0)
                        {
                            mProgressValidation.Value = 1;
                            mProgressValidation.Maximum = stepSize;

                            this.ProgressChanged(new ProgressEventArgs(CurrentAction, mProgressValidation));
                        }
                        else if (messageType == 2)
                        {
                            // Adds field 2 but stops at Maximum, because ProgressBar.Value throws
                            // when set above Maximum. Example: Value 450 of 500 plus a step of 100
                            // gives 500, not 550.
                            if (mProgressValidation.Value + stepSize <= mProgressValidation.Maximum)
                            {
                                mProgressValidation.Value += stepSize;
                            }
                            else{
                                mProgressValidation.Value = mProgressValidation.Maximum;
                            }
                            this.ProgressChanged(new ProgressEventArgs(CurrentAction, mProgressValidation));
                        }
                        else
                        {
                            // Any other type, including a missing field 1 (-1), ends validation
                            // without touching mProgressTotal. If this branch runs before the
                            // "Return value" info line, ParseMessageInfo no longer sees
                            // ValidatingStarted and adds no step for validation.
                            this.CurrentAction = Action.ValidatingFinished;
                        }
                        break;
                    case Action.CopyingStarted:

                        // Type 2 with field 4 equal to 0 is read as bytes copied. The bytes are
                        // turned into whole kilobytes to match the per-file Maximum set in
                        // ParseMessageActionData; with the example above, 4096 bytes become 4.
                        if (messageType == 2 && messageDataType == 0)
                        {
                            int stepKilobytes = stepSize / 1024;
                            // A step under 1024 bytes gives 0 kilobytes and, like a step that
                            // would pass Maximum, sets the bar full. Example: Value 150 of 200
                            // plus 65536 bytes adds 64, and 214 is over 200, so Value becomes 200.
                            if (mProgressCopyingFiles.Value + stepKilobytes <= mProgressCopyingFiles.Maximum && stepKilobytes > 0)
                            {
                                mProgressCopyingFiles.Value += stepKilobytes;
                            }
                            else {
                                mProgressCopyingFiles.Value = mProgressCopyingFiles.Maximum;
                            }
                            this.ProgressChanged(new ProgressEventArgs(CurrentAction, mProgressCopyingFiles));
                        }
                        else if (messageType != 1 || messageDataType != 1)
                        {
                            if (mProgressCopyingFiles.Value == mProgressCopyingFiles.Maximum)
                            {
                                this.CurrentAction = Action.CopyingFinished;
                                mProgressTotal.Value += MSInstaller.TotalProgressStep;
                                this.ProgressChanged(new ProgressEventArgs(CurrentAction, mProgressTotal));

                                this.CurrentAction = Action.FinishJobsStarted;
                                // The finishing bar starts at Maximum 1 and grows by one with each
                                // later progress message.
                                mProgressFinishJobs.Maximum = 1;
                                this.ProgressChanged(new ProgressEventArgs(CurrentAction, mProgressFinishJobs));

                            }
                        }
                        break;
                    case Action.FinishJobsStarted:
                        // Value trails Maximum by one while messages arrive. On a fresh instance,
                        // five messages give 5 of 6, and ParseMessageTerminate then sets 6 of 6.
                        mProgressFinishJobs.Maximum++;
                        mProgressFinishJobs.Value++;
                        this.ProgressChanged(new ProgressEventArgs(CurrentAction, mProgressFinishJobs));
                        break;
                    case Action.UninstallingStarted:
                        // Same counting as the finishing phase, on the bar that Uninstall reset to
                        // Maximum 1.
                        mProgressUninstall.Maximum ++;
                        mProgressUninstall.Value++;
                        this.ProgressChanged(new ProgressEventArgs(CurrentAction, mProgressUninstall));
                        break;
                    case Action.ValidatingFinished:
                        break;
                    case Action.CopyingFinished:
                        break;
                    case Action.None:

                        break;
                }
            }catch(Exception ex) {
                // Unlike the other parsers, this one logs the exception object itself, including
                // format errors from Convert.ToInt32.
                Program.LogException(ex);
                Program.LogMessage("Error in Progress!", LogTraceListener.DetailLevels.Medium);
            }
		}
        
        /// <summary>
        /// Detects the start and the result of the InstallValidate action from info log lines. Both
        /// tests run on the same message, so a line that switches the state to ValidatingStarted is
        /// also checked for a return value at once.
        /// </summary>
        private void ParseMessageInfo(string aMessage)
        {
		    try{
                if (this.CurrentAction == Action.InstallingStarted && aMessage.StartsWith("Action start") && aMessage.EndsWith("InstallValidate."))
                {
                    this.CurrentAction = Action.ValidatingStarted;
                }

                if (this.CurrentAction == Action.ValidatingStarted)
                {
                    // "Return value 1." is treated as success: validation ends, and the total bar
                    // gains one step, for example from 32 to 48 on a fresh instance.
                    if (aMessage.EndsWith("Return value 1."))
                    {
                        this.CurrentAction = Action.ValidatingFinished;
                        mProgressTotal.Value += MSInstaller.TotalProgressStep;
                        this.ProgressChanged(new ProgressEventArgs(CurrentAction, mProgressTotal));
                    }
                    else if (aMessage.EndsWith("Return value 0."))
                    {
                        // The single-argument constructor leaves the event's Action at its
                        // default. Moving to None (255) puts the state outside the range that
                        // ParseMessageTerminate reports as an unfinished install.
                        this.InstallError(new InstallErrorEventArgs(Resource.ErrorMessage_ValidationFailed));
                        this.CurrentAction = Action.None;
                    }
                }
            }catch {
                // Exceptions, for example from a null message, are logged, and the message is
                // dropped.
                Program.LogMessage("Error in MessageInfo!", LogTraceListener.DetailLevels.Medium);
            }
		}
        
        /// <summary>
        /// Turns each per-file action-data record into a reset of the copying bar and a
        /// CopyingFileChanged event. The first such record also moves the state to CopyingStarted,
        /// which lets ParseMessageProgress count copied bytes.
        /// </summary>
        private void ParseMessageActionData(string aMessage)
        {
            try {
                // A record such as "File: app.dll, Directory: bin, Size: 20480" splits into three
                // parts; shortRecord becomes " app.dll" and fileSize becomes 20480 / 1024 = 20.
                // Convert.ToInt32 accepts the leading space in " 20480".
                string[] parsedString = aMessage.Split(',');
                string shortRecord;
                int fileSize;

                // ignore incomplete actiondata records
                if (parsedString.Length != 3)
                {
                    return;
                }
                else
                {
                    // GetValue(1) throws when the first part has no colon; the catch then drops
                    // the record.
                    shortRecord = parsedString[0].Split(':').GetValue(1) as string;
                    // shortRecord keeps the space after the colon, which is why the compared text
                    // starts with a space. Records whose first part does not start with "File" are
                    // ignored.
                    if (shortRecord != " Copying new files" && parsedString[0].StartsWith("File"))
                    {
                        if (this.CurrentAction != Action.CopyingStarted)
                        {
                            this.CurrentAction = Action.CopyingStarted;
                        }

                        // parse the file size
                        fileSize = Convert.ToInt32(parsedString[2].Split(':').GetValue(1)) / 1024;

                        // set the progress window to file transfer mode
                        mProgressCopyingFiles.Value = 0;
                        mProgressCopyingFiles.Maximum = fileSize;
                        this.ProgressChanged(new ProgressEventArgs(this.CurrentAction, mProgressCopyingFiles));

                        // raise file transfer event
                        this.CopyingFileChanged(new FileEventArgs(shortRecord, fileSize));
                    }
                }
            } catch {
                Program.LogMessage("Error in ActionData!", LogTraceListener.DetailLevels.Medium);
            }
		}
        
		//Update progress bar state when finish
        private void ParseMessageTerminate(string aMessage)
        {
            // Runs three checks in order on the same call. The first finishes a normal install and
            // leaves InstallingFinished, which the second check excludes, so a completed install
            // is not also reported as an error. Any other state from InstallingStarted to
            // FinishJobsFinished raises StartInstallationFailed; for example, terminating during
            // CopyingStarted (5) falls inside 2 to 8.
            try {
                if (this.CurrentAction == Action.FinishJobsStarted)
                {
                    mProgressFinishJobs.Value = mProgressFinishJobs.Maximum;
                    this.ProgressChanged(new ProgressEventArgs(this.CurrentAction, mProgressFinishJobs));

                    this.CurrentAction = Action.FinishJobsFinished;

                    // The overall bar jumps to Maximum instead of gaining a step, so it reads full
                    // however many steps were added before.
                    mProgressTotal.Value = mProgressTotal.Maximum;
                    this.ProgressChanged(new ProgressEventArgs(CurrentAction, mProgressTotal));

                    this.CurrentAction = Action.InstallingFinished;
                    this.InstallCompleted(new EventArgs());
                }

                if ((int)this.CurrentAction >= (int)Action.InstallingStarted && (int)this.CurrentAction < (int)Action.InstallingFinished)
                {
                    Program.LogMessage(String.Format("mAction={0}", this.CurrentAction.ToString()), LogTraceListener.DetailLevels.Medium);

                    this.InstallError(new InstallErrorEventArgs(this.CurrentAction, Resource.ErrorMessage_StartInstallationFailed, null));
                }

                // UninstallingStarted (0) lies below the install range, so an uninstall terminate
                // reaches only this block. It fills the counter and adds one step to the total,
                // for example from 32 to 48.
                if (this.CurrentAction == Action.UninstallingStarted)
                {
                    mProgressUninstall.Value = mProgressUninstall.Maximum;
                    this.ProgressChanged(new ProgressEventArgs(this.CurrentAction, mProgressUninstall));

                    this.CurrentAction = Action.UninstallingFinished;

                    mProgressTotal.Value += MSInstaller.TotalProgressStep;
                    this.ProgressChanged(new ProgressEventArgs(CurrentAction, mProgressTotal));
                }
            } catch {
                Program.LogMessage("Error in Terminate!", LogTraceListener.DetailLevels.Medium);
            }
		}

		#endregion

		#region MSI Dialogs Handlers
		//Windows Installer External User Interface Handler
        private IntPtr ExternalUIHandler(IntPtr context, uint messageType, string message)
        {
            // Called by msi.dll for each message that passes the filter. The message kind sits in
            // the top byte of messageType, and the lower bits carry the flags listed below; the
            // mask keeps only the kind, so the switch sees plain InstallMessage values.
            try {
                //InstallMessage structure :
                //   Buttons        -     Bit 0-3
                //   Icon           -     Bit 4-6
                //   DefButton      -     Bit 8-11
                //   Modality       -     Bit 12-15
                //   Right-to-Left  -     Bit 29
                //   Foreground     -     Bit 31

                InstallMessage msgKind = (InstallMessage)(messageType & 0xFF000000);
                // Built once per message for logging; frequent kinds are logged at Detail level
                // and the rest at Medium.
                string messageRecord = String.Format("kind={0}, context={1}, type={2}, message={3}", msgKind.ToString(), context, messageType, message);

                switch (msgKind)
                {
                    case InstallMessage.ActionData:
                        Program.LogMessage(messageRecord, LogTraceListener.DetailLevels.Detail);
                        ParseMessageActionData(message);
                        break;
                    case InstallMessage.ActionStart:
                        Program.LogMessage(messageRecord, LogTraceListener.DetailLevels.Medium);
                        ParseMessageActionStart(message);
                        break;
                    case InstallMessage.Progress:
                        Program.LogMessage(messageRecord, LogTraceListener.DetailLevels.Detail);
                        ParseMessageProgress(message);
                        break;
                    case InstallMessage.CommonData:
                        Program.LogMessage(messageRecord, LogTraceListener.DetailLevels.Detail);
                        break;
                    case InstallMessage.Error:
                        Program.LogMessage(messageRecord, LogTraceListener.DetailLevels.Medium);
                        // Error, fatal-exit and files-in-use messages append the installer's text
                        // to the resource message, while out-of-disk-space reports the resource
                        // text alone. None of these cases changes CurrentAction.
                        this.InstallError(new InstallErrorEventArgs(CurrentAction, Resource.ErrorMessage_InstallError + "\n" + message, null));
                        break;
                    case InstallMessage.FatalExit: 
                        Program.LogMessage(messageRecord, LogTraceListener.DetailLevels.Medium);
                        this.InstallError(new InstallErrorEventArgs(CurrentAction, Resource.ErrorMessage_FatalError + "\n" + message, null));
                        break;
                    case InstallMessage.FilesInUse: 
                        Program.LogMessage(messageRecord, LogTraceListener.DetailLevels.Medium);
                        this.InstallError(new InstallErrorEventArgs(this.CurrentAction, Resource.ErrorMessage_FileInUse + "\n" + message, null));
                        break;
                    case InstallMessage.Info:
                        Program.LogMessage(messageRecord, LogTraceListener.DetailLevels.Detail);
                        ParseMessageInfo(message);
                        break;
                    case InstallMessage.Initialize:
                        Program.LogMessage(messageRecord, LogTraceListener.DetailLevels.Medium);
                        break;
                    case InstallMessage.OutOfDiskSpace:
                        Program.LogMessage(messageRecord, LogTraceListener.DetailLevels.Medium);
                        this.InstallError(new InstallErrorEventArgs(this.CurrentAction, Resource.ErrorMessage_LowDiskSpace, null));
                        break;
                    case InstallMessage.ResolveSource: 
                        Program.LogMessage(messageRecord, LogTraceListener.DetailLevels.Detail);
                        break;
                    case InstallMessage.ShowDialog: 
                        Program.LogMessage(messageRecord, LogTraceListener.DetailLevels.Detail);
                        break;
                    case InstallMessage.Terminate:
                        Program.LogMessage(messageRecord, LogTraceListener.DetailLevels.Medium);
                        ParseMessageTerminate(message);
                        break;
                    case InstallMessage.User: 
                        Program.LogMessage(messageRecord, LogTraceListener.DetailLevels.Detail);
                        break;
                    case InstallMessage.Warning: 
                        Program.LogMessage(messageRecord, LogTraceListener.DetailLevels.Medium);
                        break;
                    default:
                        Program.LogMessage(messageRecord, LogTraceListener.DetailLevels.Medium); 
                        break;
                }
            }catch {
                Program.LogMessage("Error in UIHandler!", LogTraceListener.DetailLevels.Medium);
                // The exception stays here and does not go back into the native callback frame.
            }
			// Returning zero for every message tells the installer that the handler took no action
			// on it.
			return IntPtr.Zero;
		}
        #endregion

        #region Event's firing
        //Status 
        private Action CurrentAction
        {
            get
            {
                return mAction;
            }
            set
            {
                // Every phase change goes through this setter, so the Detail log holds the whole
                // sequence of states; it logs even when the value does not change.
                mAction = value;

                Program.LogMessage(String.Format("Action changed to {0}", mAction), LogTraceListener.DetailLevels.Detail);
            }
        }

        // The ProgressChanged event is raised when there is a change in the progress
        // of the installation process.
        public event ProgressChangedEventHandler OnProgressChanged
        {
            // Synchronized accessors lock this instance, so concurrent subscribe and unsubscribe
            // calls on one installer are serialized. Every event below follows the same pattern.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                OnProgressChangedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]

            remove
            {
                OnProgressChangedEvent -= value;
            }
        }
	    
        // The CopyingFile event is raised when creating a new
        // file is about to be processed on the target host.
        public event CopyingFileChangedEventHandler OnCopyingFileChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                OnCopyingFileChangedEvent += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]

            remove
            {
                OnCopyingFileChangedEvent -= value;
            }
        }

        public event InstallErrorEventHandler OnInstallError
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnInstallErrorEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]

            remove
            {
                this.OnInstallErrorEvent -= value;
            }
        }

        // The InstallCompleted event is raised when the installation has finished.
        public event InstallCompletedEventHandler OnInstallCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnInstallCompletedEvent += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]

            remove
            {
                this.OnInstallCompletedEvent -= value;
            }
        }

        // The UninstallCompleted event is raised when the uninstallation has finished.
        public event UninstallCompletedEventHandler OnUninstallCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnUninstallCompletedEvent += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]

            remove
            {
                this.OnUninstallCompletedEvent -= value;
            }
        }
        // Invoke the ProgressChangedEvent event; called wheneve install's status changed
        protected virtual void ProgressChanged(ProgressEventArgs e)
        {
            // With no subscribers the call does nothing. The raise methods are protected virtual,
            // so a subclass can intercept any event before it reaches subscribers.
            if (OnProgressChangedEvent != null)
                OnProgressChangedEvent(this, e);
        }
	
        // Invoke the CopyingFileChangedEvent event; called whenever a file is to be copied.
        protected virtual void CopyingFileChanged(FileEventArgs e)
        {
            if (OnCopyingFileChangedEvent != null)
                OnCopyingFileChangedEvent(this, e);
        }

        // Invoke the InstallErrorEvent event; called whenever an installation error occurs.
        protected virtual void InstallError(InstallErrorEventArgs e)
        {
            if (this.OnInstallErrorEvent != null)
                this.OnInstallErrorEvent(this, e);
        }

        // Invoke the InstallCompletedEvent event; called when the installation has finished
        protected virtual void InstallCompleted(EventArgs e)
        {
            // Raised only from ParseMessageTerminate after the finishing phase; a terminate in any
            // other install phase raises OnInstallError instead.
            if (this.OnInstallCompletedEvent != null)
                this.OnInstallCompletedEvent(this, e);
        }

        // Invoke the UninstallCompletedEvent event; called when the uninstallation has finished
        protected virtual void UninstallCompleted(EventArgs e)
        {
            // Raised by Uninstall after MsiConfigureProduct returns, never from the message
            // handlers.
            if (this.OnUninstallCompletedEvent != null)
                this.OnUninstallCompletedEvent(this, e);
        }
        #endregion
    
        #region EventArgs Classes
        /// <summary>
        /// Carries the phase and the installer's own ProgressBar, not a snapshot. The constructor
        /// replaces the initializer's bar with the argument, so a subscriber that reads Progress
        /// later sees whatever values the installer has set since.
        /// </summary>
        public class ProgressEventArgs : EventArgs
        {
            private Action mInstallAction;
            private ProgressBar mProgress = new ProgressBar();

            public ProgressEventArgs(Action aInstallAction,ProgressBar aProgress) 
            {
                mInstallAction = aInstallAction;
                mProgress = aProgress;
            }

            public Action InstallAction
            {
                get { return mInstallAction; }
            }
            
            public ProgressBar Progress
            {
                get { return mProgress;}
            }
        }

        /// <summary>
        /// In the shown caller, FileName is the text after the first colon of the action-data
        /// record, leading space included, and FileSize is in whole kilobytes.
        /// </summary>
        public class FileEventArgs : EventArgs
        {
            private string mFileName;
            private int mFileSize;

            public FileEventArgs(string aFileName, int aFileSize)
            {
                mFileName = aFileName;
                mFileSize = aFileSize;
            }

            public string FileName
            {
                get { return mFileName; }
            }
            
            public int FileSize
            {
                get { return mFileSize; }
            }
        }

        public class InstallErrorEventArgs : EventArgs
        {
            private Action mAction;
            private string mErrorMessage;
            private System.Exception mException;

            public InstallErrorEventArgs(Action aAction, string aErrorMessage, System.Exception aException)
            {
                mAction = aAction;
                mErrorMessage = aErrorMessage;
                mException = aException;
            }

            /// <summary>
            /// Leaves mAction at its default 0, which is Action.UninstallingStarted, whatever phase
            /// the error arose in.
            /// </summary>
            public InstallErrorEventArgs(string aErrorMessage)
            {
                mErrorMessage = aErrorMessage;
                mException = null;
            }

            public Action Action
            {
                get { return mAction; }
            }

            public string ErrorMessage
            {
                get { return mErrorMessage; }
            }

            public System.Exception Exception
            {
                get { return mException; }
            }
        }
	    #endregion
        #region lDLL Import's
        /// <summary>
        /// No CharSet is given, so strings marshal as ANSI, and because ExactSpelling is off, the
        /// runtime also looks for the A-suffixed export. MsiSetExternalUI returns the previously
        /// registered handler, which Install and Uninstall discard.
        /// </summary>
        [DllImport(MSIDll, EntryPoint = "MsiSetExternalUI")]
        private static extern InstallUIHandler MsiSetExternalUI(InstallUIHandler handler, int messageFilter, IntPtr context);

        [DllImport(MSIDll, EntryPoint = "MsiSetInternalUI")]
        private static extern int MsiSetInternalUI(InstallUILevel UILevel, int phWnd);

        [DllImport(MSIDll, EntryPoint = "MsiInstallProduct")]
        private static extern int MsiInstallProduct(string packagePath, string commandLine);

        [DllImport(MSIDll, EntryPoint = "MsiCloseHandle")]
        private static extern uint MsiCloseHandle(IntPtr handle);

        [DllImport(MSIDll, EntryPoint = "MsiCloseAllHandles")]
        private static extern uint MsiCloseAllHandles();

        [DllImport(MSIDll, EntryPoint = "MsiGetLastErrorRecord")]
        private static extern IntPtr MsiGetLastErrorRecord();

        [DllImport(MSIDll, EntryPoint = "MsiSetProperty")]
        private static extern uint MsiSetProperty(IntPtr handle, string szName, string szValue);

        [DllImport(MSIDll, EntryPoint = "MsiOpenPackage")]
        private static extern uint MsiOpenPackage(string packagePath, out IntPtr installHandle);

        [DllImport(MSIDll, EntryPoint = "MsiConfigureProduct")]
        private static extern uint MsiConfigureProduct(string productID, int installLevel, int installState);

        [DllImport(MSIDll, EntryPoint = "MsiOpenDatabase")]
        private static extern uint MsiOpenDatabase(string strDatabasePath, DBPersist persist, out IntPtr hDatabase);

        [DllImport(MSIDll, EntryPoint = "MsiDatabaseCommit")]
        private static extern uint MsiDatabaseCommit(IntPtr hDatabase);

        [DllImport(MSIDll, EntryPoint = "MsiDatabaseOpenView")]
        private static extern uint MsiDatabaseOpenView(IntPtr database, string query, out IntPtr view);

        [DllImport(MSIDll, EntryPoint = "MsiViewExecute")]
        private static extern uint MsiViewExecute(IntPtr view, IntPtr record);

        [DllImport(MSIDll, EntryPoint = "MsiViewClose")]
        private static extern uint MsiViewClose(IntPtr view);

        [DllImport(MSIDll, EntryPoint = "MsiViewFetch")]
        private static extern uint MsiViewFetch(IntPtr view, out IntPtr record);

        [DllImport(MSIDll, EntryPoint = "MsiCreateRecord")]
        private static extern IntPtr MsiCreateRecord(uint paramCount);

        [DllImport(MSIDll, EntryPoint = "MsiRecordSetString")]
        private static extern uint MsiRecordSetString(IntPtr record, uint field, string value);

        [DllImport(MSIDll, EntryPoint = "MsiRecordDataSize")]
        private static extern uint MsiRecordDataSize(IntPtr record, uint field);

        /// <summary>
        /// count goes in as the buffer size and comes back as the number of characters written,
        /// without the terminating null.
        /// </summary>
        [DllImport(MSIDll, EntryPoint = "MsiRecordGetString")]
        private static extern uint MsiRecordGetString(IntPtr record, uint field, StringBuilder data, ref uint count);

        /// <summary>
        /// [Out] marks the StringBuilder as filled only by the native side; pchValueBuf carries its
        /// size in and the value's length out.
        /// </summary>
        [DllImport(MSIDll, EntryPoint = "MsiGetProperty")]
        private static extern int MsiGetProperty(IntPtr handle, string szName, [Out] StringBuilder szValueBuf,ref int pchValueBuf);
	    #endregion

    }
}
