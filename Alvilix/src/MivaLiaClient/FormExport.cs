using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.Controls;
using Alvilix.ECDatabase;
using Alvilix.MivaLiaClient.ColorThemes;
using Alvilix.MivaLiaClient.Configuration;
using Alvilix.MivaLiaClient.MTOM;
using Alvilix.MivaLiaClient.Resources;
using MivaLia.SelraLin;
using SelraLinAdvertisements = MivaLia.SelraLin.Advertisements;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// Exports the advertisements marked for export to the MivaLia server. The grid lists them,
    /// one row per upload, with the export columns the user set (FormColumns) and a progress cell.
    ///
    /// The export runs in this order: log in with the stored company (Program.ServerDateTime is
    /// the server's time from then on), check the demo licence, update the company on the server,
    /// pack the new photos and videos of each advertisement into its ZIP and the export XML (with
    /// the logo when it changed) into the export ZIP, upload the ZIPs in chunks, up to the
    /// configured number at once, each committed with its hash; then delete on the server what was
    /// deleted here, send the advertisements without new files, commit the export, confirm it in
    /// the database (the vehicles become exported, the deleted ones go) and log off.
    /// A failed or interrupted upload shows its error, logs off and leaves every vehicle as it was.
    /// </summary>
    public partial class FormExport : Form
    {
        #region Private Fields
        private FormMain mFormMain;
        /// <summary>
        /// Start the export as soon as the window is shown.
        /// </summary>
        private bool mAutoStart;

        private ECWS.ClientWS mClientWS;
        private ECWS.Company mCompany;
        private bool mLoggedIn;

        /// <summary>
        /// Advertisements to export, with all their photos and videos (the XML describes them all).
        /// </summary>
        private ECWS.Advertisement[] mAdvertisements = new ECWS.Advertisement[0];
        /// <summary>
        /// Advertisements deleted here, to be deleted on the server.
        /// </summary>
        private List<ECWS.Advertisement> mDeletedAdvertisements = new List<ECWS.Advertisement>();
        /// <summary>
        /// Advertisements with no new photo or video, sent without a file.
        /// </summary>
        private List<ECWS.Advertisement> mUpdatedAdvertisements = new List<ECWS.Advertisement>();

        /// <summary>
        /// Every upload of this export: the advertisements' ZIPs and the export ZIP.
        /// </summary>
        private UploadOperationCollection mUploadOperations = new UploadOperationCollection();
        private Queue<UploadOperation> mWaitingUploads = new Queue<UploadOperation>();
        private Dictionary<FileTransferUpload, UploadOperation> mRunningUploads = new Dictionary<FileTransferUpload, UploadOperation>();
        /// <summary>
        /// The upload of the export ZIP (XML and logo); it has no advertisement.
        /// </summary>
        private UploadOperation mXmlUploadOperation;
        private DataGridViewProgressCell mXmlProgressCell;

        /// <summary>
        /// Grid rows by vehicle ID.
        /// </summary>
        private Dictionary<int, DataGridViewRow> mRows = new Dictionary<int, DataGridViewRow>();
        private int mProgressColumnIndex = -1;
        private int mChunkSize;

        private bool mExportRunning;
        private bool mInterrupted;
        /// <summary>
        /// The first error of an upload; the export stops at it.
        /// </summary>
        private Exception mUploadError;
        private bool mExported;
        #endregion

        /// <summary>
        /// Konstruktor tridy
        /// </summary>
        /// <param name="aFormMain">Main window</param>
        /// <param name="aAutoStart">True starts the export as soon as the window is shown.</param>
        public FormExport(FormMain aFormMain, bool aAutoStart)
        {
            mFormMain = aFormMain;
            mAutoStart = aAutoStart;
            mClientWS = Program.ClientWS;

            InitializeComponent();

            ApplyColorTheme();
        }

        #region Public Properties
        /// <summary>
        /// Grid of the exported advertisements; its columns are the export columns (ColumnCode order).
        /// </summary>
        public DataGridView DataGridView
        {
            get { return dgvExport; }
        }

        /// <summary>
        /// The uploads of the last export.
        /// </summary>
        public UploadOperationCollection UploadOperations
        {
            get { return mUploadOperations; }
        }

        /// <summary>
        /// True once an export has finished successfully.
        /// </summary>
        public bool Exported
        {
            get { return mExported; }
        }
        #endregion

        private void ApplyColorTheme()
        {
            ColorTheme.SetGridViewColumnHeaderDefaultCellStyle(dgvExport);
            ColorTheme.SetGridViewRowDefaultCellStyle(dgvExport);
            ColorTheme.SetGradientPanel(gradientPanelDown, true);
            ColorTheme.SetFormIcon(this);
        }

        #region Grid
        /// <summary>
        /// Columns in ColumnCode order (the grid is reached by casting a ColumnCode to an index, as
        /// in FormVehicles), with the export layout the user saved.
        /// </summary>
        private void InitializeColumns()
        {
            dgvExport.AutoGenerateColumns = false;
            dgvExport.Columns.Clear();

            using (DbGETALLCOLUMNS lGetAllColumns = new DbGETALLCOLUMNS(Program.DBConnectionParameters))
            {
                foreach (DataRow lRow in lGetAllColumns.ExecuteDataTable().Rows)
                {
                    ColumnCode lCode = (ColumnCode)Convert.ToInt32(lRow["ID"]);
                    DataGridViewColumn lColumn;
                    if (lCode == ColumnCode.EXPORTPROGRESS)
                    {
                        lColumn = new DataGridViewProgressColumn();
                        mProgressColumnIndex = dgvExport.Columns.Count;
                    }
                    else if (lCode == ColumnCode.VALIDIMAGE)
                    {
                        lColumn = new DataGridViewImageColumn();
                    }
                    else
                    {
                        lColumn = new DataGridViewTextBoxColumn();
                        lColumn.DataPropertyName = lCode.ToString();
                    }
                    lColumn.Name = lRow["NAME"].ToString();
                    lColumn.HeaderText = lColumn.Name;
                    lColumn.Visible = Convert.ToBoolean(lRow["EXPORTVISIBLE"]);
                    lColumn.Width = Math.Max(5, Convert.ToInt32(lRow["EXPORTWIDTH"]));
                    lColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    lColumn.ReadOnly = true;
                    lColumn.Tag = lCode;
                    dgvExport.Columns.Add(lColumn);
                }
            }

            // Without a progress column in the database the grid still shows one, at the end.
            if (mProgressColumnIndex < 0)
            {
                DataGridViewProgressColumn lProgressColumn = new DataGridViewProgressColumn();
                lProgressColumn.Name = ColumnCode.EXPORTPROGRESS.ToString();
                lProgressColumn.Width = 150;
                lProgressColumn.ReadOnly = true;
                lProgressColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                lProgressColumn.Tag = ColumnCode.EXPORTPROGRESS;
                mProgressColumnIndex = dgvExport.Columns.Add(lProgressColumn);
            }

            using (DbGETCOLUMNSORDERBYEXPORT lColumnsByOrd = new DbGETCOLUMNSORDERBYEXPORT(Program.DBConnectionParameters))
            {
                foreach (DataRow lRow in lColumnsByOrd.ExecuteDataTable().Rows)
                {
                    int lIndex = Convert.ToInt32(lRow["ID"]);
                    int lOrd = Convert.ToInt32(lRow["ORD"]);
                    if (lIndex < dgvExport.Columns.Count && lOrd >= 0 && lOrd < dgvExport.Columns.Count)
                    {
                        dgvExport.Columns[lIndex].DisplayIndex = lOrd;
                    }
                }
            }
        }

        /// <summary>
        /// One row per vehicle marked for export, then the row of the export summary (XML).
        /// </summary>
        private void LoadRows()
        {
            dgvExport.Rows.Clear();
            mRows.Clear();

            using (DbGETVEHICLES lGetVehicles = new DbGETVEHICLES(Program.DBConnectionParameters))
            {
                // The same selection as CommonMethods.GetAdvertisementsToXmlExportFile.
                lGetVehicles.IDKINDIN = -1;
                lGetVehicles.TOEXPORTSUMMARY = false;
                lGetVehicles.SHOWSOLDOUT = false;
                lGetVehicles.TOEXPORT = true;
                DataTable lVehicles = lGetVehicles.ExecuteDataTable();

                foreach (DataRow lVehicle in lVehicles.Rows)
                {
                    DataGridViewRow lRow = dgvExport.Rows[dgvExport.Rows.Add()];
                    foreach (DataGridViewColumn lColumn in dgvExport.Columns)
                    {
                        if ((ColumnCode)lColumn.Tag == ColumnCode.VALIDIMAGE)
                        {
                            bool lValid = lVehicles.Columns.Contains("VALID") && lVehicle["VALID"] != DBNull.Value && Convert.ToBoolean(lVehicle["VALID"]);
                            lRow.Cells[lColumn.Index].Value = lValid ? Resource.Valid : Resource.Invalid;
                        }
                        else if (!string.IsNullOrEmpty(lColumn.DataPropertyName) && lVehicles.Columns.Contains(lColumn.DataPropertyName))
                        {
                            object lValue = lVehicle[lColumn.DataPropertyName];
                            lRow.Cells[lColumn.Index].Value = (lValue == DBNull.Value) ? null : lValue;
                        }
                    }
                    int lID = Convert.ToInt32(lVehicle["ID"]);
                    lRow.Tag = lID;
                    ProgressCell(lRow).ProgressValue = 0;
                    mRows[lID] = lRow;
                }
            }

            DataGridViewRow lXmlRow = dgvExport.Rows[dgvExport.Rows.Add()];
            lXmlRow.Tag = 0;
            SetRowText(lXmlRow, Resource.AppMessage_ExportExportSummary);
            // The export summary has no validity: its image cell stays blank.
            foreach (DataGridViewColumn lColumn in dgvExport.Columns)
            {
                if (lColumn is DataGridViewImageColumn)
                    lXmlRow.Cells[lColumn.Index].Value = new Bitmap(1, 1);
            }
            mXmlProgressCell = ProgressCell(lXmlRow);
            mXmlProgressCell.ProgressValue = 0;

            lblStatus.Text = string.Format("{0}: {1}", Resource.AppMessage_ExportAdvertisements, mRows.Count);
            btnExport.Enabled = true;
        }

        private DataGridViewProgressCell ProgressCell(DataGridViewRow aRow)
        {
            return (DataGridViewProgressCell)aRow.Cells[mProgressColumnIndex];
        }

        /// <summary>
        /// Writes a description into the row's vehicle name cell (or the first visible text cell).
        /// </summary>
        private void SetRowText(DataGridViewRow aRow, string aText)
        {
            int lIndex = (int)ColumnCode.COMPLETEVEHICLENAME;
            if (lIndex >= dgvExport.Columns.Count || !dgvExport.Columns[lIndex].Visible || !(dgvExport.Columns[lIndex] is DataGridViewTextBoxColumn))
            {
                lIndex = -1;
                foreach (DataGridViewColumn lColumn in dgvExport.Columns)
                {
                    if (lColumn.Visible && lColumn is DataGridViewTextBoxColumn)
                    {
                        lIndex = lColumn.Index;
                        break;
                    }
                }
            }
            if (lIndex >= 0)
            {
                aRow.Cells[lIndex].Value = aText;
            }
        }

        /// <summary>
        /// The advertisement's grid row; an advertisement that came after the grid was filled gets one.
        /// </summary>
        private DataGridViewRow GetRow(ECWS.Advertisement aAdvertisement)
        {
            DataGridViewRow lRow;
            if (!mRows.TryGetValue(aAdvertisement.ID, out lRow))
            {
                lRow = dgvExport.Rows[dgvExport.Rows.Count - 1];
                dgvExport.Rows.Insert(lRow.Index, 1);
                lRow = dgvExport.Rows[lRow.Index - 1];
                lRow.Tag = aAdvertisement.ID;
                SetRowText(lRow, aAdvertisement.ID.ToString());
                ProgressCell(lRow).ProgressValue = 0;
                mRows[aAdvertisement.ID] = lRow;
            }
            return lRow;
        }

        private void UpdateTotalProgress()
        {
            int lCount = 0;
            int lSum = 0;
            foreach (DataGridViewRow lRow in dgvExport.Rows)
            {
                lSum += ProgressCell(lRow).ProgressValue;
                lCount++;
            }
            float lPercent = (lCount == 0) ? 0 : (float)lSum / lCount;
            progressBarTotal.Value = lPercent;
            lblPercent.Text = string.Format("{0:0.}%", lPercent);
        }
        #endregion

        #region Export
        private void StartExport()
        {
            Program.LogMethodName(LogTraceListener.MethodState.Begin);

            if (mRows.Count == 0)
            {
                MessageBox.Show(this, Resource.AppMessage_ExportNotBegins, Resource.WindowCaption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The export goes out under the registered company; without one the registration opens first.
            mCompany = CommonMethods.GetCompany();
            if (mCompany == null)
            {
                MessageBox.Show(this, ASUtils.GetResourceStringWithCR(Resource.MessageBox_RegistrationRequestedBeforeFirstExport), Resource.WindowCaption_Information,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                mFormMain.menuItemRegistration_Click(this, EventArgs.Empty);
                mCompany = CommonMethods.GetCompany();
                if (mCompany == null)
                    return;
            }

            ResetExport();
            SetExportRunning(true);

            if (!Login())
            {
                SetExportRunning(false);
                return;
            }

            // The demo licence is counted on the server's clock, known only after the login.
            if (!CommonMethods.VerifyDemoLicence())
            {
                Logoff();
                SetExportRunning(false);
                return;
            }

            try
            {
                using (new BusyBox(this, Resource.BusyBoxState_UpdatingValues, ColorTheme.Theme.BusyBoxColor))
                {
                    mClientWS.CompanySession_UpdateCompany(mCompany);
                }

                using (new BusyBox(this, Resource.BusyBoxState_PreparingAdvertisementsToExport, ColorTheme.Theme.BusyBoxColor))
                {
                    PrepareUploads();
                }
            }
            catch (Exception ex)
            {
                ShowExportError(ex);
                Logoff();
                SetExportRunning(false);
                return;
            }

            lblStatus.Text = Resource.AppMessage_WaitForExport;
            StartWaitingUploads();
        }

        private void ResetExport()
        {
            mInterrupted = false;
            mUploadError = null;
            mAdvertisements = new ECWS.Advertisement[0];
            mDeletedAdvertisements.Clear();
            mUpdatedAdvertisements.Clear();
            mUploadOperations.Clear();
            mWaitingUploads.Clear();
            mXmlUploadOperation = null;
            foreach (DataGridViewRow lRow in dgvExport.Rows)
            {
                DataGridViewProgressCell lCell = ProgressCell(lRow);
                lCell.ProgressValue = 0;
                lCell.Failed = false;
                lCell.Message = string.Empty;
            }
            UpdateTotalProgress();
        }

        private void SetExportRunning(bool aRunning)
        {
            mExportRunning = aRunning;
            btnExport.Enabled = !aRunning && !mExported;
            btnInterrupt.Enabled = aRunning;
            btnClose.Enabled = !aRunning;
        }

        /// <summary>
        /// Logs the stored company in; the session header and the server's time come back with it.
        /// </summary>
        private bool Login()
        {
            try
            {
                using (new BusyBox(this, Resource.BusyBoxState_UserAuthentication, ColorTheme.Theme.BusyBoxColor))
                {
                    mClientWS.CompanyLogin_Login(mCompany, out Program.ServerDateTime);
                }
                mLoggedIn = true;
                Program.LogMessage(string.Format("Export: company {0} logged in", mCompany.UserName), LogTraceListener.DetailLevels.Medium);
                return true;
            }
            catch (SoapException ex)
            {
                ServerFault.Show(this, ex, Resource.MessageBox_UserAuthentiactionUnexpectedError);
            }
            catch (WebException ex)
            {
                Program.LogException(ex);
                MessageBox.Show(this, ASUtils.GetResourceStringWithCR(Resource.MessageBox_ConnectionToServerFailedTryExportLater), Resource.WindowCaption_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Program.LogException(ex);
                MessageBox.Show(this, Resource.MessageBox_UserAuthentiactionUnexpectedError, Resource.WindowCaption_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        private void Logoff()
        {
            if (!mLoggedIn)
                return;

            mLoggedIn = false;
            try
            {
                using (new BusyBox(this, Resource.BusyBoxState_UserLoggingOff, ColorTheme.Theme.BusyBoxColor))
                {
                    mClientWS.CompanySession_Logoff();
                }
                Program.LogMessage("Export: company logged off", LogTraceListener.DetailLevels.Medium);
            }
            catch (Exception ex)
            {
                // The session ends on the server by itself; nothing is left to do here.
                Program.LogException(ex);
            }
        }

        /// <summary>
        /// Builds the ZIP of each advertisement with new photos or videos and the export ZIP, and
        /// queues their uploads.
        /// </summary>
        private void PrepareUploads()
        {
            string lZipPath = ToLocalPath(Program.ZipPath);
            if (!Directory.Exists(lZipPath))
            {
                Directory.CreateDirectory(lZipPath);
            }

            // Chunks as configured (kB), within what one request to the server may carry
            // (Base64 makes a chunk a third larger).
            mChunkSize = Config.SectionParameterSettings.Client.ChunkSize * 1024;
            long lMaxRequestLength = mClientWS.CompanySession_GetMaxRequestLength();
            if (lMaxRequestLength > 0)
            {
                mChunkSize = (int)Math.Max(4096, Math.Min(mChunkSize, (lMaxRequestLength - 4096) / 4 * 3));
            }

            mAdvertisements = CommonMethods.GetAdvertisementsToXmlExportFile();
            ZipGenerator lZipGenerator = new ZipGenerator(mClientWS);

            foreach (ECWS.Advertisement lAdvertisement in mAdvertisements)
            {
                DataGridViewRow lRow = GetRow(lAdvertisement);
                if (lAdvertisement.Status == ECWS.Status.Deleted)
                {
                    mDeletedAdvertisements.Add(lAdvertisement);
                    continue;
                }

                // Only the photos and videos not yet exported travel in the ZIP.
                ECWS.Advertisement lNewMedia = CommonMethods.GetAdvertisementToExport(lAdvertisement.ID, false);
                if (lNewMedia.Photos.Length + lNewMedia.Videos.Length == 0)
                {
                    mUpdatedAdvertisements.Add(lAdvertisement);
                    continue;
                }

                lZipGenerator.CreateAdvertisementZipFile(lNewMedia);
                UploadOperation lOperation = new UploadOperation(lNewMedia,
                    CommonMethods.GetAdvertisementZipFileName(mClientWS, lNewMedia), ProgressCell(lRow));
                QueueUpload(lOperation);
            }

            // The XML describes every advertisement that stays on the server, with all its photos and videos at
            // their places there; the deleted ones leave by DeleteAdvertisement.
            XmlGenerator lXmlGenerator = new XmlGenerator(Array.FindAll(mAdvertisements, a => a.Status != ECWS.Status.Deleted));
            lXmlGenerator.CompanyPhotosFolderOnServer = mClientWS.CompanySession_GetCompanyPhotosFolderPath(mCompany);
            lXmlGenerator.CompanyVideosFolderOnServer = mClientWS.CompanySession_GetCompanyVideosFolderPath(mCompany);
            lXmlGenerator.CompanyLogoFolderOnServer = mClientWS.CompanySession_GetCompanyLogoFolderPath(mCompany);
            lXmlGenerator.RowLogosFolderOnServer = mClientWS.CompanySession_GetRowLogosFolderPath();
            lXmlGenerator.AdvertisementsToXML(mCompany);

            lZipGenerator.CreateXmlExportZipFile(CommonMethods.GetXmlToExportFileFullName(mCompany),
                CommonMethods.GetXmlToExportZipFileFullName(mClientWS, mCompany),
                CommonMethods.RequiresUpdateCompanyLogo(mCompany));
            mXmlUploadOperation = new UploadOperation(CommonMethods.GetXmlToExportZipFileName(mClientWS, mCompany));
            QueueUpload(mXmlUploadOperation);

            Program.LogMessage(string.Format("Export prepared: {0} advertisements, {1} uploads, {2} to delete, {3} without files",
                mAdvertisements.Length, mUploadOperations.Count, mDeletedAdvertisements.Count, mUpdatedAdvertisements.Count), LogTraceListener.DetailLevels.Medium);
        }

        private void QueueUpload(UploadOperation aOperation)
        {
            aOperation.Status = OperationStatus.Waiting;
            mUploadOperations.Add(aOperation);
            mWaitingUploads.Enqueue(aOperation);
        }

        /// <summary>
        /// Starts waiting uploads up to the configured number running at once.
        /// </summary>
        private void StartWaitingUploads()
        {
            int lMaxUploads = Math.Max(1, Config.SectionParameterSettings.Client.MaxUploadThreads);
            while (mWaitingUploads.Count > 0 && mRunningUploads.Count < lMaxUploads && mUploadError == null && !mInterrupted)
            {
                UploadOperation lOperation = mWaitingUploads.Dequeue();
                string lFileName = (lOperation == mXmlUploadOperation)
                    ? CommonMethods.GetXmlToExportZipFileFullName(mClientWS, mCompany)
                    : CommonMethods.GetAdvertisementZipFileFullName(mClientWS, lOperation.Advertisement);

                FileTransferUpload lUpload = new FileTransferUpload(lOperation.Advertisement, mClientWS);
                // The file name that goes to the server is taken from this path.
                lUpload.LocalFilePath = ToLocalPath(lFileName);
                lUpload.ChunkSize = mChunkSize;
                lUpload.AutoSetChunkSize = Config.SectionParameterSettings.Client.AutoChunkSize;
                lUpload.IncludeHashVerification = Config.SectionParameterSettings.Client.MD5VerifyUpload;
                lUpload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(Upload_ProgressChanged);
                lUpload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(Upload_RunWorkerCompleted);

                lOperation.Status = OperationStatus.Running;
                mRunningUploads.Add(lUpload, lOperation);
                Program.LogMessage(string.Format("Upload of {0} started", lUpload.LocalFilePath), LogTraceListener.DetailLevels.Detail);
                // The argument is the offset to start from.
                lUpload.RunWorkerAsync(0);
            }

            if (mRunningUploads.Count == 0)
            {
                UploadsEnded();
            }
        }

        private DataGridViewProgressCell GetProgressCell(UploadOperation aOperation)
        {
            return (aOperation == mXmlUploadOperation) ? mXmlProgressCell : aOperation.ProgressCell;
        }

        private void Upload_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            UploadOperation lOperation;
            if (!mRunningUploads.TryGetValue((FileTransferUpload)sender, out lOperation))
                return;

            DataGridViewProgressCell lCell = GetProgressCell(lOperation);
            lCell.ProgressValue = e.ProgressPercentage;
            lCell.ToolTipText = Convert.ToString(e.UserState);
            lblStatus.Text = string.Format("{0}: {1}", lOperation.Text, e.UserState);
            UpdateTotalProgress();
        }

        private void Upload_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            FileTransferUpload lUpload = (FileTransferUpload)sender;
            UploadOperation lOperation;
            if (!mRunningUploads.TryGetValue(lUpload, out lOperation))
                return;
            mRunningUploads.Remove(lUpload);

            DataGridViewProgressCell lCell = GetProgressCell(lOperation);
            Exception lError = e.Error;
            // A stopped upload (Interrupt, or another upload's error) is not done; Mono reports the
            // stop as soon as it is asked for, before the worker has ended and with no hashes yet.
            if (lError == null && (mInterrupted || e.Cancelled))
            {
                lError = new OperationCanceledException(Resource.AppMessage_ExportNotBegins);
            }
            else if (lError == null)
            {
                try
                {
                    if (lUpload.IncludeHashVerification)
                    {
                        // The upload committed itself with the local hash; the server answered with its own.
                        if (!string.Equals(lUpload.LocalFileHash, lUpload.RemoteFileHash, StringComparison.OrdinalIgnoreCase))
                        {
                            throw new InvalidDataException(Convert.ToString(e.Result));
                        }
                    }
                    else
                    {
                        // Without the check the upload is committed here, and the server's answer is not compared.
                        lUpload.CheckLocalFileHash();
                        if (lOperation == mXmlUploadOperation)
                            mClientWS.CompanySession_CommitXmlExportFileUpload(lUpload.LocalFileHash);
                        else
                            mClientWS.CompanySession_CommitAdvertisementFileUpload(lOperation.Advertisement, lUpload.LocalFileHash);
                    }
                }
                catch (Exception ex)
                {
                    lError = ex;
                }
            }

            if (lError == null)
            {
                lOperation.Status = OperationStatus.Success;
                lCell.ProgressValue = 100;
                lCell.Message = Resource.AppMessage_ExportedSuccessful;
                Program.LogMessage(string.Format("Upload of {0} finished: {1}", lUpload.LocalFilePath, e.Result), LogTraceListener.DetailLevels.Detail);
            }
            else
            {
                lOperation.Status = OperationStatus.Failed;
                lCell.Failed = true;
                lCell.Message = (lError is OperationCanceledException) ? Resource.AppMessage_ExportNotBegins : Resource.AppMessage_Error;
                lCell.ToolTipText = lError.Message;
                Program.LogMessage(string.Format("Upload of {0} failed", lUpload.LocalFilePath), LogTraceListener.DetailLevels.Base);
                Program.LogException(lError);
                if (mUploadError == null)
                {
                    mUploadError = lError;
                    // The first error stops the export: the running uploads are stopped too.
                    foreach (FileTransferUpload lRunning in mRunningUploads.Keys)
                    {
                        lRunning.CancelAsync();
                    }
                }
            }
            lUpload.Dispose();
            UpdateTotalProgress();

            StartWaitingUploads();
        }

        /// <summary>
        /// All uploads have ended: on success the export is finished, otherwise its error is shown.
        /// </summary>
        private void UploadsEnded()
        {
            if (!mExportRunning)
                return;

            if (mUploadError != null || mInterrupted)
            {
                foreach (UploadOperation lOperation in mWaitingUploads)
                {
                    lOperation.Status = OperationStatus.NotStarted;
                }
                mWaitingUploads.Clear();

                if (mInterrupted && (mUploadError == null || mUploadError is OperationCanceledException))
                {
                    lblStatus.Text = Resource.AppMessage_ExportNotBegins;
                    MessageBox.Show(this, Resource.AppMessage_ExportNotBegins, Resource.WindowCaption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    lblStatus.Text = Resource.AppMessage_Error;
                    ShowExportError(mUploadError);
                }
                Logoff();
                DeleteTemporaryFiles();
                SetExportRunning(false);
                return;
            }

            FinishExport();
        }

        /// <summary>
        /// Deletes on the server what was deleted here, sends the advertisements without files,
        /// commits the export and confirms it in the database.
        /// </summary>
        private void FinishExport()
        {
            try
            {
                if (mDeletedAdvertisements.Count > 0)
                {
                    using (new BusyBox(this, Resource.AppMessage_WaitForDeletingAdvertisement, ColorTheme.Theme.BusyBoxColor))
                    {
                        foreach (ECWS.Advertisement lAdvertisement in mDeletedAdvertisements)
                        {
                            mClientWS.CompanySession_DeleteAdvertisement(lAdvertisement);
                            DataGridViewProgressCell lCell = ProgressCell(GetRow(lAdvertisement));
                            lCell.ProgressValue = 100;
                            lCell.Message = Resource.AppMessage_DeletedSuccessful;
                        }
                    }
                }

                using (new BusyBox(this, Resource.AppMessage_CommitExport, ColorTheme.Theme.BusyBoxColor))
                {
                    foreach (ECWS.Advertisement lAdvertisement in mUpdatedAdvertisements)
                    {
                        mClientWS.CompanySession_UpdateAdvertisement(lAdvertisement);
                        DataGridViewProgressCell lCell = ProgressCell(GetRow(lAdvertisement));
                        lCell.ProgressValue = 100;
                        lCell.Message = Resource.AppMessage_ExportedSuccessful;
                    }

                    mClientWS.CompanySession_CommitExport();
                }
            }
            catch (Exception ex)
            {
                lblStatus.Text = Resource.AppMessage_Error;
                if (ex is SoapException)
                {
                    ServerFault.Show(this, (SoapException)ex, Resource.MessageBox_CommitExportUnexpectedError);
                }
                else
                {
                    ShowExportError(ex);
                }
                Logoff();
                DeleteTemporaryFiles();
                SetExportRunning(false);
                return;
            }

            ConfirmExport();
            Logoff();
            DeleteTemporaryFiles();

            mExported = true;
            SetExportRunning(false);
            UpdateTotalProgress();
            lblStatus.Text = Resource.AppMessage_ExportFinishedSuccessful;
            Program.LogMessage(string.Format("Export of {0} advertisements finished", mAdvertisements.Length), LogTraceListener.DetailLevels.Base);
            MessageBox.Show(this, Resource.MessageBox_ExportFinishedSuccessful, Resource.WindowCaption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The server has the export: each vehicle becomes exported with the server's date (a
        /// deleted one is removed together with its files), and the export is recorded.
        /// </summary>
        private void ConfirmExport()
        {
            try
            {
                foreach (ECWS.Advertisement lAdvertisement in mAdvertisements)
                {
                    using (DbCONFIRMEXPORT lConfirmExport = new DbCONFIRMEXPORT(Program.DBConnectionParameters))
                    {
                        lConfirmExport.IDVEHICLE = lAdvertisement.ID;
                        lConfirmExport.EXPORTDATE = Program.ServerDateTime;
                        lConfirmExport.ExecuteNonQuery();
                    }
                }

                using (DbN_EXPORT lNewExport = new DbN_EXPORT(Program.DBConnectionParameters))
                {
                    lNewExport.COUNTOFADVERTISEMENTS = mAdvertisements.Length - mDeletedAdvertisements.Count;
                    lNewExport.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex);
                MessageBox.Show(this, ASUtils.GetResourceStringWithCR(Resource.MessageBox_ExportUnexpectedError), Resource.WindowCaption_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The deleted vehicles are gone from the database; their photos and videos go now.
            foreach (ECWS.Advertisement lAdvertisement in mDeletedAdvertisements)
            {
                SelraLinAdvertisements.PhotoCollection lPhotos = new SelraLinAdvertisements.PhotoCollection();
                foreach (ECWS.Photo lPhoto in lAdvertisement.Photos)
                {
                    lPhotos.Add(new SelraLinAdvertisements.Photo(lPhoto.ID, lPhoto.FileName, lPhoto.Comment, lPhoto.Ord, Program.ExportPhotosPath));
                }
                CommonMethods.DeleteAllAdvertisementPhotoFiles(lPhotos);

                SelraLinAdvertisements.VideoCollection lVideos = new SelraLinAdvertisements.VideoCollection();
                foreach (ECWS.Video lVideo in lAdvertisement.Videos)
                {
                    lVideos.Add(new SelraLinAdvertisements.Video(lVideo.ID, lVideo.FileName, lVideo.Comment, lVideo.Ord, Program.ExportVideosPath));
                }
                CommonMethods.DeleteAllAdvertisementVideoFiles(lVideos);
            }
        }

        /// <summary>
        /// The ZIPs and the XML of this export are only needed while it runs.
        /// </summary>
        private void DeleteTemporaryFiles()
        {
            if (mCompany == null || mClientWS.CompanyHeaderValue == null)
                return;

            List<string> lFiles = new List<string>();
            foreach (UploadOperation lOperation in mUploadOperations)
            {
                if (lOperation != mXmlUploadOperation)
                {
                    lFiles.Add(CommonMethods.GetAdvertisementZipFileFullName(mClientWS, lOperation.Advertisement));
                }
            }
            lFiles.Add(CommonMethods.GetXmlToExportZipFileFullName(mClientWS, mCompany));
            lFiles.Add(CommonMethods.GetXmlToExportFileFullName(mCompany));

            foreach (string lFile in lFiles)
            {
                try
                {
                    File.Delete(ToLocalPath(lFile));
                }
                catch (Exception ex)
                {
                    Program.LogException(ex);
                }
            }
        }

        private void ShowExportError(Exception aException)
        {
            if (aException is SoapException)
            {
                ServerFault.Show(this, (SoapException)aException, Resource.MessageBox_ExportUnexpectedError);
                return;
            }

            Program.LogException(aException);
            string lMessage = (aException is WebException)
                ? Resource.MessageBox_ConnectionToServerFailedTryExportLater
                : Resource.MessageBox_ExportUnexpectedError;
            MessageBox.Show(this, ASUtils.GetResourceStringWithCR(lMessage), Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// A path handed on by name (to the upload, whose file name goes to the server) gets no help
        /// from MONO_IOMAP, so the backslashes the client joins paths with become this system's separator.
        /// </summary>
        private static string ToLocalPath(string aPath)
        {
            return aPath.Replace('\\', Path.DirectorySeparatorChar);
        }
        #endregion

        #region GUI events
        private void FormExport_Load(object sender, EventArgs e)
        {
            InitializeColumns();
            LoadRows();
            UpdateTotalProgress();
        }

        private void FormExport_Shown(object sender, EventArgs e)
        {
            if (mAutoStart)
            {
                StartExport();
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            Program.LogMessage("FormExport btnExport clicked", LogTraceListener.DetailLevels.Medium);
            StartExport();
        }

        private void btnInterrupt_Click(object sender, EventArgs e)
        {
            Program.LogMessage("FormExport btnInterrupt clicked", LogTraceListener.DetailLevels.Medium);
            mInterrupted = true;
            btnInterrupt.Enabled = false;
            foreach (FileTransferUpload lUpload in mRunningUploads.Keys)
            {
                lUpload.CancelAsync();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormExport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running export is interrupted first; the window closes once its uploads have stopped.
            if (mExportRunning)
            {
                e.Cancel = true;
                if (!mInterrupted)
                {
                    btnInterrupt_Click(sender, EventArgs.Empty);
                }
                return;
            }

            // OK tells the vehicle list that vehicles changed their status.
            DialogResult = mExported ? DialogResult.OK : DialogResult.Cancel;
            CommonMethods.SaveColumns(ColumnList.Export, dgvExport);
        }
        #endregion
    }
}
