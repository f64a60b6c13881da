using System;
using System.IO;
using System.Windows.Forms;
using Alvilix.Controls;
using Alvilix.MivaLiaClient.Configuration;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// Check for updates: hosts the UpdateDownloader, which checks the version list each time the
    /// form is shown and starts the updater on the user's yes.
    /// </summary>
    public partial class FormUpdates : Form
    {
        #region Constructors
        public FormUpdates()
        {
            InitializeComponent();
            updateDownloader.ApplicationUpdaterFilePath = ApplicationUpdaterFilePath;
        }
        #endregion

        #region Public members
        /// <summary>
        /// The control doing the check; FormMain also uses it for the check at the start.
        /// </summary>
        public UpdateDownloader UpdateDownloader
        {
            get { return updateDownloader; }
        }

        /// <summary>
        /// The updater's executable: the build puts each program in its own folder beside the
        /// client's (bin/MivaLiaClient, bin/Alvilix.ApplicationUpdater).
        /// </summary>
        public static string ApplicationUpdaterFilePath
        {
            get { return Path.GetFullPath(Path.Combine(Program.ApplicationPath, "..", "Alvilix.ApplicationUpdater", "AlvilixApplicationUpdater.exe")); }
        }
        #endregion

        #region Event handlers
        private void FormUpdates_Shown(object sender, EventArgs e)
        {
            updateDownloader.CheckUpdates(new Uri(Config.SectionParameterSettings.Client.VersionListUrl), false);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
