/*
 * Settings dialog logic that moves values between the shared Program.Settings object and the
 * form's controls. On first show, Load fills the currency, fuel, distance-unit and country combo
 * boxes from database queries and then copies the settings into the controls. Save copies the
 * controls back into Program.Settings, writes it to Program.SettingsFileName and hides the form
 * with OK, while Storno hides it with Cancel without reading the controls. SetSettingsToControls
 * and SetControlsToSettings mirror each other, so a new setting needs a line in both.
 */
using System;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Alvilix.ECDatabase;
using Alvilix.Common;
using Alvilix.MivaLiaClient.ColorThemes;
using Alvilix.Controls;
using MivaLia.SelraLin;

namespace Alvilix.MivaLiaClient {
    public partial class FormSettings : Form {
        /// <summary>
        /// ApplyColorTheme has to follow InitializeComponent, because it styles gradientPanel1,
        /// which only exists once the designer code has created it.
        /// </summary>
        public FormSettings() {
            InitializeComponent();
            ApplyColorTheme();
        }

        private void btnStorno_Click(object sender, EventArgs e) {
            Program.LogMessage("FormSettings btnStorno clicked");
            // The DialogResult ends ShowDialog and enables the owner again (under Mono, Hide alone
            // leaves the owner disabled). Hide keeps the instance and whatever the controls hold.
            // Load, which fills the controls, runs only when the form is first shown.
            DialogResult = DialogResult.Cancel;
            Hide();
        }

        private void btnDefault_Click(object sender, EventArgs e) {
            Program.LogMessage("FormSettings btnDefault clicked");

            // LoadDefaultSettings acts on the shared Program.Settings object itself, so its values
            // are in memory at once; Storno does not undo them, and they reach the file only
            // through a later Save.
            Program.Settings.LoadDefaultSettings();
            // Refreshes the controls from the settings just changed, so the user sees the defaults
            // before deciding whether to save.
            SetSettingsToControls();
        }

        private void btnSave_Click(object sender, EventArgs e) {
            Program.LogMessage("FormSettings btnSave clicked");

            // Must come before SaveSettings; otherwise the file would receive the values held
            // before the dialog was edited.
            SetControlsToSettings();
            Settings.SaveSettings(Program.SettingsFileName, Program.Settings);
            DialogResult = DialogResult.OK;
            Hide();
        }

        private void FormSettings_Load(object sender, EventArgs e) {
            // Each query object is disposed by its using block once its table has been read into
            // the combo box.
            using (DbGETALLCURRENCIES query = new DbGETALLCURRENCIES(Program.DBConnectionParameters)) {
                ASUtils.FillComboBox<CurrencyCode>(comboCurrency, query.ExecuteDataTable(), 0, false);
            }

            using (DbGETALLFUELS query = new DbGETALLFUELS(Program.DBConnectionParameters)) {
                ASUtils.FillComboBox(comboFuel, query.ExecuteDataTable(), 0, false);
            }

            using (DbGETALLDISTANCEUNITS query = new DbGETALLDISTANCEUNITS(Program.DBConnectionParameters)) {
                ASUtils.FillComboBox(comboDistanceUnit, query.ExecuteDataTable(), 0, false);
            }

            using (DbGETALLCOUNTRIES query = new DbGETALLCOUNTRIES(Program.DBConnectionParameters)) {
                ASUtils.FillComboBox(comboCountry, query.ExecuteDataTable(), 0, false);
            }

            // Runs after all four combo boxes are filled, because SelectComboBoxItem can only
            // select among items that already exist.
            SetSettingsToControls();
        }

        private void FormSettings_FormClosed(object sender, FormClosedEventArgs e) {
            Program.LogMessage("FormSettings closed");
        }

        private void ApplyColorTheme() {
            ColorTheme.SetGradientPanel(gradientPanel1, true);
            ColorTheme.SetFormIcon(this);
        }

        /// <summary>
        /// Copies Program.Settings into the controls; it runs from Load and again after Default.
        /// </summary>
        private void SetSettingsToControls() {
            cbxSaveDockPanel.Checked = Program.Settings.SaveDockPanel;
            cbxCheckForUpdates.Checked = Program.Settings.CheckForUpdates;
            cbxAutomaticDetectDigitalCamera.Checked = Program.Settings.AutomaticDetectDigitalCamera;
            cbxAutomaticShowDigitalCameraContent.Checked = Program.Settings.AutomaticShowDigitalCameraContent;
            cbxShowConfirmChanges.Checked = Program.Settings.ShowConfirmChanges;
            cbxPresetCountry.Checked = Program.Settings.PresetCountry;
            cbxPresetCurrency.Checked = Program.Settings.PresetCurrency;
            cbxPresetDistanceUnit.Checked = Program.Settings.PresetDistanceUnit;
            cbxPresetFuel.Checked = Program.Settings.PresetFuel;
            cbxRememberPassword.Checked = Program.Settings.RememberPassword;
            cbxShowOldPhotosDialog.Checked = Program.Settings.ShowOldPhotosDialog;
            cbxTestingData.Checked = Program.Settings.TestingData;
            cbxRememberSelectedKind.Checked = Program.Settings.RememberSelectedKind;
            // The designer sets this control's range to 0 through 10000 in steps of 1.
            numPhotosDaysBack.Value = Program.Settings.PhotosDaysBack;

            ASUtils.SelectComboBoxItem(Program.Settings.PresetedCountry, comboCountry);
            ASUtils.SelectComboBoxItem(Program.Settings.PresetedCurrency, comboCurrency);
            ASUtils.SelectComboBoxItem(Program.Settings.PresetedDistanceUnit, comboDistanceUnit);
            ASUtils.SelectComboBoxItem(Program.Settings.PresetedFuel, comboFuel);
            txtDCIMFolder.TextString = Program.Settings.DCIMFolderPath;
            // The list is cleared first so that a second call, such as from Default, does not add
            // every language twice.
            ddlLanguage.Items.Clear();

            foreach (System.Collections.DictionaryEntry lang in Program.Settings.AvailaibleLanguages) {
                ddlLanguage.Items.Add(lang.Key);
                // An item is selected only when its value equals the current culture name; with no
                // match nothing is selected, and SetControlsToSettings then keeps the current
                // language.
                if (lang.Value.ToString() == Program.Settings.Language.Name) {
                    ddlLanguage.SelectedItem = lang.Key;
                }
            }

            string logDetailLevelText = string.Empty;
            ddlLogDetailLevel.Items.Clear();
            // Items are added in the order Enum.GetValues returns, and SetControlsToSettings casts
            // SelectedIndex back to the enum, so that round trip holds only while the values run
            // 0, 1, 2 and so on.
            foreach (LogTraceListener.DetailLevels detailLevel in Enum.GetValues(typeof(LogTraceListener.DetailLevels))) {
                logDetailLevelText = Program.LogDetailLevelToText(detailLevel);
                ddlLogDetailLevel.Items.Add(logDetailLevelText);

                // With no listener, no level is selected and the message is logged once for every
                // enum value.
                if (LogTraceListener.Listener != null) {
                    if (detailLevel == LogTraceListener.Listener.Detail) {
                        ddlLogDetailLevel.SelectedItem = logDetailLevelText;
                    }
                } else {
                    Program.LogMessage("LogTraceListener.Listener is null !!!", LogTraceListener.DetailLevels.Base);
                }
            }
        }

        private void SetControlsToSettings() {
            // The language list shows the keys of AvailaibleLanguages, and each value holds a
            // culture name. When no language is selected, the current language is kept.
            if (ddlLanguage.SelectedItem != null) {
                Program.Settings.Language = new System.Globalization.CultureInfo(Program.Settings.AvailaibleLanguages[ddlLanguage.SelectedItem.ToString()].ToString());
            }
            // For example, picking the third entry gives SelectedIndex 2, which is stored as the
            // enum value 2; with no selection the index is -1 and that value is stored.
            Program.Settings.LogDetailLevel = (LogTraceListener.DetailLevels)(ddlLogDetailLevel.SelectedIndex);
            Program.Settings.SaveDockPanel = cbxSaveDockPanel.Checked;
            Program.Settings.CheckForUpdates = cbxCheckForUpdates.Checked;
            Program.Settings.AutomaticDetectDigitalCamera = cbxAutomaticDetectDigitalCamera.Checked;
            Program.Settings.AutomaticShowDigitalCameraContent = cbxAutomaticShowDigitalCameraContent.Checked;
            Program.Settings.ShowConfirmChanges = cbxShowConfirmChanges.Checked;
            Program.Settings.PresetCountry = cbxPresetCountry.Checked;
            Program.Settings.PresetCurrency = cbxPresetCurrency.Checked;
            Program.Settings.PresetDistanceUnit = cbxPresetDistanceUnit.Checked;
            Program.Settings.PresetFuel = cbxPresetFuel.Checked;
            Program.Settings.RememberPassword = cbxRememberPassword.Checked;
            Program.Settings.ShowOldPhotosDialog = cbxShowOldPhotosDialog.Checked;
            Program.Settings.TestingData = cbxTestingData.Checked;            
            Program.Settings.RememberSelectedKind = cbxRememberSelectedKind.Checked;
            Program.Settings.PhotosDaysBack = numPhotosDaysBack.Value;

            // These selections are read after Load has filled the combo boxes, so they come from
            // the same database rows.
            Program.Settings.PresetedCountry = ASUtils.GetSelectedComboItem<CountryCode>(comboCountry);
            Program.Settings.PresetedCurrency = ASUtils.GetSelectedComboItem<CurrencyCode>(comboCurrency);
            Program.Settings.PresetedDistanceUnit = ASUtils.GetSelectedComboItem<DistanceUnitCode>(comboDistanceUnit);
            Program.Settings.PresetedFuel = ASUtils.GetSelectedComboItem<FuelCode>(comboFuel);
            Program.Settings.DCIMFolderPath = txtDCIMFolder.TextString;

            // Program.FormMain must already exist here, because its SelectedDigitalCamera is read
            // without a null check.
            DigitalCamera oCamera = Program.FormMain.SelectedDigitalCamera;

            if (oCamera != null && oCamera.Kind == DigitalCamera.CameraKind.USB) {
                // Only a USB camera gets its path rebuilt, from its name and the DCIM folder, so a
                // name "E" and a folder "\DCIM" give "E:\DCIM"; other cameras, or no camera, are
                // left as they were.
                oCamera.USBPathToPhotos = string.Format("{0}:{1}", oCamera.Name, Program.Settings.DCIMFolderPath);
            }
        }
    }
}
