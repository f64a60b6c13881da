using Alvilix.Common;
using Alvilix.Controls;
using Alvilix.Controls.Vista;
namespace Alvilix.MivaLiaClient {
    partial class FormSettings {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
            this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.gradientPanel1 = new Alvilix.Controls.GradientPanel(this.components);
            this.tabControl = new Alvilix.Controls.CustomTabControl();
            this.tabApplication = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.ddlLanguage = new Alvilix.Controls.Vista.VistaComboBox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.groupBoxPresettings = new System.Windows.Forms.GroupBox();
            this.cbxPresetDistanceUnit = new Alvilix.Controls.Vista.VistaCheckBox();
            this.cbxPresetFuel = new Alvilix.Controls.Vista.VistaCheckBox();
            this.cbxPresetCountry = new Alvilix.Controls.Vista.VistaCheckBox();
            this.cbxPresetCurrency = new Alvilix.Controls.Vista.VistaCheckBox();
            this.comboFuel = new Alvilix.Controls.Vista.VistaComboBox(this.components);
            this.comboCountry = new Alvilix.Controls.Vista.VistaComboBox(this.components);
            this.comboCurrency = new Alvilix.Controls.Vista.VistaComboBox(this.components);
            this.comboDistanceUnit = new Alvilix.Controls.Vista.VistaComboBox(this.components);
            this.ddlLogDetailLevel = new Alvilix.Controls.Vista.VistaComboBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.tabOther = new System.Windows.Forms.TabPage();
            this.cbxRememberSelectedKind = new Alvilix.Controls.Vista.VistaCheckBox();
            this.cbxTestingData = new Alvilix.Controls.Vista.VistaCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numPhotosDaysBack = new Alvilix.Controls.Vista.VistaNumericUpDown();
            this.cbxShowOldPhotosDialog = new Alvilix.Controls.Vista.VistaCheckBox();
            this.cbxRememberPassword = new Alvilix.Controls.Vista.VistaCheckBox();
            this.cbxCheckForUpdates = new Alvilix.Controls.Vista.VistaCheckBox();
            this.cbxShowConfirmChanges = new Alvilix.Controls.Vista.VistaCheckBox();
            this.cbxSaveDockPanel = new Alvilix.Controls.Vista.VistaCheckBox();
            this.tabDigitalCameras = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxAutomaticShowDigitalCameraContent = new Alvilix.Controls.Vista.VistaCheckBox();
            this.cbxAutomaticDetectDigitalCamera = new Alvilix.Controls.Vista.VistaCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDCIMFolder = new Alvilix.Controls.Vista.VistaTextBox();
            this.btnSave = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.btnDefault = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.btnStorno = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.gradientPanel1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabApplication.SuspendLayout();
            this.groupBoxPresettings.SuspendLayout();
            this.tabOther.SuspendLayout();
            this.tabDigitalCameras.SuspendLayout();
            this.SuspendLayout();
            // 
            // folderDialog
            // 
            resources.ApplyResources(this.folderDialog, "folderDialog");
            this.folderDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.AccessibleDescription = null;
            this.gradientPanel1.AccessibleName = null;
            resources.ApplyResources(this.gradientPanel1, "gradientPanel1");
            this.gradientPanel1.BackgroundImage = null;
            this.gradientPanel1.Controls.Add(this.tabControl);
            this.gradientPanel1.Controls.Add(this.btnSave);
            this.gradientPanel1.Controls.Add(this.btnDefault);
            this.gradientPanel1.Controls.Add(this.btnStorno);
            this.gradientPanel1.Font = null;
            this.gradientPanel1.GradientAngle = 180F;
            this.gradientPanel1.GradientEndColor = System.Drawing.Color.White;
            this.gradientPanel1.GradientStartColor = System.Drawing.Color.SteelBlue;
            this.gradientPanel1.Name = "gradientPanel1";
            // 
            // tabControl
            // 
            this.tabControl.AccessibleDescription = null;
            this.tabControl.AccessibleName = null;
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.BackgroundImage = null;
            this.tabControl.Controls.Add(this.tabApplication);
            this.tabControl.Controls.Add(this.tabOther);
            this.tabControl.Controls.Add(this.tabDigitalCameras);
            this.tabControl.Font = null;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabApplication
            // 
            this.tabApplication.AccessibleDescription = null;
            this.tabApplication.AccessibleName = null;
            resources.ApplyResources(this.tabApplication, "tabApplication");
            this.tabApplication.BackColor = System.Drawing.Color.White;
            this.tabApplication.BackgroundImage = null;
            this.tabApplication.Controls.Add(this.label6);
            this.tabApplication.Controls.Add(this.ddlLanguage);
            this.tabApplication.Controls.Add(this.label5);
            this.tabApplication.Controls.Add(this.groupBoxPresettings);
            this.tabApplication.Controls.Add(this.ddlLogDetailLevel);
            this.tabApplication.Controls.Add(this.label2);
            this.tabApplication.Font = null;
            this.tabApplication.Name = "tabApplication";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // ddlLanguage
            // 
            this.ddlLanguage.AccessibleDescription = null;
            this.ddlLanguage.AccessibleName = null;
            resources.ApplyResources(this.ddlLanguage, "ddlLanguage");
            this.ddlLanguage.BackColor = System.Drawing.Color.White;
            this.ddlLanguage.BackgroundImage = null;
            this.ddlLanguage.ComboBoxColor = System.Drawing.Color.LightSkyBlue;
            this.ddlLanguage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ddlLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlLanguage.FocusColor = System.Drawing.Color.LightSteelBlue;
            this.ddlLanguage.FormattingEnabled = true;
            this.ddlLanguage.ImageList = null;
            this.ddlLanguage.Name = "ddlLanguage";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // groupBoxPresettings
            // 
            this.groupBoxPresettings.AccessibleDescription = null;
            this.groupBoxPresettings.AccessibleName = null;
            resources.ApplyResources(this.groupBoxPresettings, "groupBoxPresettings");
            this.groupBoxPresettings.BackgroundImage = null;
            this.groupBoxPresettings.Controls.Add(this.cbxPresetDistanceUnit);
            this.groupBoxPresettings.Controls.Add(this.cbxPresetFuel);
            this.groupBoxPresettings.Controls.Add(this.cbxPresetCountry);
            this.groupBoxPresettings.Controls.Add(this.cbxPresetCurrency);
            this.groupBoxPresettings.Controls.Add(this.comboFuel);
            this.groupBoxPresettings.Controls.Add(this.comboCountry);
            this.groupBoxPresettings.Controls.Add(this.comboCurrency);
            this.groupBoxPresettings.Controls.Add(this.comboDistanceUnit);
            this.groupBoxPresettings.Name = "groupBoxPresettings";
            this.groupBoxPresettings.TabStop = false;
            // 
            // cbxPresetDistanceUnit
            // 
            this.cbxPresetDistanceUnit.AccessibleDescription = null;
            this.cbxPresetDistanceUnit.AccessibleName = null;
            resources.ApplyResources(this.cbxPresetDistanceUnit, "cbxPresetDistanceUnit");
            this.cbxPresetDistanceUnit.BackgroundImage = null;
            this.cbxPresetDistanceUnit.CheckBoxColor = System.Drawing.Color.White;
            this.cbxPresetDistanceUnit.CheckColor = System.Drawing.Color.SteelBlue;
            this.cbxPresetDistanceUnit.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxPresetDistanceUnit.ForeColor = System.Drawing.Color.Black;
            this.cbxPresetDistanceUnit.Name = "cbxPresetDistanceUnit";
            this.cbxPresetDistanceUnit.UseVisualStyleBackColor = true;
            // 
            // cbxPresetFuel
            // 
            this.cbxPresetFuel.AccessibleDescription = null;
            this.cbxPresetFuel.AccessibleName = null;
            resources.ApplyResources(this.cbxPresetFuel, "cbxPresetFuel");
            this.cbxPresetFuel.BackgroundImage = null;
            this.cbxPresetFuel.CheckBoxColor = System.Drawing.Color.White;
            this.cbxPresetFuel.CheckColor = System.Drawing.Color.SteelBlue;
            this.cbxPresetFuel.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxPresetFuel.ForeColor = System.Drawing.Color.Black;
            this.cbxPresetFuel.Name = "cbxPresetFuel";
            this.cbxPresetFuel.UseVisualStyleBackColor = true;
            // 
            // cbxPresetCountry
            // 
            this.cbxPresetCountry.AccessibleDescription = null;
            this.cbxPresetCountry.AccessibleName = null;
            resources.ApplyResources(this.cbxPresetCountry, "cbxPresetCountry");
            this.cbxPresetCountry.BackgroundImage = null;
            this.cbxPresetCountry.CheckBoxColor = System.Drawing.Color.White;
            this.cbxPresetCountry.CheckColor = System.Drawing.Color.SteelBlue;
            this.cbxPresetCountry.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxPresetCountry.ForeColor = System.Drawing.Color.Black;
            this.cbxPresetCountry.Name = "cbxPresetCountry";
            this.cbxPresetCountry.UseVisualStyleBackColor = true;
            // 
            // cbxPresetCurrency
            // 
            this.cbxPresetCurrency.AccessibleDescription = null;
            this.cbxPresetCurrency.AccessibleName = null;
            resources.ApplyResources(this.cbxPresetCurrency, "cbxPresetCurrency");
            this.cbxPresetCurrency.BackgroundImage = null;
            this.cbxPresetCurrency.CheckBoxColor = System.Drawing.Color.White;
            this.cbxPresetCurrency.CheckColor = System.Drawing.Color.SteelBlue;
            this.cbxPresetCurrency.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxPresetCurrency.ForeColor = System.Drawing.Color.Black;
            this.cbxPresetCurrency.Name = "cbxPresetCurrency";
            this.cbxPresetCurrency.UseVisualStyleBackColor = true;
            // 
            // comboFuel
            // 
            this.comboFuel.AccessibleDescription = null;
            this.comboFuel.AccessibleName = null;
            resources.ApplyResources(this.comboFuel, "comboFuel");
            this.comboFuel.BackColor = System.Drawing.Color.White;
            this.comboFuel.BackgroundImage = null;
            this.comboFuel.ComboBoxColor = System.Drawing.Color.LightSkyBlue;
            this.comboFuel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboFuel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFuel.FocusColor = System.Drawing.Color.LightSteelBlue;
            this.comboFuel.FormattingEnabled = true;
            this.comboFuel.ImageList = null;
            this.comboFuel.Name = "comboFuel";
            // 
            // comboCountry
            // 
            this.comboCountry.AccessibleDescription = null;
            this.comboCountry.AccessibleName = null;
            resources.ApplyResources(this.comboCountry, "comboCountry");
            this.comboCountry.BackColor = System.Drawing.Color.White;
            this.comboCountry.BackgroundImage = null;
            this.comboCountry.ComboBoxColor = System.Drawing.Color.LightSkyBlue;
            this.comboCountry.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCountry.FocusColor = System.Drawing.Color.LightSteelBlue;
            this.comboCountry.FormattingEnabled = true;
            this.comboCountry.ImageList = null;
            this.comboCountry.Name = "comboCountry";
            // 
            // comboCurrency
            // 
            this.comboCurrency.AccessibleDescription = null;
            this.comboCurrency.AccessibleName = null;
            resources.ApplyResources(this.comboCurrency, "comboCurrency");
            this.comboCurrency.BackColor = System.Drawing.Color.White;
            this.comboCurrency.BackgroundImage = null;
            this.comboCurrency.ComboBoxColor = System.Drawing.Color.LightSkyBlue;
            this.comboCurrency.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCurrency.FocusColor = System.Drawing.Color.LightSteelBlue;
            this.comboCurrency.FormattingEnabled = true;
            this.comboCurrency.ImageList = null;
            this.comboCurrency.Name = "comboCurrency";
            // 
            // comboDistanceUnit
            // 
            this.comboDistanceUnit.AccessibleDescription = null;
            this.comboDistanceUnit.AccessibleName = null;
            resources.ApplyResources(this.comboDistanceUnit, "comboDistanceUnit");
            this.comboDistanceUnit.BackColor = System.Drawing.Color.White;
            this.comboDistanceUnit.BackgroundImage = null;
            this.comboDistanceUnit.ComboBoxColor = System.Drawing.Color.LightSkyBlue;
            this.comboDistanceUnit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboDistanceUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDistanceUnit.FocusColor = System.Drawing.Color.LightSteelBlue;
            this.comboDistanceUnit.FormattingEnabled = true;
            this.comboDistanceUnit.ImageList = null;
            this.comboDistanceUnit.Name = "comboDistanceUnit";
            // 
            // ddlLogDetailLevel
            // 
            this.ddlLogDetailLevel.AccessibleDescription = null;
            this.ddlLogDetailLevel.AccessibleName = null;
            resources.ApplyResources(this.ddlLogDetailLevel, "ddlLogDetailLevel");
            this.ddlLogDetailLevel.BackColor = System.Drawing.Color.White;
            this.ddlLogDetailLevel.BackgroundImage = null;
            this.ddlLogDetailLevel.ComboBoxColor = System.Drawing.Color.LightSkyBlue;
            this.ddlLogDetailLevel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ddlLogDetailLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlLogDetailLevel.FocusColor = System.Drawing.Color.LightSteelBlue;
            this.ddlLogDetailLevel.FormattingEnabled = true;
            this.ddlLogDetailLevel.ImageList = null;
            this.ddlLogDetailLevel.Name = "ddlLogDetailLevel";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // tabOther
            // 
            this.tabOther.AccessibleDescription = null;
            this.tabOther.AccessibleName = null;
            resources.ApplyResources(this.tabOther, "tabOther");
            this.tabOther.BackColor = System.Drawing.Color.White;
            this.tabOther.BackgroundImage = null;
            this.tabOther.Controls.Add(this.cbxRememberSelectedKind);
            this.tabOther.Controls.Add(this.cbxTestingData);
            this.tabOther.Controls.Add(this.label1);
            this.tabOther.Controls.Add(this.numPhotosDaysBack);
            this.tabOther.Controls.Add(this.cbxShowOldPhotosDialog);
            this.tabOther.Controls.Add(this.cbxRememberPassword);
            this.tabOther.Controls.Add(this.cbxCheckForUpdates);
            this.tabOther.Controls.Add(this.cbxShowConfirmChanges);
            this.tabOther.Controls.Add(this.cbxSaveDockPanel);
            this.tabOther.Font = null;
            this.tabOther.Name = "tabOther";
            // 
            // cbxRememberSelectedKind
            // 
            this.cbxRememberSelectedKind.AccessibleDescription = null;
            this.cbxRememberSelectedKind.AccessibleName = null;
            resources.ApplyResources(this.cbxRememberSelectedKind, "cbxRememberSelectedKind");
            this.cbxRememberSelectedKind.BackgroundImage = null;
            this.cbxRememberSelectedKind.CheckBoxColor = System.Drawing.Color.White;
            this.cbxRememberSelectedKind.CheckColor = System.Drawing.Color.SteelBlue;
            this.cbxRememberSelectedKind.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxRememberSelectedKind.Font = null;
            this.cbxRememberSelectedKind.ForeColor = System.Drawing.Color.Black;
            this.cbxRememberSelectedKind.Name = "cbxRememberSelectedKind";
            this.cbxRememberSelectedKind.UseVisualStyleBackColor = true;
            // 
            // cbxTestingData
            // 
            this.cbxTestingData.AccessibleDescription = null;
            this.cbxTestingData.AccessibleName = null;
            resources.ApplyResources(this.cbxTestingData, "cbxTestingData");
            this.cbxTestingData.BackgroundImage = null;
            this.cbxTestingData.CheckBoxColor = System.Drawing.Color.White;
            this.cbxTestingData.CheckColor = System.Drawing.Color.SteelBlue;
            this.cbxTestingData.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxTestingData.Font = null;
            this.cbxTestingData.ForeColor = System.Drawing.Color.Black;
            this.cbxTestingData.Name = "cbxTestingData";
            this.cbxTestingData.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // numPhotosDaysBack
            // 
            this.numPhotosDaysBack.AccessibleDescription = null;
            this.numPhotosDaysBack.AccessibleName = null;
            resources.ApplyResources(this.numPhotosDaysBack, "numPhotosDaysBack");
            this.numPhotosDaysBack.ArrowButtonBackColor = System.Drawing.Color.LightSkyBlue;
            this.numPhotosDaysBack.ArrowDownToolTip = "";
            this.numPhotosDaysBack.ArrowsAlign = Alvilix.Controls.ArrowAlign.Right;
            this.numPhotosDaysBack.ArrowUpToolTip = "";
            this.numPhotosDaysBack.BackColor = System.Drawing.Color.Transparent;
            this.numPhotosDaysBack.Background = System.Drawing.Color.Transparent;
            this.numPhotosDaysBack.BackgroundImage = null;
            this.numPhotosDaysBack.BaseColor = System.Drawing.Color.White;
            this.numPhotosDaysBack.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPhotosDaysBack.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numPhotosDaysBack.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numPhotosDaysBack.Name = "numPhotosDaysBack";
            this.numPhotosDaysBack.NumericUpDownColor = System.Drawing.Color.LightSkyBlue;
            this.numPhotosDaysBack.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.numPhotosDaysBack.TextAreaBackground = System.Drawing.Color.White;
            this.numPhotosDaysBack.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // cbxShowOldPhotosDialog
            // 
            this.cbxShowOldPhotosDialog.AccessibleDescription = null;
            this.cbxShowOldPhotosDialog.AccessibleName = null;
            resources.ApplyResources(this.cbxShowOldPhotosDialog, "cbxShowOldPhotosDialog");
            this.cbxShowOldPhotosDialog.BackgroundImage = null;
            this.cbxShowOldPhotosDialog.CheckBoxColor = System.Drawing.Color.White;
            this.cbxShowOldPhotosDialog.CheckColor = System.Drawing.Color.SteelBlue;
            this.cbxShowOldPhotosDialog.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxShowOldPhotosDialog.Font = null;
            this.cbxShowOldPhotosDialog.ForeColor = System.Drawing.Color.Black;
            this.cbxShowOldPhotosDialog.Name = "cbxShowOldPhotosDialog";
            this.cbxShowOldPhotosDialog.UseVisualStyleBackColor = true;
            // 
            // cbxRememberPassword
            // 
            this.cbxRememberPassword.AccessibleDescription = null;
            this.cbxRememberPassword.AccessibleName = null;
            resources.ApplyResources(this.cbxRememberPassword, "cbxRememberPassword");
            this.cbxRememberPassword.BackgroundImage = null;
            this.cbxRememberPassword.CheckBoxColor = System.Drawing.Color.White;
            this.cbxRememberPassword.CheckColor = System.Drawing.Color.SteelBlue;
            this.cbxRememberPassword.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxRememberPassword.Font = null;
            this.cbxRememberPassword.ForeColor = System.Drawing.Color.Black;
            this.cbxRememberPassword.Name = "cbxRememberPassword";
            this.cbxRememberPassword.UseVisualStyleBackColor = true;
            // 
            // cbxCheckForUpdates
            // 
            this.cbxCheckForUpdates.AccessibleDescription = null;
            this.cbxCheckForUpdates.AccessibleName = null;
            resources.ApplyResources(this.cbxCheckForUpdates, "cbxCheckForUpdates");
            this.cbxCheckForUpdates.BackgroundImage = null;
            this.cbxCheckForUpdates.CheckBoxColor = System.Drawing.Color.White;
            this.cbxCheckForUpdates.CheckColor = System.Drawing.Color.SteelBlue;
            this.cbxCheckForUpdates.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxCheckForUpdates.Font = null;
            this.cbxCheckForUpdates.ForeColor = System.Drawing.Color.Black;
            this.cbxCheckForUpdates.Name = "cbxCheckForUpdates";
            this.cbxCheckForUpdates.UseVisualStyleBackColor = true;
            // 
            // cbxShowConfirmChanges
            // 
            this.cbxShowConfirmChanges.AccessibleDescription = null;
            this.cbxShowConfirmChanges.AccessibleName = null;
            resources.ApplyResources(this.cbxShowConfirmChanges, "cbxShowConfirmChanges");
            this.cbxShowConfirmChanges.BackgroundImage = null;
            this.cbxShowConfirmChanges.CheckBoxColor = System.Drawing.Color.White;
            this.cbxShowConfirmChanges.CheckColor = System.Drawing.Color.SteelBlue;
            this.cbxShowConfirmChanges.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxShowConfirmChanges.Font = null;
            this.cbxShowConfirmChanges.ForeColor = System.Drawing.Color.Black;
            this.cbxShowConfirmChanges.Name = "cbxShowConfirmChanges";
            this.cbxShowConfirmChanges.UseVisualStyleBackColor = true;
            // 
            // cbxSaveDockPanel
            // 
            this.cbxSaveDockPanel.AccessibleDescription = null;
            this.cbxSaveDockPanel.AccessibleName = null;
            resources.ApplyResources(this.cbxSaveDockPanel, "cbxSaveDockPanel");
            this.cbxSaveDockPanel.BackgroundImage = null;
            this.cbxSaveDockPanel.CheckBoxColor = System.Drawing.Color.White;
            this.cbxSaveDockPanel.CheckColor = System.Drawing.Color.SteelBlue;
            this.cbxSaveDockPanel.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxSaveDockPanel.Font = null;
            this.cbxSaveDockPanel.ForeColor = System.Drawing.Color.Black;
            this.cbxSaveDockPanel.Name = "cbxSaveDockPanel";
            this.cbxSaveDockPanel.UseVisualStyleBackColor = true;
            // 
            // tabDigitalCameras
            // 
            this.tabDigitalCameras.AccessibleDescription = null;
            this.tabDigitalCameras.AccessibleName = null;
            resources.ApplyResources(this.tabDigitalCameras, "tabDigitalCameras");
            this.tabDigitalCameras.BackColor = System.Drawing.Color.White;
            this.tabDigitalCameras.BackgroundImage = null;
            this.tabDigitalCameras.Controls.Add(this.label4);
            this.tabDigitalCameras.Controls.Add(this.cbxAutomaticShowDigitalCameraContent);
            this.tabDigitalCameras.Controls.Add(this.cbxAutomaticDetectDigitalCamera);
            this.tabDigitalCameras.Controls.Add(this.label3);
            this.tabDigitalCameras.Controls.Add(this.txtDCIMFolder);
            this.tabDigitalCameras.Font = null;
            this.tabDigitalCameras.Name = "tabDigitalCameras";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // cbxAutomaticShowDigitalCameraContent
            // 
            this.cbxAutomaticShowDigitalCameraContent.AccessibleDescription = null;
            this.cbxAutomaticShowDigitalCameraContent.AccessibleName = null;
            resources.ApplyResources(this.cbxAutomaticShowDigitalCameraContent, "cbxAutomaticShowDigitalCameraContent");
            this.cbxAutomaticShowDigitalCameraContent.BackgroundImage = null;
            this.cbxAutomaticShowDigitalCameraContent.CheckBoxColor = System.Drawing.Color.White;
            this.cbxAutomaticShowDigitalCameraContent.CheckColor = System.Drawing.Color.SteelBlue;
            this.cbxAutomaticShowDigitalCameraContent.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxAutomaticShowDigitalCameraContent.Font = null;
            this.cbxAutomaticShowDigitalCameraContent.ForeColor = System.Drawing.Color.Black;
            this.cbxAutomaticShowDigitalCameraContent.Name = "cbxAutomaticShowDigitalCameraContent";
            this.cbxAutomaticShowDigitalCameraContent.UseVisualStyleBackColor = true;
            // 
            // cbxAutomaticDetectDigitalCamera
            // 
            this.cbxAutomaticDetectDigitalCamera.AccessibleDescription = null;
            this.cbxAutomaticDetectDigitalCamera.AccessibleName = null;
            resources.ApplyResources(this.cbxAutomaticDetectDigitalCamera, "cbxAutomaticDetectDigitalCamera");
            this.cbxAutomaticDetectDigitalCamera.BackgroundImage = null;
            this.cbxAutomaticDetectDigitalCamera.CheckBoxColor = System.Drawing.Color.White;
            this.cbxAutomaticDetectDigitalCamera.CheckColor = System.Drawing.Color.SteelBlue;
            this.cbxAutomaticDetectDigitalCamera.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxAutomaticDetectDigitalCamera.Font = null;
            this.cbxAutomaticDetectDigitalCamera.ForeColor = System.Drawing.Color.Black;
            this.cbxAutomaticDetectDigitalCamera.Name = "cbxAutomaticDetectDigitalCamera";
            this.cbxAutomaticDetectDigitalCamera.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // txtDCIMFolder
            // 
            this.txtDCIMFolder.AccessibleDescription = null;
            this.txtDCIMFolder.AccessibleName = null;
            resources.ApplyResources(this.txtDCIMFolder, "txtDCIMFolder");
            this.txtDCIMFolder.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtDCIMFolder.BackgroundImage = null;
            this.txtDCIMFolder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDCIMFolder.Lines = new string[0];
            this.txtDCIMFolder.MaxLenght = 17;
            this.txtDCIMFolder.Multiline = false;
            this.txtDCIMFolder.Name = "txtDCIMFolder";
            this.txtDCIMFolder.PasswordChar = '\0';
            this.txtDCIMFolder.ReadOnly = false;
            this.txtDCIMFolder.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDCIMFolder.TextAreaBackground = System.Drawing.Color.White;
            this.txtDCIMFolder.TextString = "";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = null;
            this.btnSave.AccessibleName = null;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = null;
            this.btnSave.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnSave.Font = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.AccessibleDescription = null;
            this.btnDefault.AccessibleName = null;
            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.BackColor = System.Drawing.Color.Transparent;
            this.btnDefault.BackgroundImage = null;
            this.btnDefault.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnDefault.Font = null;
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnStorno
            // 
            this.btnStorno.AccessibleDescription = null;
            this.btnStorno.AccessibleName = null;
            resources.ApplyResources(this.btnStorno, "btnStorno");
            this.btnStorno.BackColor = System.Drawing.Color.Transparent;
            this.btnStorno.BackgroundImage = null;
            this.btnStorno.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnStorno.Font = null;
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // FormSettings
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.gradientPanel1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSettings_FormClosed);
            this.gradientPanel1.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabApplication.ResumeLayout(false);
            this.tabApplication.PerformLayout();
            this.groupBoxPresettings.ResumeLayout(false);
            this.groupBoxPresettings.PerformLayout();
            this.tabOther.ResumeLayout(false);
            this.tabOther.PerformLayout();
            this.tabDigitalCameras.ResumeLayout(false);
            this.tabDigitalCameras.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GradientPanel gradientPanel1;
        private VistaButton btnDefault;
        private VistaButton btnStorno;
        private VistaButton btnSave;
        private CustomTabControl tabControl;
        private System.Windows.Forms.TabPage tabApplication;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabOther;
        private VistaCheckBox cbxSaveDockPanel;
        private VistaCheckBox cbxCheckForUpdates;
        private VistaCheckBox cbxShowConfirmChanges;
        private VistaComboBox ddlLogDetailLevel;
        private System.Windows.Forms.GroupBox groupBoxPresettings;
        private VistaComboBox comboCountry;
        private VistaComboBox comboCurrency;
        private VistaComboBox comboDistanceUnit;
        private VistaComboBox comboFuel;
        private VistaCheckBox cbxPresetCurrency;
        private VistaCheckBox cbxPresetDistanceUnit;
        private VistaCheckBox cbxPresetFuel;
        private VistaCheckBox cbxPresetCountry;
        private VistaCheckBox cbxRememberPassword;
        private VistaCheckBox cbxShowOldPhotosDialog;
        private System.Windows.Forms.Label label1;
        private VistaNumericUpDown numPhotosDaysBack;
        private VistaCheckBox cbxTestingData;
        private System.Windows.Forms.TabPage tabDigitalCameras;
        private System.Windows.Forms.Label label3;
        private VistaTextBox txtDCIMFolder;
        private System.Windows.Forms.FolderBrowserDialog folderDialog;
        private VistaCheckBox cbxAutomaticShowDigitalCameraContent;
        private VistaCheckBox cbxAutomaticDetectDigitalCamera;
        private System.Windows.Forms.Label label4;
        private VistaCheckBox cbxRememberSelectedKind;
        private System.Windows.Forms.Label label6;
        private VistaComboBox ddlLanguage;
        private System.Windows.Forms.Label label5;
    }
}
