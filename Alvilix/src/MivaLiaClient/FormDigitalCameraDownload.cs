using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.MivaLiaClient.ColorThemes;
using Alvilix.MivaLiaClient.Resources;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// Progress window of a download from a digital camera into the photo gallery. The
    /// DigitalCameraDownloadWorker shows it; once shown it copies the chosen photos one after the
    /// other: a USB photo straight from its file, a WIA photo through a transfer from the camera.
    /// Each photo is resized into the gallery as a photo added by hand. Interrupting stops before
    /// the next photo; the photos already copied stay in the gallery.
    /// </summary>
    public partial class FormDigitalCameraDownload : Form
    {
        #region Private Fields
        /// <summary>
        /// USB photos to download; each PictureBox carries the photo's full file name in Tag.
        /// </summary>
        private List<PictureBox> mUSBPhotos;
        /// <summary>
        /// WIA photos to download.
        /// </summary>
        private List<WIA.Item> mWiaItems;
        private FormMain mFormMain;
        private DigitalCameraDownloadWorker mWorker;
        private bool mInterrupted;
        private int mDownloadedCount;
        #endregion

        /// <summary>
        /// Konstruktor pro stahovani z USB kamery
        /// </summary>
        public FormDigitalCameraDownload(List<PictureBox> aUSBPhotos, FormMain aFormMain, DigitalCameraDownloadWorker aWorker)
            : this(aFormMain, aWorker)
        {
            // The caller's selection list is copied, so a later change of it does not touch this download.
            mUSBPhotos = new List<PictureBox>(aUSBPhotos);
        }

        /// <summary>
        /// Konstruktor pro stahovani z WIA kamery
        /// </summary>
        public FormDigitalCameraDownload(List<WIA.Item> aWiaItems, FormMain aFormMain, DigitalCameraDownloadWorker aWorker)
            : this(aFormMain, aWorker)
        {
            mWiaItems = new List<WIA.Item>(aWiaItems);
        }

        private FormDigitalCameraDownload(FormMain aFormMain, DigitalCameraDownloadWorker aWorker)
        {
            mFormMain = aFormMain;
            mWorker = aWorker;

            InitializeComponent();

            ApplyColorTheme();
        }

        #region Public Properties
        /// <summary>
        /// Number of photos to download.
        /// </summary>
        public int TotalCount
        {
            get { return (mUSBPhotos != null) ? mUSBPhotos.Count : mWiaItems.Count; }
        }

        /// <summary>
        /// Number of photos already in the gallery.
        /// </summary>
        public int DownloadedCount
        {
            get { return mDownloadedCount; }
        }

        /// <summary>
        /// True when the user interrupted the download.
        /// </summary>
        public bool Interrupted
        {
            get { return mInterrupted; }
        }

        /// <summary>
        /// The worker that showed this window.
        /// </summary>
        public DigitalCameraDownloadWorker Worker
        {
            get { return mWorker; }
        }
        #endregion

        private void ApplyColorTheme()
        {
            ColorTheme.SetGradientPanel(gradientPanel);
            ColorTheme.SetFormIcon(this);
        }

        private void UpdateProgress()
        {
            float lPercent = (TotalCount == 0) ? 100 : (float)mDownloadedCount / TotalCount * 100;
            progressBarDownload.Value = lPercent;
            lblPercent.Text = string.Format("{0:0.}%", lPercent);
            lblCount.Text = string.Format("{0} {1} {2}", mDownloadedCount, Resource.From, TotalCount);
            // Repaint now: the download runs on this thread.
            gradientPanel.Update();
        }

        #region Download
        private void FormDigitalCameraDownload_Shown(object sender, EventArgs e)
        {
            Program.LogMessage(string.Format("Downloading {0} photos from digital camera", TotalCount), LogTraceListener.DetailLevels.Medium);
            UpdateProgress();

            try
            {
                for (int i = 0; i < TotalCount && !mInterrupted; i++)
                {
                    if (mUSBPhotos != null)
                    {
                        CopyToPhotogalery(mUSBPhotos[i].Tag.ToString());
                    }
                    else
                    {
                        DownloadWiaItem(mWiaItems[i]);
                    }
                    mDownloadedCount++;
                    UpdateProgress();
                    // Lets the Interrupt button be clicked between two photos.
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex);
                lblProgressHeader.Text = Resource.AppMessage_DownloadingThumbsError;
                MessageBox.Show(this, ASUtils.GetResourceStringWithCR(Resource.MessageBox_DownloadingFromDigitalCameraFailed), Resource.WindowCaption_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Finish();
                return;
            }

            Program.LogMessage(string.Format("{0} of {1} photos downloaded from digital camera", mDownloadedCount, TotalCount), LogTraceListener.DetailLevels.Medium);
            if (mInterrupted)
            {
                lblProgressHeader.Text = Resource.AppMessage_DownloadingInterrupted;
                MessageBox.Show(this, Resource.MessageBox_DownloadingInterrupted, Resource.WindowCaption_Information,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this, Resource.MessageBox_DownloadingFromDigitalCameraSuccessful, Resource.WindowCaption_Information,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Finish();
        }

        /// <summary>
        /// Transfers a WIA photo from the camera to a temporary JPEG file and puts that into the gallery.
        /// </summary>
        private void DownloadWiaItem(WIA.Item aItem)
        {
            string lTempFileName = Path.Combine(Path.GetTempPath(), string.Format("ECCamera_{0}.jpg", Guid.NewGuid().ToString("N")));
            try
            {
                WIA.ImageFile lImageFile = (WIA.ImageFile)aItem.Transfer(WIA.FormatID.wiaFormatJPEG);
                lImageFile.SaveFile(lTempFileName);
                CopyToPhotogalery(lTempFileName);
            }
            finally
            {
                if (File.Exists(lTempFileName))
                {
                    File.Delete(lTempFileName);
                }
            }
        }

        /// <summary>
        /// Puts one photo file into the gallery, resized as the gallery keeps its photos.
        /// </summary>
        private void CopyToPhotogalery(string aFileFullName)
        {
            FormPhotoGalery lGalery = mFormMain.FormPhotoGalery;
            string lNewFileName;
            // Image.FromFile takes no backslash paths on Mono; the camera's paths are this system's own.
            using (Image lImage = Image.FromFile(aFileFullName))
            {
                lNewFileName = lGalery.CopyImageToPhotogaleryFolder(lImage, aFileFullName);
            }
            lGalery.AddImageToPhotogalery(lNewFileName);
            Program.LogMessage(string.Format("Photo {0} downloaded to {1}", aFileFullName, lNewFileName), LogTraceListener.DetailLevels.Detail);
        }

        private void Finish()
        {
            btnInterrupt.Enabled = false;
            Close();
        }
        #endregion

        #region GUI events
        private void btnInterrupt_Click(object sender, EventArgs e)
        {
            Program.LogMessage("FormDigitalCameraDownload btnInterrupt clicked", LogTraceListener.DetailLevels.Medium);
            // Only sets the flag: the photo being copied is finished, the next one is not started.
            mInterrupted = true;
            btnInterrupt.Enabled = false;
            lblProgressHeader.Text = Resource.AppMessage_DownloadingInterrupted;
        }

        private void FormDigitalCameraDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window during the download interrupts it.
            if (btnInterrupt.Enabled && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                btnInterrupt_Click(sender, EventArgs.Empty);
            }
        }
        #endregion
    }
}
