/*
 * Holds the user's client preferences and persists them as a SOAP-serialized file in
 * Program.AppUserDataDir. LoadSettings deserializes that file into Program.Settings, or falls back
 * to LoadDefaultSettings when the file is missing or malformed. It then applies Language to the
 * thread, Application and MessageLocalization cultures. SaveSettings first captures the dock
 * layout into DockPanelStateXml and then serializes the instance. LoadDockPanelState reads
 * Program.Settings.DockPanelStateXml, so it depends on LoadSettings having run. It restores the
 * layout through GetContentFromPersistString, and on failure retries with DefaultDockPanelStateXml
 * on a new DockPanel.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using MivaLia.SelraLin;
using Alvilix.Common;
using Alvilix.Controls;
using Alvilix.MivaLiaClient.Configuration;
using Alvilix.MivaLiaClient.Resources;
using WeifenLuo.WinFormsUI.Docking;
using DetailLevels = Alvilix.Common.LogTraceListener.DetailLevels;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// Class to set up global application config params and user config params
    /// </summary>
    [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"), Serializable]
    public class Settings
    {
        #region Private fields

        /// <summary>
        /// The formatter writes this field directly on load, so the LogDetailLevel setter does not
        /// run then; LoadSettings pushes the value to the listener itself.
        /// </summary>
        private DetailLevels mLogDetailLevel;
        private string mDockPanelStateXml;
        /// <summary>
        /// Callback passed to DockPanel.LoadFromXml to turn each persist string into a form; it is
        /// rebuilt before each load attempt.
        /// </summary>
        private DeserializeDockContent mDeserializeDockContent;
        private bool mSaveDockPanel;

        private bool mAutomaticDetectDigitalCamera;
        private bool mAutomaticShowDigitalCameraContent;
        private string mDCIMFolderPath;

        private bool mShowConfirmChanges;
        private bool mCheckForUpdates;

        private CurrencyCode mPresetedCurrency;
        private FuelCode mPresetedFuel;
        private CountryCode mPresetedCountry;
        private DistanceUnitCode mPresetedDistanceUnit;

        private bool mPresetCurrency;
        private bool mPresetFuel;
        private bool mPresetCountry;
        private bool mPresetDistanceUnit;

        private bool mRememberPassword;

        private bool mShowOldPhotosDialog;
        private bool mTestingData;
        /// <summary>
        /// Number of days, 90 by default.
        /// </summary>
        private decimal mPhotosDaysBack;

        private bool mRememberSelectedKind;
        /// <summary>
        /// LoadSettings replaces a stored value of 0 with KindCode.Car.
        /// </summary>
        private KindCode mSelectedKind;

        #endregion

        #region Public fields

        /// <summary>
        /// UI culture
        /// </summary>
        public CultureInfo Language;

        #endregion

        /// <summary>
        ///  Available Application Language
        /// </summary>
        [OptionalField]
        private SortedList mAvailableLanguages = new SortedList();

        /// <summary>
        /// Dock panel layout used when the saved layout can not be loaded
        /// </summary>
        private const string DefaultDockPanelStateXml =
            "<!--DockPanel configuration file. Author: Alex Sample, all rights reserved.-->\r\n" +
            "<!--!!! AUTOMATICALLY GENERATED FILE. DO NOT MODIFY !!!-->\r\n" +
            "<DockPanel FormatVersion=\"1.0\" DockLeftPortion=\"0.25\" DockRightPortion=\"0.25\" DockTopPortion=\"0.25\" DockBottomPortion=\"0.549132947976879\" ActiveDocumentPane=\"0\" ActivePane=\"0\">\r\n" +
            "  <Contents Count=\"3\">\r\n" +
            "    <Content ID=\"0\" PersistString=\"Alvilix.MivaLiaClient.FormVehicles\" AutoHidePortion=\"0.25\" IsHidden=\"False\" IsFloat=\"False\" />\r\n" +
            "    <Content ID=\"1\" PersistString=\"Alvilix.MivaLiaClient.FormVehicleCard\" AutoHidePortion=\"0.25\" IsHidden=\"False\" IsFloat=\"False\" />\r\n" +
            "    <Content ID=\"2\" PersistString=\"Alvilix.MivaLiaClient.FormPhotoGalery\" AutoHidePortion=\"0.25\" IsHidden=\"False\" IsFloat=\"False\" />\r\n" +
            "  </Contents>\r\n" +
            "  <Panes Count=\"3\">\r\n" +
            "    <Pane ID=\"0\" DockState=\"Document\" ActiveContent=\"0\">\r\n" +
            "      <Contents Count=\"1\">\r\n" +
            "        <Content ID=\"0\" RefID=\"0\" />\r\n" +
            "      </Contents>\r\n" +
            "    </Pane>\r\n" +
            "    <Pane ID=\"1\" DockState=\"DockBottom\" ActiveContent=\"1\">\r\n" +
            "      <Contents Count=\"1\">\r\n" +
            "        <Content ID=\"0\" RefID=\"1\" />\r\n" +
            "      </Contents>\r\n" +
            "    </Pane>\r\n" +
            "    <Pane ID=\"2\" DockState=\"DockRight\" ActiveContent=\"2\">\r\n" +
            "      <Contents Count=\"1\">\r\n" +
            "        <Content ID=\"0\" RefID=\"2\" />\r\n" +
            "      </Contents>\r\n" +
            "    </Pane>\r\n" +
            "  </Panes>\r\n" +
            "  <DockWindows>\r\n" +
            "    <DockWindow ID=\"0\" DockState=\"Document\" ZOrderIndex=\"1\">\r\n" +
            "      <NestedPanes Count=\"1\">\r\n" +
            "        <Pane ID=\"0\" RefID=\"0\" PrevPane=\"-1\" Alignment=\"Right\" Proportion=\"0.5\" />\r\n" +
            "      </NestedPanes>\r\n" +
            "    </DockWindow>\r\n" +
            "    <DockWindow ID=\"1\" DockState=\"DockLeft\" ZOrderIndex=\"5\">\r\n" +
            "      <NestedPanes Count=\"0\" />\r\n" +
            "    </DockWindow>\r\n" +
            "    <DockWindow ID=\"2\" DockState=\"DockRight\" ZOrderIndex=\"4\">\r\n" +
            "      <NestedPanes Count=\"1\">\r\n" +
            "        <Pane ID=\"0\" RefID=\"2\" PrevPane=\"-1\" Alignment=\"Bottom\" Proportion=\"0.5\" />\r\n" +
            "      </NestedPanes>\r\n" +
            "    </DockWindow>\r\n" +
            "    <DockWindow ID=\"3\" DockState=\"DockTop\" ZOrderIndex=\"6\">\r\n" +
            "      <NestedPanes Count=\"0\" />\r\n" +
            "    </DockWindow>\r\n" +
            "    <DockWindow ID=\"4\" DockState=\"DockBottom\" ZOrderIndex=\"3\">\r\n" +
            "      <NestedPanes Count=\"1\">\r\n" +
            "        <Pane ID=\"0\" RefID=\"1\" PrevPane=\"-1\" Alignment=\"Right\" Proportion=\"0.5\" />\r\n" +
            "      </NestedPanes>\r\n" +
            "    </DockWindow>\r\n" +
            "  </DockWindows>\r\n" +
            "  <FloatWindows Count=\"0\" />\r\n" +
            "</DockPanel>";

        /// <summary>
        /// Leaves every field at its type default, so LoadSettings calls LoadDefaultSettings right
        /// after it on both fallback paths. Deserialization does not run this constructor or the
        /// field initializers, which is why AvailaibleLanguages checks its list for null.
        /// </summary>
        public Settings()
        {

        }

        /// <summary>
        /// Load default settings
        /// </summary>
        public void LoadDefaultSettings()
        {
            // Copies the listener's current level, so applying defaults does not change logging.
            // Going through the property setter also pushes the value back to the listener.
            LogDetailLevel = LogTraceListener.Listener.Detail;
            SaveDockPanel = true;

            // The UI language comes from the application configuration rather than from a
            // hard-coded culture.
            Language = new CultureInfo(Config.SectionParameterSettings.Client.DefaultLanguage);

            AutomaticDetectDigitalCamera = true;
            AutomaticShowDigitalCameraContent = true;
            DCIMFolderPath = "\\DCIM";

            CheckForUpdates = true;
            ShowConfirmChanges = true;

            PresetCountry = true;
            PresetCurrency = true;
            PresetDistanceUnit = true;
            PresetFuel = true;

            RememberPassword = false;

            // These values only take effect where the matching Preset flag above is true.
            PresetedCountry = CountryCode.CZ;
            PresetedCurrency = CurrencyCode.CZK;
            PresetedDistanceUnit = DistanceUnitCode.km;
            PresetedFuel = FuelCode.Benzine;

            ShowOldPhotosDialog = true;
            TestingData = false;
            PhotosDaysBack = 90m;

            RememberSelectedKind = true;
            SelectedKind = KindCode.Car;

            Program.LogMessage("Default settings loaded successful", DetailLevels.Base);
        }

        #region Dock panel state

        /// <summary>
        /// Save layout of the main dock panel to xml string
        /// </summary>
        public void SaveDockPanelState()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // The first pane is activated and the vehicle card is shown before saving, so the
                // layout is captured with those contents active and visible.
                Program.FormMain.DockPanel.Panes[0].Activate();
                Program.FormVehicleCard.Show();
                // The final argument keeps the stream open, so it can be rewound and read back as
                // text below.
                Program.FormMain.DockPanel.SaveAsXml(stream, Encoding.UTF8, true);

                stream.Position = 0;
                StreamReader reader = new StreamReader(stream);
                DockPanelStateXml = reader.ReadToEnd();
            }

            Program.LogMessage("DockPanel state saved successful", DetailLevels.Detail);
        }

        /// <summary>
        /// Restore layout of the main dock panel, falls back to default layout
        /// </summary>
        public void LoadDockPanelState()
        {
            // With no saved layout nothing is loaded, and the panel keeps the layout it already
            // has. This reads the global Program.Settings, not this instance.
            if (Program.Settings.DockPanelStateXml == null)
            {
                return;
            }

            MemoryStream stream = new MemoryStream();
            byte[] buffer = ASUtils.ConvertStringToByteArray(Program.Settings.DockPanelStateXml);
            stream.Write(buffer, 0, buffer.Length);
            stream.Position = 0;

            // GetContentFromPersistString maps each saved form type name back to the application's
            // existing form instances.
            mDeserializeDockContent = new DeserializeDockContent(GetContentFromPersistString);

            try
            {
                // Only InvalidOperationException triggers the fallback; any other exception
                // propagates to the caller.
                Program.FormMain.DockPanel.LoadFromXml(stream, mDeserializeDockContent);
            }
            catch (InvalidOperationException)
            {
                Program.LogMessage("DockPanel state loading failed!", DetailLevels.Detail);

                // The fallback loads DefaultDockPanelStateXml, a fixed layout: vehicle list as
                // document, vehicle card docked bottom, photo gallery docked right.
                stream = new MemoryStream();
                buffer = ASUtils.ConvertStringToByteArray(DefaultDockPanelStateXml);
                stream.Write(buffer, 0, buffer.Length);
                stream.Position = 0;

                mDeserializeDockContent = new DeserializeDockContent(GetContentFromPersistString);

                try
                {
                    // The default layout is loaded into a newly created and configured panel,
                    // which replaces the one the failed load ran against.
                    Program.FormMain.DockPanel = new DockPanel();
                    Program.FormMain.DockPanel.Theme = new Alvilix.Stubs.Docking.PlainTheme();
                    Program.FormMain.DockPanel.Parent = Program.FormMain;
                    Program.FormMain.DockPanel.BringToFront();
                    Program.FormMain.DockPanel.DocumentStyle = DocumentStyle.DockingSdi;
                    Program.FormMain.DockPanel.AllowEndUserDocking = false;
                    Program.FormMain.DockPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    Program.FormMain.DockPanel.BackColor = Color.White;
                    Program.FormMain.DockPanel.LoadFromXml(stream, mDeserializeDockContent);
                }
                catch (InvalidOperationException)
                {
                    // If the default layout also fails, the failure is only logged and the new
                    // panel stays without loaded contents.
                    Program.LogMessage("DockPanel state second attempt loading failed!", DetailLevels.Detail);
                }
                finally
                {
                    stream.Close();
                    stream.Dispose();
                }
            }

            Program.LogMessage("DockPanel state loaded successful", DetailLevels.Detail);
        }

        #endregion

        #region Load / save settings

        /// <summary>
        /// Load user settings from file in user data folder
        /// </summary>
        public void LoadSettings(string aFileName)
        {
            // The formatter serializes fields rather than properties, so no property setter runs
            // during Deserialize.
            IFormatter formatter = new SoapFormatter();
            Stream stream = null;

            try
            {
                if (!Directory.Exists(Program.AppUserDataDir))
                {
                    Directory.CreateDirectory(Program.AppUserDataDir);
                }

                // FileMode.Open throws FileNotFoundException when the file is absent, which leads
                // to the defaults branch below.
                stream = new FileStream(string.Format("{0}\\{1}", Program.AppUserDataDir, aFileName), FileMode.Open);
                // The deserialized object replaces the global Program.Settings; the instance this
                // method is called on is not updated.
                Program.Settings = (Settings)formatter.Deserialize(stream);
                // Mono's deserialized CultureInfo lacks its calendar data (date formatting throws).
                Program.Settings.Language = new CultureInfo(Program.Settings.Language.Name);

                // A SelectedKind of 0 counts as unset and becomes Car.
                if (Convert.ToInt16(Program.Settings.SelectedKind) == 0)
                {
                    Program.Settings.SelectedKind = KindCode.Car;
                }

                // Deserialization bypassed the LogDetailLevel setter, so the restored level is
                // applied to the listener here.
                if (LogTraceListener.Listener != null)
                {
                    LogTraceListener.Listener.Detail = Program.Settings.LogDetailLevel;
                }

                Program.LogMessage("Setting file loaded successful", DetailLevels.Base);
            }
            catch (Exception ex)
            {
                // A missing file falls back to defaults. The user is warned only when a database
                // already exists; otherwise it is treated as the first start.
                if (ex is FileNotFoundException)
                {
                    Program.Settings = new Settings();
                    Program.Settings.LoadDefaultSettings();

                    if (CommonMethods.ExistsDatabase())
                    {
                        SplashScreen.CloseForm();
                        MessageBox.Show(ASUtils.GetResourceStringWithCR(Resource.ErrorMessage_SettingsFileNotFound),
                                        Resource.WindowCaption_Information, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        Program.LogMessage("Setting file not found!", DetailLevels.Medium);
                    }
                    else
                    {
                        Program.LogMessage("Setting file not found during first start of application!", DetailLevels.Medium);
                    }
                }
                else if (ex is SerializationException || ex is XmlException)
                {
                    SplashScreen.CloseForm();
                    MessageBox.Show(ASUtils.GetResourceStringWithCR(Resource.ErrorMessage_SettingsFileFormatFailed),
                                    Resource.WindowCaption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Program.LogMessage("Setting file format error!", DetailLevels.Medium);

                    Program.Settings = new Settings();
                    Program.Settings.LoadDefaultSettings();
                }
            }
            finally
            {
                // Mono's Application.CurrentCulture sets only the UI culture, so the thread's own
                // culture (dates and numbers) is set as well.
                Thread.CurrentThread.CurrentCulture = Program.Settings.Language;
                // Application.CurrentCulture is set first because both the MessageLocalization
                // culture name and the thread's UI culture are then taken from it.
                Application.CurrentCulture = Program.Settings.Language;
                MessageLocalization.CurrentCultureName = Application.CurrentCulture.ToString();
                Thread.CurrentThread.CurrentUICulture = Application.CurrentCulture;

                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Save user settings to file in application data folder
        /// </summary>
        public static void SaveSettings(string aFileName, Settings aSettings)
        {
            // On Mono DockPanelSuite never sets ActiveContent (it follows the Win32 focus); the
            // vehicle list is the panel's document from the start.
            if (Program.Settings.SaveDockPanel && Program.FormMain.DockPanel.ActiveDocument != null)
            {
                // This writes the current layout into aSettings.DockPanelStateXml before
                // serialization, so the saved file carries it. The SaveDockPanel flag is read from
                // Program.Settings, not from aSettings.
                aSettings.SaveDockPanelState();
            }

            Stream stream = null;

            try
            {
                // The folder LoadSettings reads from.
                string folder = Program.AppUserDataDir;
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                // FileMode.Create overwrites any previous settings file. The path is built the
                // same way LoadSettings builds it.
                stream = new FileStream(string.Format("{0}\\{1}", folder, aFileName), FileMode.Create);

                IFormatter formatter = new SoapFormatter();
                formatter.Serialize(stream, aSettings);

                Program.LogMessage("Setting file saved successfull", DetailLevels.Base);
            }
            catch (Exception ex)
            {
                // A failure is reported to the user and logged but not rethrown, so the caller
                // carries on as if saving had succeeded.
                MessageBox.Show(Resource.ErrorMessage_SavingSettingsFileFailed, Resource.WindowCaption_Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Program.LogMessage("Saving setting file failed!", DetailLevels.Base);
                LogTraceListener.LogException(ex);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

        #endregion

        /// <summary>
        /// Map persist string of dock content to application form
        /// </summary>
        private IDockContent GetContentFromPersistString(string persistString)
        {
            // The comparisons use full type names, the same form as the PersistString attributes
            // in DefaultDockPanelStateXml, e.g. "Alvilix.MivaLiaClient.FormVehicles". Any other
            // string returns null.
            if (persistString == typeof(FormPhotoGalery).ToString())
            {
                return Program.FormPhotoGalery;
            }
            if (persistString == typeof(FormVehicleCard).ToString())
            {
                return Program.FormVehicleCard;
            }
            if (persistString == typeof(FormVehicles).ToString())
            {
                return Program.FormVehicles;
            }
            return null;
        }

        #region Public properties

        /// <summary>
        /// Get or set whether to confirm changes
        /// </summary>
        public bool ShowConfirmChanges
        {
            get { return mShowConfirmChanges; }
            set { mShowConfirmChanges = value; }
        }

        /// <summary>
        /// Get or set whether to check for updates
        /// </summary>
        public bool CheckForUpdates
        {
            get { return mCheckForUpdates; }
            set { mCheckForUpdates = value; }
        }

        /// <summary>
        /// Get or set whether to save dock panel layout
        /// </summary>
        public bool SaveDockPanel
        {
            get { return mSaveDockPanel; }
            set { mSaveDockPanel = value; }
        }

        /// <summary>
        /// Get or set saved dock panel layout
        /// </summary>
        public string DockPanelStateXml
        {
            get { return mDockPanelStateXml; }
            set { mDockPanelStateXml = value; }
        }

        /// <summary>
        /// Get or set log detail level
        /// </summary>
        public DetailLevels LogDetailLevel
        {
            get { return mLogDetailLevel; }
            // Without a listener the stored level is forced to None. Setting Detail with no
            // listener therefore reads back as None, and that is the value later serialized.
            set
            {
                mLogDetailLevel = value;
                if (LogTraceListener.Listener != null)
                {
                    LogTraceListener.Listener.Detail = mLogDetailLevel;
                }
                else
                {
                    mLogDetailLevel = DetailLevels.None;
                }
            }
        }

        public CurrencyCode PresetedCurrency
        {
            get { return mPresetedCurrency; }
            set { mPresetedCurrency = value; }
        }

        public CountryCode PresetedCountry
        {
            get { return mPresetedCountry; }
            set { mPresetedCountry = value; }
        }

        public FuelCode PresetedFuel
        {
            get { return mPresetedFuel; }
            set { mPresetedFuel = value; }
        }

        public DistanceUnitCode PresetedDistanceUnit
        {
            get { return mPresetedDistanceUnit; }
            set { mPresetedDistanceUnit = value; }
        }

        public bool PresetCurrency
        {
            get { return mPresetCurrency; }
            set { mPresetCurrency = value; }
        }

        public bool PresetCountry
        {
            get { return mPresetCountry; }
            set { mPresetCountry = value; }
        }

        public bool PresetFuel
        {
            get { return mPresetFuel; }
            set { mPresetFuel = value; }
        }

        public bool PresetDistanceUnit
        {
            get { return mPresetDistanceUnit; }
            set { mPresetDistanceUnit = value; }
        }

        public bool RememberPassword
        {
            get { return mRememberPassword; }
            set { mRememberPassword = value; }
        }

        public bool ShowOldPhotosDialog
        {
            get { return mShowOldPhotosDialog; }
            set { mShowOldPhotosDialog = value; }
        }

        public bool TestingData
        {
            get { return mTestingData; }
            set { mTestingData = value; }
        }

        public decimal PhotosDaysBack
        {
            get { return mPhotosDaysBack; }
            set { mPhotosDaysBack = value; }
        }

        public bool AutomaticShowDigitalCameraContent
        {
            get { return mAutomaticShowDigitalCameraContent; }
            set { mAutomaticShowDigitalCameraContent = value; }
        }

        public bool AutomaticDetectDigitalCamera
        {
            get { return mAutomaticDetectDigitalCamera; }
            set { mAutomaticDetectDigitalCamera = value; }
        }

        public string DCIMFolderPath
        {
            get { return mDCIMFolderPath; }
            set { mDCIMFolderPath = value; }
        }

        public bool RememberSelectedKind
        {
            get { return mRememberSelectedKind; }
            set { mRememberSelectedKind = value; }
        }

        public KindCode SelectedKind
        {
            get { return mSelectedKind; }
            set { mSelectedKind = value; }
        }

        /// <summary>
        /// Get languages which have localized resources in application folder
        /// </summary>
        public SortedList AvailaibleLanguages
        {
            // The list is rebuilt on every read. It is null after deserializing a file that lacks
            // the optional field, because initializers do not run then.
            get
            {
                if (mAvailableLanguages == null)
                {
                    mAvailableLanguages = new SortedList();
                }
                mAvailableLanguages.Clear();

                // Each neutral culture counts as available when a subdirectory of the application
                // folder has exactly its culture name, which is where localized resource folders
                // sit.
                foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
                {
                    string nativeName = culture.NativeName;
                    foreach (string directory in Directory.GetDirectories(Program.ApplicationPath))
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(directory);
                        if (directoryInfo.Name == culture.TextInfo.CultureName)
                        {
                            // A folder named "en-US" is accepted only for the culture whose LCID
                            // is 1033 (English, United States).
                            if (directoryInfo.Name != "en-US" || (directoryInfo.Name == "en-US" && culture.CompareInfo.LCID == 1033))
                            {
                                // Keys are native names, so the list is sorted by how each
                                // language names itself; values are culture names. A repeated
                                // native name would make Add throw.
                                mAvailableLanguages.Add(nativeName, culture.TextInfo.CultureName);
                            }
                        }
                    }
                }

                // Czech is always offered, even when no matching resource folder exists.
                CultureInfo defaultCulture = new CultureInfo("cs-CZ");
                if (!mAvailableLanguages.ContainsKey(defaultCulture.NativeName))
                {
                    mAvailableLanguages.Add(defaultCulture.NativeName, defaultCulture.TextInfo.CultureName);
                }

                return mAvailableLanguages;
            }
        }

        #endregion
    }
}
