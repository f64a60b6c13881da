using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.MivaLiaClient.ColorThemes;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// Lets the user choose one of the detected digital cameras (WIA cameras and USB disks with
    /// photos). The caller fills DetectedCameras before showing the dialog; after OK the chosen
    /// camera is in SelectedDigitalCamera.
    /// </summary>
    public partial class FormDigitalCameras : Form
    {
        #region Private Fields
        /// <summary>
        /// Cameras offered for choice
        /// </summary>
        private List<DigitalCamera> mDetectedCameras = new List<DigitalCamera>();
        /// <summary>
        /// The camera chosen with OK
        /// </summary>
        private DigitalCamera mSelectedDigitalCamera;
        #endregion

        /// <summary>
        /// Konstruktor tridy
        /// </summary>
        public FormDigitalCameras()
        {
            InitializeComponent();

            ApplyColorTheme();
        }

        #region Public Properties
        /// <summary>
        /// Detected cameras; the list is shown each time the dialog opens.
        /// </summary>
        public List<DigitalCamera> DetectedCameras
        {
            get { return mDetectedCameras; }
        }

        /// <summary>
        /// The camera chosen with OK, or null.
        /// </summary>
        public DigitalCamera SelectedDigitalCamera
        {
            get { return mSelectedDigitalCamera; }
        }
        #endregion

        private void ApplyColorTheme()
        {
            ColorTheme.SetGradientPanel(gradientPanelDown, true);
            ColorTheme.SetFormIcon(this);
        }

        /// <summary>
        /// Text of one camera in the list: a USB disk shows its manufacturer text and drive, a WIA
        /// camera its name.
        /// </summary>
        private static string GetCameraText(DigitalCamera aCamera)
        {
            if (aCamera.Kind == DigitalCamera.CameraKind.USB)
            {
                return string.Format("{0}{1}", aCamera.Manufacturer, aCamera.Name);
            }
            return aCamera.Name;
        }

        #region GUI events
        private void FormDigitalCameras_Shown(object sender, EventArgs e)
        {
            lvwCameras.Items.Clear();
            foreach (DigitalCamera lCamera in mDetectedCameras)
            {
                ListViewItem lItem = new ListViewItem(GetCameraText(lCamera));
                lItem.SubItems.Add(lCamera.Kind.ToString());
                lItem.Tag = lCamera;
                lvwCameras.Items.Add(lItem);
            }

            // The current choice stays selected when the dialog opens again.
            int lIndex = mDetectedCameras.IndexOf(mSelectedDigitalCamera);
            if (lvwCameras.Items.Count > 0)
            {
                lvwCameras.Items[lIndex >= 0 ? lIndex : 0].Selected = true;
            }
            lvwCameras.Focus();
        }

        private void lvwCameras_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = lvwCameras.SelectedItems.Count > 0;
        }

        private void lvwCameras_DoubleClick(object sender, EventArgs e)
        {
            btnOK_Click(sender, e);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvwCameras.SelectedItems.Count == 0)
                return;

            mSelectedDigitalCamera = (DigitalCamera)lvwCameras.SelectedItems[0].Tag;
            Program.LogMessage(string.Format("Digital camera {0} selected", GetCameraText(mSelectedDigitalCamera)), LogTraceListener.DetailLevels.Medium);
            DialogResult = DialogResult.OK;
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
