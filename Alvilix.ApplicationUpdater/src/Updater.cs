/*
 * Runs install, uninstall and reinstall of the application through an MSInstaller and mirrors the
 * installer's progress on FormMain. DoAction stores the target location and the requested action,
 * then starts one installer call. The installer's events come back to the handlers here, which
 * update list rows 2 to 5, both progress bars and the action label, and raise this class's own
 * OnActionCompleted and OnActionError. A reinstall takes two steps: DoAction starts the uninstall,
 * and the uninstall-completed handler starts the install only if no uninstall error was reported,
 * using the mUninstallError flag shared between the handlers.
 */
using System;
using System.Drawing;
using Alvilix.ApplicationUpdater.Resources;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using Alvilix.ApplicationUpdater.MSI;

namespace Alvilix.ApplicationUpdater
{
    /// <summary>
    /// Provadi instalaci, odinstalaci a preinstalaci aplikace
    /// </summary>
    public class Updater
    {
        #region Delegates
        public delegate void ActionCompletedEventHandler(object sender, ActionEventArgs e);
        public delegate void ActionErrorEventHandler(object sender, ErrorEventArgs e);
        #endregion

        #region Vars
        /// <summary>
        /// Supplies the package name, the product id and the Action that decides how a finished
        /// install is reported.
        /// </summary>
        BaseApplicationInfo mAppInfo;
        FormMain mFormMain;
        MSInstaller mInstaller;
        string mInstallLocation = string.Empty;
        /// <summary>
        /// Set by DoAction and read when the uninstall completes, to decide whether an install
        /// follows.
        /// </summary>
        UpdateAction mCurrentAction = UpdateAction.None;
        #endregion

        #region Events

        public event ActionCompletedEventHandler OnActionCompleted;
        protected virtual void ActionCompleted(ActionEventArgs e)
        {
            // Nothing is raised when no handler is attached, so without subscribers completions
            // and errors go unreported.
            if (OnActionCompleted != null)
                OnActionCompleted(this, e);
        }

        public event ActionErrorEventHandler OnActionError;
        protected virtual void ActionError(ErrorEventArgs e)
        {
            if (OnActionError != null)
                OnActionError(this, e);
        }
        #endregion

        public Updater(BaseApplicationInfo aAppInfo, FormMain aFormMain)
        {
            mAppInfo = aAppInfo;
            mFormMain = aFormMain;

            // All five installer events are wired here, so the handlers are in place before
            // DoAction can start any installer call.
            mInstaller = new MSInstaller();
            mInstaller.OnCopyingFileChanged += new MSInstaller.CopyingFileChangedEventHandler(Installer_OnCopyingFileChanged);
            mInstaller.OnInstallError += new MSInstaller.InstallErrorEventHandler(Installer_OnInstallError);
            mInstaller.OnProgressChanged += new MSInstaller.ProgressChangedEventHandler(Installer_OnProgressChanged);
            mInstaller.OnInstallCompleted += new MSInstaller.InstallCompletedEventHandler(Installer_OnInstallCompleted);
            mInstaller.OnUninstallCompleted += new MSInstaller.UninstallCompletedEventHandler(Installer_OnUninstallCompleted);
        }

        void Installer_OnCopyingFileChanged(object sender, MSInstaller.FileEventArgs e)
        {
            // Example: file a.dll with size 120 shows "<copying text>: a.dll (<size word>: 120
            // kB)"; the kB unit is only text, and FileSize is shown as given.
            mFormMain.lblAction.Text = string.Format("{0}: {1} ({2}: {3} kB)",Resource.msg_CopyingFile, e.FileName, Resource.word_Size, e.FileSize);
            mFormMain.Invalidate();
        }
        /// <summary>
        /// Metoda obsluhujici event, ktery nastane pri chybe v modulu pro instalaci
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Installer_OnInstallError(object sender, MSInstaller.InstallErrorEventArgs e)
        {
            // Error phases map to list rows 2 (uninstall), 3 (validation), 4 (copying) and 5
            // (finishing jobs), and the failing row gets image 1. Errors in a finished phase leave
            // the rows unchanged but are still forwarded.
            switch (e.Action)
            {
                case MSInstaller.Action.UninstallingStarted:
                    mFormMain.lvwActions.Items[2].ImageIndex = 1;
                    // Recorded so that later uninstall progress does not restyle row 2 and the
                    // install step of a reinstall is not started.
                    mUninstallError = true;
                    break;
                case MSInstaller.Action.ValidatingStarted:
                    mFormMain.lvwActions.Items[3].ImageIndex = 1;
                    break;
                case MSInstaller.Action.CopyingStarted:
                    mFormMain.lvwActions.Items[4].ImageIndex = 1;
                    break;
                case MSInstaller.Action.FinishJobsStarted:
                    mFormMain.lvwActions.Items[5].ImageIndex = 1;
                    break;
                case MSInstaller.Action.ValidatingFinished:
                    break;
                case MSInstaller.Action.CopyingFinished:
                    break;
            }

            mFormMain.Invalidate();

            // The installer's message and exception are passed unchanged to OnActionError
            // subscribers.
            ActionError(new ErrorEventArgs(e.ErrorMessage, e.Exception));
        }
        /// <summary>
        /// Metoda obsluhujici event, ktery nastane pri zmene statusu ukolu pro instalaci
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Installer_OnProgressChanged(object sender, MSInstaller.ProgressEventArgs e)
        {
            // Started phases feed the step bar and make their row bold with image 2. Finished
            // phases feed the total bar and set the row back to regular font with image 0.
            // CopyingFinished differs: it feeds the step bar instead of the total bar.
            switch (e.InstallAction)
            {
                case MSInstaller.Action.UninstallingStarted:
                    SynchronizeProgressBars(mFormMain.progressBar, e.Progress);
                    // After an uninstall error, row 2 keeps its error image instead of switching
                    // to the running state.
                    if (!mUninstallError)
                        SetActualAction(mFormMain.lvwActions.Items[2], true, 2);
                    break;
                case MSInstaller.Action.ValidatingStarted:
                    SynchronizeProgressBars(mFormMain.progressBar, e.Progress);
                    SetActualAction(mFormMain.lvwActions.Items[3], true, 2);
                    break;
                case MSInstaller.Action.CopyingStarted:
                    SynchronizeProgressBars(mFormMain.progressBar, e.Progress);
                    SetActualAction(mFormMain.lvwActions.Items[4], true, 2);
                    break;
                case MSInstaller.Action.FinishJobsStarted:
                    SynchronizeProgressBars(mFormMain.progressBar, e.Progress);
                    SetActualAction(mFormMain.lvwActions.Items[5], true, 2);
                    break;
                case MSInstaller.Action.UninstallingFinished:
                    SynchronizeProgressBars(mFormMain.progressTotal, e.Progress);
                    if (!mUninstallError)
                        SetActualAction(mFormMain.lvwActions.Items[2], false, 0);
                    break;
                case MSInstaller.Action.ValidatingFinished:
                    SynchronizeProgressBars(mFormMain.progressTotal, e.Progress);
                    SetActualAction(mFormMain.lvwActions.Items[3], false, 0);
                    break;
                case MSInstaller.Action.CopyingFinished:
                    SynchronizeProgressBars(mFormMain.progressBar, e.Progress);
                    mFormMain.lblAction.Text = Resource.msg_CopyingFiles;
                    SetActualAction(mFormMain.lvwActions.Items[4], false, 0);
                    break;
                case MSInstaller.Action.FinishJobsFinished:
                    SynchronizeProgressBars(mFormMain.progressTotal, e.Progress);
                    SetActualAction(mFormMain.lvwActions.Items[5], false, 0);
                    break;
            }
            mFormMain.Invalidate();
        }
        /// <summary>
        /// Metoda nastavuje aktualni akci a ukol
        /// </summary>
        /// <param name="aItem"></param>
        /// <param name="aBold"></param>
        /// <param name="aImageIndex"></param>
        public void SetActualAction(ListViewItem aItem, bool aBold, int aImageIndex)
        {
            // Making an already bold row bold again is skipped, so repeated Started progress
            // events do not reset the label that Installer_OnCopyingFileChanged fills with the
            // current file name.
            if (aBold == true && aItem.Font.Bold)
                return;

            // A new Font is built from the list view's font each time, so the row keeps the list's
            // family and size and changes only its style.
            Font fFont;
            if (aBold)
                fFont = new Font(mFormMain.lvwActions.Font, FontStyle.Bold);
            else
                fFont = new Font(mFormMain.lvwActions.Font, FontStyle.Regular);

            mFormMain.lblAction.Text = aItem.Text;
            aItem.Font = fFont;
            aItem.ImageIndex = aImageIndex;
            mFormMain.Invalidate();
        }
        /// <summary>
        /// Metoda obsluhujici udalost, ktera nastane pri dokonceni instalace
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Installer_OnInstallCompleted(object sender, EventArgs e)
        {
            // The outcome comes from mAppInfo.Action, not from mCurrentAction: Install is reported
            // as Install and every other value as Reinstall.
            switch (mAppInfo.Action)
            {
                case UpdateAction.Install:
                    ActionCompleted(new ActionEventArgs(UpdateAction.Install));
                    break;
                default:
                    ActionCompleted(new ActionEventArgs(UpdateAction.Reinstall));
                    break;
            }

            // The close and run buttons appear only after a completed install, which includes the
            // install step of a reinstall.
            mFormMain.btnClose.Visible = true;
            mFormMain.btnRunApplication.Visible = true;
        }
        /// <summary>
        /// Metoda obsluhujici udalost, kterou chytne modul pro instalaci pri dokonceni odinstalace
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        bool mUninstallError = false;
        /// <summary>
        /// The install runs only after the uninstall of a reinstall with no reported error. It uses the location
        /// stored by DoAction.
        /// </summary>
        void Installer_OnUninstallCompleted(object sender, EventArgs e)
        {
            // For a plain Uninstall the condition fails, so nothing follows the uninstall here.
            if (!mUninstallError && mCurrentAction == UpdateAction.Reinstall)
                mInstaller.Install(mAppInfo.PackageName, mInstallLocation);
        }
        /// <summary>
        /// Metoda synchronizuje ovladani obou progresbaru
        /// U celkoveho progresbaru se pouziva procentualni nastaveni
        /// </summary>
        /// <param name="aProgressTo"></param>
        /// <param name="aProgressFrom"></param>
        private void SynchronizeProgressBars(Alvilix.Controls.VistaProgressBar aProgressTo, ProgressBar aProgressFrom)
        {
            float fValue = 0;

            // The percentage uses integer division: Maximum 1000 and Value 250 give 250 / (1000 /
            // 100) = 25, and Maximum 150 with Value 120 gives 120 / 1 = 120.
            if (aProgressFrom.Maximum / 100 == 0)
                fValue = aProgressFrom.Value;
            else
                fValue = aProgressFrom.Value / (aProgressFrom.Maximum / 100);

            aProgressTo.Value = fValue;
            mFormMain.Invalidate();
        }
        /// <summary>
        /// Spusti odinstalaci aplikace
        /// </summary>
        private void Uninstall()
        {
            // Uninstall only; no install follows, because mCurrentAction is Uninstall when the
            // uninstall completes.
            mInstaller.Uninstall(mAppInfo.ProductId);
        }
        /// <summary>
        /// Spusti preinstalaci aplikace (odinstalace, po jejimz dokonceni nasleduje instalace)
        /// </summary>
        private void Reinstall()
        {
            //Spusteni odinstalace
            mInstaller.Uninstall(mAppInfo.ProductId);
        }
        /// <summary>
        /// Spusti nove nainstalovani aplikace
        /// </summary>
        private void Install()
        {
            // Uses mInstallLocation, so DoAction must have set it; the uninstall-completed handler
            // makes the same call later for a reinstall.
            mInstaller.Install(mAppInfo.PackageName, mInstallLocation);
        }
        /// <summary>
        /// Metoda vykonava akci specifikovanou parametrem
        /// </summary>
        /// <param name="aAction">Akce, ktera se ma provest (Install, Uninstall, Repair, Reinstall)</param>
        public void DoAction(UpdateAction aAction, string aInstallLocation)
        {
            // Both fields are stored before the installer starts, because the event handlers read
            // them while the action runs.
            mInstallLocation = aInstallLocation;
            mCurrentAction = aAction;

            switch (aAction)
            {
                case UpdateAction.Install:
                    Install();
                    break;
                case UpdateAction.Uninstall:
                    Uninstall();
                    break;
                case UpdateAction.Reinstall:
                    Reinstall();
                    break;
                case UpdateAction.Repair:
                    // Repair and None throw to the caller; a value outside the enum matches no
                    // case and does nothing.
                    throw new Exception("Not implemented yet!");
                case UpdateAction.None:
                    throw new Exception("This action is not allowed to send parameter!");
            }
        }

        /// <summary>
        /// EventArgs potomek
        /// </summary>
        public class ActionEventArgs : EventArgs
        {
            /// <summary>
            /// Carries which action finished; Installer_OnInstallCompleted passes only Install or
            /// Reinstall.
            /// </summary>
            UpdateAction mAction = UpdateAction.None;

            public ActionEventArgs(UpdateAction aAction)
            {
                mAction = aAction;
            }

            public UpdateAction Action
            {
                get { return mAction; }
            }
        }

        /// <summary>
        /// ErrorEventArgs potomek
        /// </summary>
        public class ErrorEventArgs : EventArgs
        {
            string mErrorMessage;
            Exception mException;

            public ErrorEventArgs(string aErrorMessage, Exception aException)
            {
                mErrorMessage = aErrorMessage;
                mException = aException;
            }

            /// <summary>
            /// Used when there is no exception to attach; Exception then returns null, so handlers
            /// must check it.
            /// </summary>
            public ErrorEventArgs(string aErrorMessage)
            {
                mErrorMessage = aErrorMessage;
                mException = null;
            }

            public string ErrorMessage
            {
                get { return mErrorMessage; }
            }

            public Exception Exception
            {
                get { return mException; }
            }
        }
    }
}
