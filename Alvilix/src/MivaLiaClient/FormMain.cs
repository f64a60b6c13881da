/*
 * Main window of the client. FormMain_Load checks the license file and the licensed version, runs
 * the database updates and creates the vehicle card form; FormMain_Shown then docks the vehicle
 * list, waits for the splash screen, loads the photo gallery, may check for updates and starts
 * camera detection. Cameras come from two sources: WIA device events and Windows device-change
 * messages for new volumes. Volume events only set flags, which the one-second timer turns into a
 * call to DetectDigitalCameras. That method builds the camera list and sets
 * mSelectedDigitalCamera, which the status strip and the camera menu items use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using MivaLia.SelraLin;
using Alvilix.Common;
using Alvilix.Controls;
using Alvilix.MivaLiaClient.Configuration;
using Alvilix.MivaLiaClient.Resources;

namespace Alvilix.MivaLiaClient
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Event IDs that InitializeWiaHandler registers for every device and that manager_OnEvent
        /// compares with the incoming event ID.
        /// </summary>
        private const string WIA_EVENT_DEVICE_CONNECTED = "{A28BBADE-64B6-11D2-A231-00C04FA31809}";
        private const string WIA_EVENT_DEVICE_DISCONNECTED = "{143E4E83-6497-11D2-A231-00C04FA31809}";

        private FormVehicles mFormVehicles;
        private FormPhotoGalery mFormPhotoGalery;
        private FormVehicleCard mFormVehicleCard;
        private FormUpdates mFormUpdates;
        /// <summary>
        /// Removable volumes that WndProc accepted as cameras. They are added on arrival, removed
        /// on removal and listed by DetectDigitalCameras after the WIA cameras.
        /// </summary>
        private List<DigitalCamera> mUSBCameras = new List<DigitalCamera>();
        /// <summary>
        /// Chooser dialog filled by DetectDigitalCameras. That method replaces it with a fresh
        /// instance whenever it is still visible.
        /// </summary>
        private FormDigitalCameras mFormDigitalCameras;
        /// <summary>
        /// Set only by DetectDigitalCameras. It stays null until a detection finds at least one
        /// camera, or until the user confirms a choice in the dialog.
        /// </summary>
        private DigitalCamera mSelectedDigitalCamera;
        private SynchronizationContext mUIContext;
        /// <summary>
        /// Created in FormMain_Shown only when automatic detection is on and the OS check passes.
        /// While it is null, DetectDigitalCameras skips the WIA loop and lists only USB volumes.
        /// </summary>
        private WIA.DeviceManager mDeviceManager;
        private int mDetectedDigitalCamerasCount;
        /// <summary>
        /// Set in WndProc and cleared by timerCheckUSBCamera_Tick, which then runs the detection
        /// outside the window message handler.
        /// </summary>
        private bool mUSBCameraConnected;
        private bool mUSBCameraDisconnected;

        public FormMain()
        {
            // Read after the base Form constructor has run on this thread, so UIContext refers to
            // the thread that built the main window.
            mUIContext = SynchronizationContext.Current;

            InitializeComponent();
            // DockPanelSuite draws nothing without a theme (stubs/DockPanelTheme).
            dockPanel.Theme = new Alvilix.Stubs.Docking.PlainTheme();
            // Set before the window exists: Mono recreates a shown window when ShowInTaskbar
            // changes, and the recreated window keeps the old windows of the docked forms over
            // the new ones.
            ShowInTaskbar = true;
            // On Mono the MDI client area of IsMdiContainer paints over the dock panel otherwise.
            dockPanel.BringToFront();

            // The theme is applied first, and the menu then takes its renderer from the
            // designer-built menuRenderer component.
            ApplyColorTheme();
            menuMain.Renderer = menuRenderer.Renderer;

            mFormUpdates = new FormUpdates();

            mFormPhotoGalery = new FormPhotoGalery(this);

            // FormVehicles must exist before ReinitializeComponentsByApplication, which changes a
            // button on its toolbar. FormVehicleCard is created later, in FormMain_Load.
            mFormVehicles = new FormVehicles(this);

            mFormDigitalCameras = new FormDigitalCameras();

            // Plain caption for now. GetLicenseInformation appends the license type once the
            // license has been read.
            Text = Program.ApplicationCaptionName;

            ReinitializeComponentsByApplication();
        }

        /// <summary>
        /// Při prvním otevření formuláře načte z konfigurace pozici prvků a velikost formuláře na základě parametru load mForm z konstruktoru
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Při zahájení aktualizace časového razítka licence u uživatelů, kteří mají starou verzi programu bude vždy aktualizovaná licence zkopírována ze staré do nové složky.
            if (Program.ApplicationName == Alvilix.Common.ApplicationName.MivaLia)
            {
                // Only the MivaLia application moves its older license file, and it does so before
                // the file's existence is tested below.
                Program.MoveOldLicenseFileToNewDestination();
            }
            
            SplashScreen.SetOperation(Resource.SplashMessage_LicenseChecking);

            // Without a license file, the main window is hidden and the splash screen closed so
            // that only the license dialog is on screen.
            if (File.Exists(Program.LicenseFileFullName) == false)
            {
                Program.LogMessage("License file not exists!", LogTraceListener.DetailLevels.Base);

                Hide();

                SplashScreen.CloseForm();
                
                FormLicense frmLicense = new FormLicense(this, false, false);
                // Any result other than OK ends the application. The return stops the rest of Load
                // from running while Application.Exit takes effect.
                if (frmLicense.ShowDialog() != DialogResult.OK)
                {
                    Application.Exit();
                    return;
                }
            }

            // A null result covers both failure paths of GetLicenseInformation, and that method
            // has already shown the error, so Load only exits.
            LicenseKeyInformation lInfo = GetLicenseInformation();

            if (lInfo == null)
            {
                Application.Exit();
                return;
            }

            Assembly lAssemblry = Assembly.GetExecutingAssembly();

            Version lVersion = lAssemblry.GetName().Version;

            // Kontrola rozdílu mezi verzí aplikace a licencí
            if (Config.Version == VersionType.Universal)
            {
                if (lVersion > lInfo.Version)
                {
                    Program.LogMessage(String.Format("Version difference detected! Current: {0}, Licensed: {1}", lVersion.ToString(4), lInfo.Version.ToString(4)), LogTraceListener.DetailLevels.Detail);

                    SplashScreen.CloseForm();

                    MessageBox.Show(this, String.Format(Resource.MessageBox_UpgradeToHigherVersionDetected.GetResourceStringWithCR(), "sales@vendor.example", Const.ApplicationWebsite),
                        Resource.WindowCaption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    FormLicense frmLicense = new FormLicense(this, true, true);
                    if (frmLicense.ShowDialog(this) != DialogResult.OK)
                    {
                        Application.Exit();
                        return;
                    }

                    // The license is read again after the dialog, so the new key replaces lInfo,
                    // Program.LicenseInformation and the caption. A second failure exits as well.
                    lInfo = GetLicenseInformation();
                    if (lInfo == null)
                    {
                        Application.Exit();
                        return;
                    }
                }
            }

            // The splash screen is shown again, because the license steps above may have closed
            // it, and then the main window appears.
            SplashScreen.ShowSplashScreen(Program.SplashScreenImage, 5000, new Point(4,112), Color.White, Program.Settings.Language);
            
            Show();

            // LogDatabaseVersion runs only if DoUpdates succeeded. If either returns false, the
            // splash screen is closed and the application exits.
            if (DatabaseUpdater.DoUpdates() == false ||
                LogDatabaseVersion() == false)
            {
                SplashScreen.CloseForm();

                Application.Exit();
                return;
            }

            // Startup stops here if no export country can be made active.
            if (Config.SetActiveExportCountry() == false)
            {
                SplashScreen.CloseForm();

                Application.Exit();
                return;
            }

            // Formulář záložky vozidla je potřeba vytvořit zde, na nic dříve se to použít
            mFormVehicleCard = new FormVehicleCard(this);
            // The card form is created only after the database updates and the export country have
            // succeeded. FormVehicles gets its reference here, so any earlier use would find
            // nothing.
            mFormVehicles.FormVehicleCard = mFormVehicleCard;

            SplashScreen.SetOperation(Resource.SplashMessage_LoadingAssemblies);
        }

        /// <summary>
        /// Získání informací z licenčního klíče
        /// </summary>
        /// <returns></returns>
        private LicenseKeyInformation GetLicenseInformation()
        {
            StreamReader lStreamReader = null;

            LicenseKeyInformation lInfo = null;
            try
            {
                // načtení obsahu licence z licenčního filu
                lStreamReader = File.OpenText(Program.LicenseFileFullName);

                // Only the first line of the file is treated as the license key; any further lines
                // are ignored.
                string licenseKey = lStreamReader.ReadLine();
                // This early Close releases the file as soon as the key is read. The Close in
                // finally still covers an exception thrown before this point.
                lStreamReader.Close();

                // vytvoření instance nové licence
                Alvilix.Common.LicenseManager lLicenseManager = new Alvilix.Common.LicenseManager();

                // získání informací z licenčního klíče
                lInfo = lLicenseManager.GetInformationsFromLicenseKey(licenseKey);

                // kontrola licenčního klíče pro zadaný program
                lLicenseManager.VerifyLicense(lInfo, Program.ApplicationName.ToString());

            }
            catch (Alvilix.Common.LicenseException ex)
            {
                // pokud nastane licenční výjimka
                // zobrazit chybu licence
                SplashScreen.CloseForm();
                // A license exception's own message is shown to the user and logged at base level.
                MessageBox.Show(ex.Message, Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);

                Program.LogMessage(ex.Message, LogTraceListener.DetailLevels.Base);
                return null;
            }
            catch (Exception ex)
            {
                SplashScreen.CloseForm();
                // Any other failure, such as a missing or locked file, shows a generic message.
                // Its details go only to the log.
                MessageBox.Show(Resource.MessageBox_LicenseFileReadingError, Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Program.LogMessage("Reading license file failed!", LogTraceListener.DetailLevels.Base);
                Program.LogMessage(ex.Message, LogTraceListener.DetailLevels.Base);

                return null;
            }
            finally
            {
                if (lStreamReader != null)
                {
                    lStreamReader.Close();
                }
            }
            
            // This part is reached only when the key was read and verified. The result is stored
            // for the whole program, even when called again from the license menu.
            Program.LicenseInformation = lInfo;

            // For LicenseType.None the license menu item is disabled and the caption has no
            // suffix. Any other type enables it and appends " - " plus the type's text.
            if (lInfo.License != LicenseType.None)
            {
                menuItemUnlimitedLicense.Enabled = true;
                Text = Program.ApplicationCaptionName + String.Format(" - {0}", Program.CodeListToText<LicenseType>(lInfo.License));
            }
            else 
            {
                menuItemUnlimitedLicense.Enabled = false;
                Text = Program.ApplicationCaptionName;
            }

            return lInfo;
        }

        private bool LogDatabaseVersion()
        {
            // The using block disposes the query object even if ExecuteNonQuery throws. Such an
            // exception propagates to FormMain_Load instead of producing false.
            using (Alvilix.ECDatabase.DbGETDBVERSION lDb = new Alvilix.ECDatabase.DbGETDBVERSION(Program.DBConnectionParameters))
            {
                lDb.ExecuteNonQuery();
                String lLastUpdate = String.Format("{0} {1}", lDb.UPDATED.Value.ToShortDateString(), lDb.UPDATED.Value.ToLongTimeString());

                String lInfoString = String.Format("Database version {0}, updated {1}", lDb.VERSION.ToString(), lLastUpdate);
                // Each call appends one "Database version …, updated …" line to the system
                // information text.
                Program.SystemInformations = Program.SystemInformations + String.Format("\r\n{0}", lInfoString);
                Program.LogMessage(lInfoString, LogTraceListener.DetailLevels.Base);
                return true;
            }
        }

        /// <summary>
        /// Při zobrazení se určí datový zdroj toolstriptextboxu na základě parametru z konfigurácie v property settings.
        /// Pokud parametr není nastaven, zobrazí se form incializace.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            // The designer starts the form minimized; it is restored before the forms are docked,
            // so they are laid out in the window's real size.
            WindowState = FormWindowState.Normal;

            // The saved dock layout is loaded only while the panel is still empty, so a layout
            // that is already present is not loaded twice.
            if (dockPanel.Contents.Count == 0)
            {
                Program.Settings.LoadDockPanelState();
            }

            // With an empty vehicle grid there is nothing to show on the card, so it is hidden
            // before the vehicle list is docked.
            if (mFormVehicles.DataGridView.RowCount == 0)
            {
                mFormVehicleCard.Hide();
            }
            mFormVehicles.Show(dockPanel);

            // uspí odchozí aplikační thread dokud není SplashScreen skončen
            while (SplashScreen.IsFinished == false)
            {
                Thread.Sleep(200);
            }

            SplashScreen.CloseForm();

            // Called after the splash screen closes, so anything this check displays is not hidden
            // behind it.
            mFormVehicles.CheckDemoVehiclesCountLimit();

            this.Cursor = Cursors.WaitCursor;
            // The wait cursor covers the gallery load, which runs synchronously on the UI thread.
            mFormPhotoGalery.LoadPhotogaleryImages();
            this.Cursor = Cursors.Default;

            if (Program.Settings.CheckForUpdates)
            {
                // The updater is configured on every start before CheckUpdates is given the
                // version list URL from the configuration section.
                mFormUpdates.UpdateDownloader.ApplicationUpdaterFilePath = FormUpdates.ApplicationUpdaterFilePath;
                mFormUpdates.UpdateDownloader.ApplicationUpdaterLogLevel = LogTraceListener.DetailLevels.Detail.ToString();
                mFormUpdates.UpdateDownloader.InfoWebSite = new Uri("http://www.vendor.example");
                mFormUpdates.UpdateDownloader.CheckUpdates(new Uri(Config.SectionParameterSettings.Client.VersionListUrl), true);
            }

            Activate();

            int lOSMajorVersion = Environment.OSVersion.Version.Major;
            Program.LogMessage(lOSMajorVersion.ToString(), LogTraceListener.DetailLevels.Detail);
            Program.LogMessage(Environment.OSVersion.Version.Minor.ToString(), LogTraceListener.DetailLevels.Detail);

            // Only version 5.0 matches this test. Version 5.1 and every other major version take
            // the else branch.
            if (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor < 1)
            {
                Program.LogMessage("OS less than Win XP detected", LogTraceListener.DetailLevels.Base);
                if (Program.Settings.AutomaticDetectDigitalCamera == true)
                {
                    MessageBox.Show(Resource.MessageBox_DigitalCameraAutomaticDetectionIsSupportedForWinXPOrHigher.GetResourceStringWithCR(), Resource.WindowCaption_Warning,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // The switch is changed only in memory. It becomes permanent when
                    // FormMain_FormClosing saves the settings.
                    Program.Settings.AutomaticDetectDigitalCamera = false;
                }
            }
            else
            {
                if (Program.Settings.AutomaticDetectDigitalCamera == true)
                {
                    // Inicializace kamer
                    mDeviceManager = new WIA.DeviceManagerClass();
                    // Registration needs mDeviceManager, which is created on the line above, and
                    // it also runs a first detection for cameras that are already plugged in.
                    InitializeWiaHandler();
                }
            }
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The vehicle form's closing handler runs first with the same event arguments.
            // Settings are saved and the log closed afterwards without checking e.Cancel.
            FormVehicles.FormVehicles_FormClosing(FormVehicles, e);

            if (Program.Settings != null)
            {
                // The kind selected in the vehicle toolbar is stored, so it is included in the
                // settings file written on the next line.
                Program.Settings.SelectedKind = FormVehicles.toolStripComboKind.ComboBox.GetSelectedComboItem<KindCode>();
                Settings.SaveSettings(Program.SettingsFileName, Program.Settings);
            }
            LogTraceListener.CloseLog();
        }

        private void FormMain_Resize(object sender, EventArgs e)
        {
            // The camera status label takes the width left over by the other labels and the camera
            // button, minus 32. For example, a width of 1000 with 600 used by the others gives
            // 368.
            toolStripCameraStatus.Width = Width -
                                  (
                                    toolStripStatusLabel1.Width +
                                    toolStripStatusLabel2.Width +
                                    toolStripStatusLabel3.Width +
                                    toolStripStatusLabel5.Width +
                                    toolStripStatusSoldOutedVehiclesCountLabel.Width +
                                    toolStripStatusPhotogaleryCount.Width +
                                    toolStripStatusSoldOutedVehiclesCount.Width +
                                    toolStripStatusVehiclesToExportCount.Width +
                                    toolStripStatusKindVehiclesCount.Width +
                                    toolStripStatusAllVehiclesCount.Width +
                                    toolStripCameraActions.Width
                                  ) - 32;
        }

        private void FormMain_Layout(object sender, LayoutEventArgs e)
        {
        }

        private void DigitalCamera_OnDisconnected()
        {
        }

        private void DigitalCamera_OnConnected(bool aShowContent)
        {
            // USB volumes show the manufacturer text plus the name. WIA devices show only the
            // name, and any other kind leaves the status text unchanged.
            switch (mSelectedDigitalCamera.Kind)
            {
                case DigitalCamera.CameraKind.USB:
                    toolStripCameraStatus.Text = Resource.Connected + " " + mSelectedDigitalCamera.Manufacturer + " " + mSelectedDigitalCamera.Name;
                    break;
                case DigitalCamera.CameraKind.WIA:
                    toolStripCameraStatus.Text = Resource.Connected + " " + mSelectedDigitalCamera.Name;
                    break;
                default:
                    break;
            }

            // Opening the camera content is optional; the flag comes from the caller, such as the
            // automatic-show setting.
            if (aShowContent)
            {
                mSelectedDigitalCamera.ShowContent();
            }
        }

        #region WIA
        /// <summary>
        /// Registers the device connect and disconnect events of the WIA device manager with
        /// manager_OnEvent and looks for the cameras that are connected already.
        /// </summary>
        private void InitializeWiaHandler()
        {
            // The "*" device ID subscribes to connect and disconnect events from all WIA devices,
            // not from one specific device.
            mDeviceManager.RegisterEvent(WIA_EVENT_DEVICE_CONNECTED, "*");
            mDeviceManager.RegisterEvent(WIA_EVENT_DEVICE_DISCONNECTED, "*");
            // The handler is attached after registration, and the detection below then picks up
            // cameras that were connected before startup.
            mDeviceManager.OnEvent += new WIA._IDeviceManagerEvents_OnEventEventHandler(manager_OnEvent);

            DetectDigitalCameras(false);
        }

        /// <summary>
        /// Výchozí bod při zapojení zařízení
        /// </summary>
        /// <param name="aEventID"></param>
        /// <param name="aDeviceID"></param>
        /// <param name="aItemID"></param>
        private void manager_OnEvent(string aEventID, string aDeviceID, string aItemID)
        {
            // Event IDs other than the two registered ones are ignored.
            switch (aEventID)
            {
                //Event fires when a new device has been connected 
                case WIA_EVENT_DEVICE_CONNECTED:

                    // Při otevřeném okně
                    DetectDigitalCameras(Program.Settings.AutomaticShowDigitalCameraContent);
                    break;

                //Event fires when a device has been disconnected 
                case WIA_EVENT_DEVICE_DISCONNECTED:
                    // On disconnect the camera list is rebuilt without opening any content.
                    DetectDigitalCameras(false);
                    DigitalCamera_OnDisconnected();
                    break;

                default:
                    break;
            }

        }
        #endregion

        #region Kamery
        protected override void WndProc(ref Message m)
        {
            // Stays -1 unless a device arrival or removal message supplies a device type.
            int lCode = -1;
            const int WM_DEVICECHANGE = 537;      // Přišla zpráva, že plugplaye jsou připraveny
            const int DBT_DEVICEARRIVAL = 0x8000;     // Zapojení 
            const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
            const int DBT_DEVTYPE_VOLUME = 2;              // Logical volume

            // WM_DEVICECHANGE is the device-change window message; its WParam carries the event code
            // and LParam points to a broadcast header.
            if (m.Msg == WM_DEVICECHANGE)
            {
                // The setting is read on each message, so turning detection off stops volume
                // handling at once, even though the WIA handler stays attached.
                if (Program.Settings.AutomaticDetectDigitalCamera == true)
                {
                    switch (m.WParam.ToInt32())
                    {
                        case DBT_DEVICEARRIVAL: // nové plato

                            // The second DWORD of the broadcast header in LParam is the device
                            // type. Only logical volumes are handled further.
                            lCode = Marshal.ReadInt32(m.LParam, 4);

                            if (lCode == DBT_DEVTYPE_VOLUME) // Test jestli je disk
                            {
                                Alvilix.Common.Win32.DEV_BROADCAST_VOLUME lBroadcastVolume1 = (Alvilix.Common.Win32.DEV_BROADCAST_VOLUME)Marshal.PtrToStructure(m.LParam, typeof(Alvilix.Common.Win32.DEV_BROADCAST_VOLUME));

                                // dbcv_unitmask is the bit mask of affected drives. The result is
                                // used as a drive letter in paths such as "E:\".
                                string lDriveName = lBroadcastVolume1.dbcv_unitmask.GetDriveFromMask();

                                Program.LogMessage(String.Format("USB disk {0} inserted", lDriveName), LogTraceListener.DetailLevels.Base);
                                // The expected photo folder is the configured DCIM path on that
                                // drive. For example, drive E and setting DCIM give E:\DCIM.
                                string lDCIMpath = String.Format("{0}:\\{1}", lDriveName, Program.Settings.DCIMFolderPath);

                                // Pokud na disku neexistuje DCIM složka, uživatel vybere složku s fotografiemi sám
                                if (Directory.Exists(lDCIMpath) == false)
                                {
                                    MessageBox.Show(String.Format(Resource.MessageBox_USBNoDigitalCameraDeviceConnected.GetResourceStringWithCR(), lDriveName),
                                        Resource.WindowCaption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    folderDCIMBrowserDialog.SelectedPath = String.Format(@"{0}:\", lDriveName);
                                    // The folder dialog starts at the drive root. Its choice
                                    // replaces the DCIM path, so any folder on the volume can
                                    // serve as the camera source.
                                    if (folderDCIMBrowserDialog.ShowDialog(this) == DialogResult.OK)
                                    {
                                        lDCIMpath = folderDCIMBrowserDialog.SelectedPath;
                                    }
                                    else
                                    {
                                        // Cancelling returns at once, so the volume is not added
                                        // as a camera and the connected flag stays unset.
                                        return;
                                    }
                                }
                                else
                                {
                                    Program.LogMessage(String.Format("USB Camera disk {0} connected", lDriveName), LogTraceListener.DetailLevels.Base);
                                }
                                
                                // Only an entry is queued here, together with the flag. The timer
                                // tick runs DetectDigitalCameras within about a second.
                                mUSBCameras.Add(new DigitalCamera(Resource.AppMessage_USBRemovableDisk + " ", lDriveName, lDCIMpath));
                                mUSBCameraConnected = true;
                            }

                            break;
                        case DBT_DEVICEREMOVECOMPLETE: // zrušení odpojení

                            lCode = Marshal.ReadInt32(m.LParam, 4);

                            if (lCode == DBT_DEVTYPE_VOLUME)
                            {
                                Alvilix.Common.Win32.DEV_BROADCAST_VOLUME lBroadcastVolume2 = (Alvilix.Common.Win32.DEV_BROADCAST_VOLUME)Marshal.PtrToStructure(m.LParam, typeof(Alvilix.Common.Win32.DEV_BROADCAST_VOLUME));
                                string lDriveName = lBroadcastVolume2.dbcv_unitmask.GetDriveFromMask();
                                Program.LogMessage(String.Format("USB disk {0} removed", lDriveName), LogTraceListener.DetailLevels.Base);

                                // A camera is removed only when its Name equals the drive letter
                                // decoded from the removal message.
                                foreach (DigitalCamera lDigitalCamera in mUSBCameras)
                                {
                                    if (lDigitalCamera.Name == lDriveName)
                                    {
                                        // The break right after Remove is required, because
                                        // continuing a foreach over a List that has just been
                                        // modified would throw InvalidOperationException.
                                        mUSBCameras.Remove(lDigitalCamera);
                                        Program.LogMessage(String.Format("USB Camera disk {0} disconnected", lDriveName), LogTraceListener.DetailLevels.Base);
                                        mUSBCameraDisconnected = true;
                                        break;
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            // Every message, including handled device changes, still reaches the base Form
            // processing.
            base.WndProc(ref m);
        }
        #endregion

        #region Theme
        ///<summary>
        /// Aplikuje náhled zvolený v konfiguraci na formulář.
        /// </summary>
        private void ApplyColorTheme()
        {
            Alvilix.MivaLiaClient.ColorThemes.ColorTheme.SetFormIcon(this);
        }

        #endregion

        private void ReinitializeComponentsByApplication()
        {
            // The personal edition hides the tip, license, import and purchase menu items, the
            // sold-out filter and both sold-out count labels. Every other edition shows them.
            bool lMivaLiaProfi = !Program.IsMivaLiaPersonal;
            SetMenuItemsVisible(lMivaLiaProfi);
            FormVehicles.toolStripSoldOutFilter.Visible = lMivaLiaProfi;
            toolStripStatusSoldOutedVehiclesCount.Visible = toolStripStatusSoldOutedVehiclesCountLabel.Visible = lMivaLiaProfi;
        }

        private void SetMenuItemsVisible(bool aVisible)
        {
            menuItemSendTip.Visible = aVisible;
            menuItemUnlimitedLicense.Visible = aVisible;
            menuItemImport.Visible = aVisible;
            menuItemBuy.Visible = aVisible;
        }

        private void DetectDigitalCameras(bool aShowContent)
        {
            // ShowDialog throws on a form that is already visible, so an open chooser is closed
            // and replaced before it can be shown modally again.
            if (mFormDigitalCameras.Visible)
            {
                mFormDigitalCameras.Close();
                mFormDigitalCameras = new FormDigitalCameras();
            }
            // The list is rebuilt from scratch on every call, from the WIA devices first and then
            // the USB volumes.
            mFormDigitalCameras.DetectedCameras.Clear();
            WIA.DeviceInfo lDeviceInfo = null;
            try
            {
                // Všechny přístroje se procházejí v cyklu a získávají se informace o kameře
                if (mDeviceManager != null)
                foreach (WIA.DeviceInfo info in mDeviceManager.DeviceInfos)
                {
                    if (info.Type == WIA.WiaDeviceType.CameraDeviceType)
                    {
                        mDetectedDigitalCamerasCount++;
                        mFormDigitalCameras.DetectedCameras.Add(new DigitalCamera(info));
                        // Remembers the last WIA camera found. The single-camera branch uses it to
                        // tell a WIA camera from a USB one.
                        lDeviceInfo = info;
                    }
                }
                // This loop runs even when mDeviceManager is null, because the null test above
                // guards only the WIA loop.
                foreach (DigitalCamera lUSBCamera in mUSBCameras)
                {
                    mFormDigitalCameras.DetectedCameras.Add(lUSBCamera);
                }
                if (mFormDigitalCameras.DetectedCameras.Count > 1)
                {
                    // With two or more cameras the user chooses. Cancelling leaves the previous
                    // selection, the menu items and the status text unchanged.
                    if (mFormDigitalCameras.ShowDialog(this) == DialogResult.OK)
                    {
                        mSelectedDigitalCamera = mFormDigitalCameras.SelectedDigitalCamera;
                        contextMenuItemDownloadPhotosFromDigitalCamera.Enabled = true;
                        contextMenuItemSelectDigitalCamera.Enabled = true;
                        DigitalCamera_OnConnected(aShowContent);
                    }
                }
                else if (mFormDigitalCameras.DetectedCameras.Count == 1)
                {
                    // Exactly one entry. If a WIA camera was seen it must be that one, built again
                    // from its device info; otherwise it is the first USB volume.
                    if (lDeviceInfo != null)
                    {
                        mSelectedDigitalCamera = new DigitalCamera(lDeviceInfo);
                    }
                    else
                    {
                        mSelectedDigitalCamera = mUSBCameras[0];
                    }
                    contextMenuItemDownloadPhotosFromDigitalCamera.Enabled = true;
                    // With only one camera there is nothing to choose, so the select item is
                    // disabled.
                    contextMenuItemSelectDigitalCamera.Enabled = false;
                    DigitalCamera_OnConnected(aShowContent);
                }
                else
                {
                    // With no camera both menu items are disabled and the status text says so.
                    // mSelectedDigitalCamera keeps its previous value.
                    contextMenuItemDownloadPhotosFromDigitalCamera.Enabled = false;
                    contextMenuItemSelectDigitalCamera.Enabled = false;
                    toolStripCameraStatus.Text = Resource.ToolTip_DigitalCameraNotConnected;
                    return;
                }
            }
            catch (Exception ex)
            {
                // COM errors from WIA are dropped without a message. All other exceptions are
                // shown and logged.
                if (!(ex is COMException ))
                {
                    MessageBox.Show(Resource.MessageBox_DigitalCameraDetectingUnexpectedError, Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Program.LogException(ex);
                }
            }
        }

        #region properties
        /// <summary>
        /// Referencuje kontext synchronizace hlavního vlákna
        /// </summary>
        public SynchronizationContext UIContext
        {
            get { return mUIContext; }
        }

        /// <summary>
        /// Dokovací panel, do kterého se ukládají formuláře z daného módu aplikace
        /// </summary>
        public DockPanel DockPanel
        {
            get { return dockPanel; }
            set { dockPanel = value; }
        }

        /// <summary>
        /// Getter pro referenci na formulář s tabulkou vozidel
        /// </summary>
        public FormVehicles FormVehicles
        {
            get { return mFormVehicles; }
        }

        /// <summary>
        /// Getter pro referenci na formulář s fotogalerií
        /// </summary>
        public FormPhotoGalery FormPhotoGalery
        {
            get { return mFormPhotoGalery; }
        }

        /// <summary>
        /// Getter pro referenci na formulář se záložkami fotografií vozidla
        /// </summary>
        public FormVehicleCard FormVehicleCard
        {
            get { return mFormVehicleCard; }
        }

        public DigitalCamera SelectedDigitalCamera
        {
            get { return mSelectedDigitalCamera; }
        }
        #endregion

        #region menu events
        private void menuItemDatabaseBackup_Click(object sender, EventArgs e)
        {
            Program.LogMethodName(LogTraceListener.MethodState.Begin);
            // Only the begin of the method is logged. Any exception from the backup reaches the
            // caller of the click event.
            Alvilix.ECDatabase.Database.Backup();
        }

        private void menuItemImportTipCars_Click(object sender, EventArgs e)
        {
            try
            {
                // The file name is relative, so it is resolved against the process's current
                // working directory. Only XML parse errors are caught.
                ParserEC lParser = new ParserEC(@"inzerce.xml");
                lParser.Parse();
            }
            catch (System.Xml.XmlException ex)
            {
                Program.LogException(ex);
                MessageBox.Show(ex.Message, Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void menuItemServers_Click(object sender, EventArgs e)
        {
            Program.LogMethodName(LogTraceListener.MethodState.Begin);

            (new FormServers()).ShowDialog(this);
        }

        private void menuItemSendTip_Click(object sender, EventArgs e)
        {
            Program.LogMethodName(LogTraceListener.MethodState.Begin);

            FormSendTip lFrm = new FormSendTip();
            lFrm.ShowDialog(this);
        }

        public void menuItemHelp_Click(object sender, EventArgs e)
        {
            Program.LogMethodName(LogTraceListener.MethodState.Begin);

            // The help file is started as a process only if it exists; otherwise a warning box is
            // shown.
            if (File.Exists(Program.HelpFilePath))
            {
                ProcessStartInfo lStartInfo = new ProcessStartInfo();
                lStartInfo.FileName = Program.HelpFilePath;
                Process lProcess = new Process();
                lProcess.EnableRaisingEvents = false;
                lProcess.StartInfo = lStartInfo;
                lProcess.Start();
            }
            else
            {
                MessageBox.Show(Resource.MessageBox_HelpFileNotFound, Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void menuItemSettings_Click(object sender, EventArgs e)
        {
            Program.LogMethodName(LogTraceListener.MethodState.Begin);

            (new FormSettings()).ShowDialog(this);
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            Program.LogMethodName(LogTraceListener.MethodState.Begin);

            this.Close();
        }

        private void menuItemAlvilixWeb_Click(object sender, EventArgs e)
        {
            Program.LogMethodName(LogTraceListener.MethodState.Begin);

            // Disposing the Process object releases only its handle, not whatever program it
            // started.
            using (Process lProcess = new Process())
            {
                lProcess.StartInfo.FileName = "www.vendor.example";
                lProcess.Start();                
            }
        }

        private void menuItemMivaLiaHomePage_Click(object sender, EventArgs e)
        {
            Program.LogMethodName(LogTraceListener.MethodState.Begin);

            using (Process lProcess = new Process())
            {
                lProcess.StartInfo.FileName = Const.ApplicationWebsite;
                lProcess.Start();
            }
        }

        private void menuItemAbout_Click(object sender, EventArgs e)
        {
            Program.LogMethodName(LogTraceListener.MethodState.Begin);

            (new FormAbout()).ShowDialog(this);
        }

        private void menuItemCheckUpdates_Click(object sender, EventArgs e)
        {
            Program.LogMethodName(LogTraceListener.MethodState.Begin);
            // The same updates form instance is reused on every click and is shown without an
            // owner.
            mFormUpdates.ShowDialog();
        }

        public void menuItemRegistration_Click(object sender, EventArgs e)
        {
            Program.LogMethodName(LogTraceListener.MethodState.Begin);

            FormUserRegistration lFrm = new FormUserRegistration(this);
            lFrm.ShowDialog(this);
        }

        private void menuItemUnlimitedLicense_Click(object sender, EventArgs e)
        {
            Program.LogMethodName(LogTraceListener.MethodState.Begin);

            // On OK the key is read again, which refreshes the caption, the menu item and
            // Program.LicenseInformation. Errors are shown inside GetLicenseInformation, and its
            // return value is ignored here.
            FormLicense frmLicense = new FormLicense(this, false, true);
            if (frmLicense.ShowDialog(this) == DialogResult.OK)
            {
                GetLicenseInformation();
            }            
        }

        private void menuItemBuy_Click(object sender, EventArgs e)
        {
            Program.LogMethodName(LogTraceListener.MethodState.Begin);

            using (Process lProcess = new Process())
            {
                lProcess.StartInfo.FileName = Const.ApplicationEShopWebSite;
                lProcess.Start();
            }
        }

        private void menuItemPhorum_Click(object sender, EventArgs e)
        {
            Program.LogMethodName(LogTraceListener.MethodState.Begin);

            using (Process lProcess = new Process())
            {
                lProcess.StartInfo.FileName = @"http://forum.vendor.example/default.aspx?g=topics&f=7";
                lProcess.Start();
            }
        }

        #endregion

        private void contextMenuItemDownloadPhotosFromDigitalCamera_Click(object sender, EventArgs e)
        {
            // Relies on mSelectedDigitalCamera having been set by an earlier DetectDigitalCameras
            // call.
            mSelectedDigitalCamera.ShowContent();
        }

        private void contextMenuItemSelectDigitalCamera_Click(object sender, EventArgs e)
        {
            // Runs a full new detection, with content shown, for the camera that ends up selected.
            DetectDigitalCameras(true);
        }

        private void timerCheckUSBCamera_Tick(object sender, EventArgs e)
        {
           // Checked once per second by the designer's enabled timer. A connection is handled
           // before a disconnection, so if both flags are set, the disconnection waits one more
           // tick.
           if (mUSBCameraConnected)
           {
               mUSBCameraConnected = false;
               DetectDigitalCameras(Program.Settings.AutomaticShowDigitalCameraContent);
           }
           else if (mUSBCameraDisconnected)
           {
               mUSBCameraDisconnected = false;
               DetectDigitalCameras(false);
           }
        }

    }
}
