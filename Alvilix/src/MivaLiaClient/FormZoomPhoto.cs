using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.MivaLiaClient.ColorThemes;
using Alvilix.MivaLiaClient.Resources;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// Shows one photo enlarged: the window takes the photo's size, shrunk to fit the screen, and
    /// the photo keeps its proportions when the window is resized. A click or Escape closes it.
    /// </summary>
    public partial class FormZoomPhoto : Form
    {
        #region Private Fields
        /// <summary>
        /// Full name of the shown photo file.
        /// </summary>
        private string mFileFullName;
        #endregion

        /// <summary>
        /// Konstruktor tridy
        /// </summary>
        /// <param name="aFileFullName">Full name of the photo file to show.</param>
        public FormZoomPhoto(string aFileFullName)
        {
            mFileFullName = aFileFullName;

            InitializeComponent();

            ApplyColorTheme();

            LoadPhoto();
        }

        #region Public Properties
        /// <summary>
        /// Full name of the shown photo file.
        /// </summary>
        public string FileFullName
        {
            get { return mFileFullName; }
        }

        /// <summary>
        /// The shown photo, or null when the file could not be read.
        /// </summary>
        public Image Photo
        {
            get { return pictureBoxPhoto.Image; }
        }
        #endregion

        /// <summary>
        /// Reads the photo into memory, so the file stays free to be moved or deleted while the
        /// window is open, and sizes the window to it.
        /// </summary>
        private void LoadPhoto()
        {
            Text = Path.GetFileName(mFileFullName.Replace('\\', Path.DirectorySeparatorChar));

            try
            {
                // A managed read (unlike Image.FromFile) takes the backslash paths the client builds.
                using (MemoryStream lStream = new MemoryStream(File.ReadAllBytes(mFileFullName)))
                using (Image lImage = Image.FromStream(lStream))
                {
                    pictureBoxPhoto.Image = new Bitmap(lImage);
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex);
                MessageBox.Show(ASUtils.GetResourceStringWithCR(Resource.ErrorMessage_PhotoNotFound), Resource.WindowCaption_Warning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The photo's own size, shrunk in proportion to 90 % of the screen when larger.
            Rectangle lArea = Screen.PrimaryScreen.WorkingArea;
            Size lPhotoSize = pictureBoxPhoto.Image.Size;
            double lScale = Math.Min(1.0, Math.Min(lArea.Width * 0.9 / lPhotoSize.Width, lArea.Height * 0.9 / lPhotoSize.Height));
            ClientSize = new Size((int)(lPhotoSize.Width * lScale), (int)(lPhotoSize.Height * lScale));
        }

        private void ApplyColorTheme()
        {
            ColorTheme.SetFormIcon(this);
        }

        #region GUI events
        private void FormZoomPhoto_Shown(object sender, EventArgs e)
        {
            // A photo that could not be read has been reported already; there is nothing to show.
            if (pictureBoxPhoto.Image == null)
            {
                Close();
            }
        }

        private void pictureBoxPhoto_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormZoomPhoto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void FormZoomPhoto_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (pictureBoxPhoto.Image != null)
            {
                pictureBoxPhoto.Image.Dispose();
                pictureBoxPhoto.Image = null;
            }
        }
        #endregion
    }
}
