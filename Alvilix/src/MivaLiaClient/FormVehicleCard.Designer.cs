using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Alvilix.MivaLiaClient
{
    public partial class FormVehicleCard
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVehicleCard));
            this.splitContainerDown = new System.Windows.Forms.SplitContainer();
            this.tabControl = new Alvilix.Controls.CustomTabControl();
            this.tabDescription = new System.Windows.Forms.TabPage();
            this.lblTotalWeight = new System.Windows.Forms.Label();
            this.lblTotalWeightUnits = new System.Windows.Forms.Label();
            this.txtTotalWeight = new Alvilix.Controls.Vista.VistaTextBox();
            this.txtManufacturerUserDefined = new System.Windows.Forms.TextBox();
            this.cbxSport = new Alvilix.Controls.Vista.VistaCheckBox();
            this.txtModelUserDefined = new System.Windows.Forms.TextBox();
            this.lblPS = new System.Windows.Forms.Label();
            this.lblkW = new System.Windows.Forms.Label();
            this.txtPowerEnginePs = new Alvilix.Controls.Vista.VistaTextBox();
            this.lblTonage = new System.Windows.Forms.Label();
            this.comboManufactures = new Alvilix.Controls.Vista.VistaComboBox(this.components);
            this.comboModels = new Alvilix.Controls.Vista.VistaComboBox(this.components);
            this.txtModelSpecific = new Alvilix.Controls.Vista.VistaTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtSpecialColor = new System.Windows.Forms.TextBox();
            this.comboColors = new Alvilix.Controls.Vista.VistaComboBox(this.components);
            this.comboFuels = new Alvilix.Controls.Vista.VistaComboBox(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.lblFuel = new System.Windows.Forms.Label();
            this.lblccm = new System.Windows.Forms.Label();
            this.comboCountries = new Alvilix.Controls.Vista.VistaComboBox(this.components);
            this.label24 = new System.Windows.Forms.Label();
            this.txtCountOfDoors = new Alvilix.Controls.Vista.VistaTextBox();
            this.txtCountOfSeats = new Alvilix.Controls.Vista.VistaTextBox();
            this.txtSweptVolume = new Alvilix.Controls.Vista.VistaTextBox();
            this.txtPowerEngineKw = new Alvilix.Controls.Vista.VistaTextBox();
            this.lblSweptVolume = new System.Windows.Forms.Label();
            this.lblPowerEngine = new System.Windows.Forms.Label();
            this.lblCountOfDoors = new System.Windows.Forms.Label();
            this.lblCountOfSeats = new System.Windows.Forms.Label();
            this.comboCategory = new Alvilix.Controls.Vista.VistaComboBox(this.components);
            this.label18 = new System.Windows.Forms.Label();
            this.lblTonageUnits = new System.Windows.Forms.Label();
            this.txtTonage = new Alvilix.Controls.Vista.VistaTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtYearOfMade = new Alvilix.Controls.Vista.VistaTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtVIN = new Alvilix.Controls.Vista.VistaTextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtEvidenceID = new Alvilix.Controls.Vista.VistaTextBox();
            this.cbxMetalic = new Alvilix.Controls.Vista.VistaCheckBox();
            this.comboState = new Alvilix.Controls.Vista.VistaComboBox(this.components);
            this.comboBody = new Alvilix.Controls.Vista.VistaComboBox(this.components);
            this.comboDistanceUnits = new Alvilix.Controls.Vista.VistaComboBox(this.components);
            this.txtTachometer = new Alvilix.Controls.Vista.VistaTextBox();
            this.lblState = new System.Windows.Forms.Label();
            this.lblBody = new System.Windows.Forms.Label();
            this.cbxCrashed = new Alvilix.Controls.Vista.VistaCheckBox();
            this.txtStartYear = new Alvilix.Controls.Vista.VistaTextBox();
            this.comboStartMonths = new Alvilix.Controls.Vista.VistaComboBox(this.components);
            this.label21 = new System.Windows.Forms.Label();
            this.btnInsertVideo = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.panelVideo = new System.Windows.Forms.Panel();
            this.comboSTKMonths = new Alvilix.Controls.Vista.VistaComboBox(this.components);
            this.cbxServiceBook = new Alvilix.Controls.Vista.VistaCheckBox();
            this.cbxFirstOwner = new Alvilix.Controls.Vista.VistaCheckBox();
            this.txtSTKYear = new Alvilix.Controls.Vista.VistaTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnDeleteVideo = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.tabPrice = new System.Windows.Forms.TabPage();
            this.cbxPreferredPriceWithoutDPH = new Alvilix.Controls.Vista.VistaCheckBox();
            this.lblWithoutDPH = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPriceWithoutDPH = new Alvilix.Controls.Vista.VistaTextBox();
            this.lblPriceWithoutDPH = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtFinancingInformation = new Alvilix.Controls.Vista.VistaTextBox();
            this.cbxConsumerLending = new Alvilix.Controls.Vista.VistaCheckBox();
            this.comboFinancing = new Alvilix.Controls.Vista.VistaComboBox(this.components);
            this.label19 = new System.Windows.Forms.Label();
            this.lblAcontation = new System.Windows.Forms.Label();
            this.txtLeasingAcontation = new Alvilix.Controls.Vista.VistaTextBox();
            this.txtLeasingCount = new Alvilix.Controls.Vista.VistaTextBox();
            this.lblLeasingCount = new System.Windows.Forms.Label();
            this.txtLeasingValue = new Alvilix.Controls.Vista.VistaTextBox();
            this.lblLeasingValue = new System.Windows.Forms.Label();
            this.cbxGoodPrice = new Alvilix.Controls.Vista.VistaCheckBox();
            this.cbxDPH = new Alvilix.Controls.Vista.VistaCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPriceForDealers = new Alvilix.Controls.Vista.VistaTextBox();
            this.txtPriceOriginal = new Alvilix.Controls.Vista.VistaTextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.comboCurrencies = new Alvilix.Controls.Vista.VistaComboBox(this.components);
            this.txtPrice = new Alvilix.Controls.Vista.VistaTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabEquipment = new System.Windows.Forms.TabPage();
            this.btnEditEquipment = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.txtEquipment = new Alvilix.Controls.Vista.VistaTextBox();
            this.txtNote = new Alvilix.Controls.Vista.VistaTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.imageListTabControl = new System.Windows.Forms.ImageList(this.components);
            this.flowLayoutCarPhotos = new Alvilix.Controls.ExtendedFlowLayoutPanel();
            this.toolTipBalloon = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuPhotos = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuItemSetMainPhoto = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItemMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItemDeleteSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemUnselectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialogVideo = new System.Windows.Forms.OpenFileDialog();
            this.splitContainerDown.Panel1.SuspendLayout();
            this.splitContainerDown.Panel2.SuspendLayout();
            this.splitContainerDown.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabDescription.SuspendLayout();
            this.tabPrice.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabEquipment.SuspendLayout();
            this.contextMenuPhotos.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerDown
            // 
            resources.ApplyResources(this.splitContainerDown, "splitContainerDown");
            this.splitContainerDown.BackColor = System.Drawing.Color.SteelBlue;
            this.splitContainerDown.BackgroundImage = null;
            this.splitContainerDown.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerDown.Font = null;
            this.splitContainerDown.Name = "splitContainerDown";
            // 
            // splitContainerDown.Panel1
            // 
            resources.ApplyResources(this.splitContainerDown.Panel1, "splitContainerDown.Panel1");
            this.splitContainerDown.Panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.splitContainerDown.Panel1.BackgroundImage = null;
            this.splitContainerDown.Panel1.Controls.Add(this.tabControl);
            this.splitContainerDown.Panel1.Font = null;
            this.splitContainerDown.Panel1.ForeColor = System.Drawing.Color.FromArgb(0, 53, 82);
            this.toolTipBalloon.SetToolTip(this.splitContainerDown.Panel1, resources.GetString("splitContainerDown.Panel1.ToolTip"));
            this.splitContainerDown.Panel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ActivateForm);
            // 
            // splitContainerDown.Panel2
            // 
            resources.ApplyResources(this.splitContainerDown.Panel2, "splitContainerDown.Panel2");
            this.splitContainerDown.Panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.splitContainerDown.Panel2.BackgroundImage = null;
            this.splitContainerDown.Panel2.Controls.Add(this.flowLayoutCarPhotos);
            this.splitContainerDown.Panel2.Font = null;
            this.toolTipBalloon.SetToolTip(this.splitContainerDown.Panel2, resources.GetString("splitContainerDown.Panel2.ToolTip"));
            this.toolTipBalloon.SetToolTip(this.splitContainerDown, resources.GetString("splitContainerDown.ToolTip"));
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.BackgroundImage = null;
            this.tabControl.Controls.Add(this.tabDescription);
            this.tabControl.Controls.Add(this.tabPrice);
            this.tabControl.Controls.Add(this.tabEquipment);
            this.tabControl.Font = null;
            this.tabControl.ImageList = this.imageListTabControl;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.toolTipBalloon.SetToolTip(this.tabControl, resources.GetString("tabControl.ToolTip"));
            // 
            // tabDescription
            // 
            resources.ApplyResources(this.tabDescription, "tabDescription");
            this.tabDescription.BackColor = System.Drawing.Color.White;
            this.tabDescription.BackgroundImage = null;
            this.tabDescription.Controls.Add(this.lblTotalWeight);
            this.tabDescription.Controls.Add(this.lblTotalWeightUnits);
            this.tabDescription.Controls.Add(this.txtTotalWeight);
            this.tabDescription.Controls.Add(this.txtManufacturerUserDefined);
            this.tabDescription.Controls.Add(this.cbxSport);
            this.tabDescription.Controls.Add(this.txtModelUserDefined);
            this.tabDescription.Controls.Add(this.lblPS);
            this.tabDescription.Controls.Add(this.lblkW);
            this.tabDescription.Controls.Add(this.txtPowerEnginePs);
            this.tabDescription.Controls.Add(this.lblTonage);
            this.tabDescription.Controls.Add(this.comboManufactures);
            this.tabDescription.Controls.Add(this.comboModels);
            this.tabDescription.Controls.Add(this.txtModelSpecific);
            this.tabDescription.Controls.Add(this.label17);
            this.tabDescription.Controls.Add(this.label15);
            this.tabDescription.Controls.Add(this.label14);
            this.tabDescription.Controls.Add(this.txtSpecialColor);
            this.tabDescription.Controls.Add(this.comboColors);
            this.tabDescription.Controls.Add(this.comboFuels);
            this.tabDescription.Controls.Add(this.label8);
            this.tabDescription.Controls.Add(this.lblColor);
            this.tabDescription.Controls.Add(this.lblFuel);
            this.tabDescription.Controls.Add(this.lblccm);
            this.tabDescription.Controls.Add(this.comboCountries);
            this.tabDescription.Controls.Add(this.label24);
            this.tabDescription.Controls.Add(this.txtCountOfDoors);
            this.tabDescription.Controls.Add(this.txtCountOfSeats);
            this.tabDescription.Controls.Add(this.txtSweptVolume);
            this.tabDescription.Controls.Add(this.txtPowerEngineKw);
            this.tabDescription.Controls.Add(this.lblSweptVolume);
            this.tabDescription.Controls.Add(this.lblPowerEngine);
            this.tabDescription.Controls.Add(this.lblCountOfDoors);
            this.tabDescription.Controls.Add(this.lblCountOfSeats);
            this.tabDescription.Controls.Add(this.comboCategory);
            this.tabDescription.Controls.Add(this.label18);
            this.tabDescription.Controls.Add(this.lblTonageUnits);
            this.tabDescription.Controls.Add(this.txtTonage);
            this.tabDescription.Controls.Add(this.label1);
            this.tabDescription.Controls.Add(this.txtYearOfMade);
            this.tabDescription.Controls.Add(this.label26);
            this.tabDescription.Controls.Add(this.txtVIN);
            this.tabDescription.Controls.Add(this.label25);
            this.tabDescription.Controls.Add(this.txtEvidenceID);
            this.tabDescription.Controls.Add(this.cbxMetalic);
            this.tabDescription.Controls.Add(this.comboState);
            this.tabDescription.Controls.Add(this.comboBody);
            this.tabDescription.Controls.Add(this.comboDistanceUnits);
            this.tabDescription.Controls.Add(this.txtTachometer);
            this.tabDescription.Controls.Add(this.lblState);
            this.tabDescription.Controls.Add(this.lblBody);
            this.tabDescription.Controls.Add(this.cbxCrashed);
            this.tabDescription.Controls.Add(this.txtStartYear);
            this.tabDescription.Controls.Add(this.comboStartMonths);
            this.tabDescription.Controls.Add(this.label21);
            this.tabDescription.Controls.Add(this.btnInsertVideo);
            this.tabDescription.Controls.Add(this.panelVideo);
            this.tabDescription.Controls.Add(this.comboSTKMonths);
            this.tabDescription.Controls.Add(this.cbxServiceBook);
            this.tabDescription.Controls.Add(this.cbxFirstOwner);
            this.tabDescription.Controls.Add(this.txtSTKYear);
            this.tabDescription.Controls.Add(this.label12);
            this.tabDescription.Controls.Add(this.btnDeleteVideo);
            this.tabDescription.Font = null;
            this.tabDescription.Name = "tabDescription";
            this.toolTipBalloon.SetToolTip(this.tabDescription, resources.GetString("tabDescription.ToolTip"));
            this.tabDescription.Click += new System.EventHandler(this.tabDescription_Click);
            // 
            // lblTotalWeight
            // 
            resources.ApplyResources(this.lblTotalWeight, "lblTotalWeight");
            this.lblTotalWeight.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalWeight.ForeColor = System.Drawing.Color.Black;
            this.lblTotalWeight.Name = "lblTotalWeight";
            this.toolTipBalloon.SetToolTip(this.lblTotalWeight, resources.GetString("lblTotalWeight.ToolTip"));
            // 
            // lblTotalWeightUnits
            // 
            resources.ApplyResources(this.lblTotalWeightUnits, "lblTotalWeightUnits");
            this.lblTotalWeightUnits.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalWeightUnits.ForeColor = System.Drawing.Color.Black;
            this.lblTotalWeightUnits.Name = "lblTotalWeightUnits";
            this.toolTipBalloon.SetToolTip(this.lblTotalWeightUnits, resources.GetString("lblTotalWeightUnits.ToolTip"));
            // 
            // txtTotalWeight
            // 
            resources.ApplyResources(this.txtTotalWeight, "txtTotalWeight");
            this.txtTotalWeight.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtTotalWeight.BackgroundImage = null;
            this.txtTotalWeight.DisabledColor = System.Drawing.Color.White;
            this.txtTotalWeight.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTotalWeight.Lines = new string[0];
            this.txtTotalWeight.MaxLenght = 6;
            this.txtTotalWeight.Multiline = false;
            this.txtTotalWeight.Name = "txtTotalWeight";
            this.txtTotalWeight.PasswordChar = '\0';
            this.txtTotalWeight.ReadOnly = false;
            this.txtTotalWeight.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTotalWeight.TextAreaBackground = System.Drawing.Color.White;
            this.txtTotalWeight.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtTotalWeight, resources.GetString("txtTotalWeight.ToolTip"));
            this.txtTotalWeight.TextChanged += new System.EventHandler(this.txtTotalWeight_TextChanged);
            // 
            // txtManufacturerUserDefined
            // 
            resources.ApplyResources(this.txtManufacturerUserDefined, "txtManufacturerUserDefined");
            this.txtManufacturerUserDefined.BackColor = System.Drawing.Color.White;
            this.txtManufacturerUserDefined.BackgroundImage = null;
            this.txtManufacturerUserDefined.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtManufacturerUserDefined.Font = null;
            this.txtManufacturerUserDefined.Name = "txtManufacturerUserDefined";
            this.toolTipBalloon.SetToolTip(this.txtManufacturerUserDefined, resources.GetString("txtManufacturerUserDefined.ToolTip"));
            this.txtManufacturerUserDefined.TextChanged += new System.EventHandler(this.txtManufacturerUserDefined_TextChanged);
            // 
            // cbxSport
            // 
            resources.ApplyResources(this.cbxSport, "cbxSport");
            this.cbxSport.BackgroundImage = null;
            this.cbxSport.CheckBoxColor = System.Drawing.Color.LightSkyBlue;
            this.cbxSport.CheckColor = System.Drawing.Color.Black;
            this.cbxSport.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxSport.ForeColor = System.Drawing.Color.Black;
            this.cbxSport.Name = "cbxSport";
            this.toolTipBalloon.SetToolTip(this.cbxSport, resources.GetString("cbxSport.ToolTip"));
            this.cbxSport.UseVisualStyleBackColor = true;
            this.cbxSport.CheckedChanged += new System.EventHandler(this.cbxSport_CheckedChanged);
            // 
            // txtModelUserDefined
            // 
            resources.ApplyResources(this.txtModelUserDefined, "txtModelUserDefined");
            this.txtModelUserDefined.BackColor = System.Drawing.Color.White;
            this.txtModelUserDefined.BackgroundImage = null;
            this.txtModelUserDefined.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtModelUserDefined.Font = null;
            this.txtModelUserDefined.Name = "txtModelUserDefined";
            this.toolTipBalloon.SetToolTip(this.txtModelUserDefined, resources.GetString("txtModelUserDefined.ToolTip"));
            this.txtModelUserDefined.TextChanged += new System.EventHandler(this.txtModelUserDefined_TextChanged);
            // 
            // lblPS
            // 
            resources.ApplyResources(this.lblPS, "lblPS");
            this.lblPS.BackColor = System.Drawing.Color.Transparent;
            this.lblPS.ForeColor = System.Drawing.Color.Black;
            this.lblPS.Name = "lblPS";
            this.toolTipBalloon.SetToolTip(this.lblPS, resources.GetString("lblPS.ToolTip"));
            // 
            // lblkW
            // 
            resources.ApplyResources(this.lblkW, "lblkW");
            this.lblkW.BackColor = System.Drawing.Color.Transparent;
            this.lblkW.ForeColor = System.Drawing.Color.Black;
            this.lblkW.Name = "lblkW";
            this.toolTipBalloon.SetToolTip(this.lblkW, resources.GetString("lblkW.ToolTip"));
            // 
            // txtPowerEnginePs
            // 
            resources.ApplyResources(this.txtPowerEnginePs, "txtPowerEnginePs");
            this.txtPowerEnginePs.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtPowerEnginePs.BackgroundImage = null;
            this.txtPowerEnginePs.DisabledColor = System.Drawing.Color.White;
            this.txtPowerEnginePs.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPowerEnginePs.Lines = new string[0];
            this.txtPowerEnginePs.MaxLenght = 4;
            this.txtPowerEnginePs.Multiline = false;
            this.txtPowerEnginePs.Name = "txtPowerEnginePs";
            this.txtPowerEnginePs.PasswordChar = '\0';
            this.txtPowerEnginePs.ReadOnly = false;
            this.txtPowerEnginePs.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPowerEnginePs.TextAreaBackground = System.Drawing.Color.White;
            this.txtPowerEnginePs.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtPowerEnginePs, resources.GetString("txtPowerEnginePs.ToolTip"));
            this.txtPowerEnginePs.TextChanged += new System.EventHandler(this.txtPowerEnginePs_TextChanged);
            this.txtPowerEnginePs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseUp);
            // 
            // lblTonage
            // 
            resources.ApplyResources(this.lblTonage, "lblTonage");
            this.lblTonage.BackColor = System.Drawing.Color.Transparent;
            this.lblTonage.ForeColor = System.Drawing.Color.Black;
            this.lblTonage.Name = "lblTonage";
            this.toolTipBalloon.SetToolTip(this.lblTonage, resources.GetString("lblTonage.ToolTip"));
            // 
            // comboManufactures
            // 
            resources.ApplyResources(this.comboManufactures, "comboManufactures");
            this.comboManufactures.BackColor = System.Drawing.Color.White;
            this.comboManufactures.BackgroundImage = null;
            this.comboManufactures.ComboBoxColor = System.Drawing.Color.LightSkyBlue;
            this.comboManufactures.DisabledBackColor = System.Drawing.Color.White;
            this.comboManufactures.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboManufactures.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboManufactures.FocusColor = System.Drawing.Color.LightSteelBlue;
            this.comboManufactures.FormattingEnabled = true;
            this.comboManufactures.ImageList = null;
            this.comboManufactures.Name = "comboManufactures";
            this.toolTipBalloon.SetToolTip(this.comboManufactures, resources.GetString("comboManufactures.ToolTip"));
            this.comboManufactures.SelectedIndexChanged += new System.EventHandler(this.comboManufacturers_SelectedIndexChanged);
            // 
            // comboModels
            // 
            resources.ApplyResources(this.comboModels, "comboModels");
            this.comboModels.BackColor = System.Drawing.Color.White;
            this.comboModels.BackgroundImage = null;
            this.comboModels.ComboBoxColor = System.Drawing.Color.LightSkyBlue;
            this.comboModels.DisabledBackColor = System.Drawing.Color.White;
            this.comboModels.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboModels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboModels.FocusColor = System.Drawing.Color.LightSteelBlue;
            this.comboModels.FormattingEnabled = true;
            this.comboModels.ImageList = null;
            this.comboModels.Name = "comboModels";
            this.toolTipBalloon.SetToolTip(this.comboModels, resources.GetString("comboModels.ToolTip"));
            this.comboModels.SelectedIndexChanged += new System.EventHandler(this.comboModels_SelectedIndexChanged);
            // 
            // txtModelSpecific
            // 
            resources.ApplyResources(this.txtModelSpecific, "txtModelSpecific");
            this.txtModelSpecific.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtModelSpecific.BackgroundImage = null;
            this.txtModelSpecific.DisabledColor = System.Drawing.Color.White;
            this.txtModelSpecific.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtModelSpecific.Lines = new string[0];
            this.txtModelSpecific.MaxLenght = 50;
            this.txtModelSpecific.Multiline = false;
            this.txtModelSpecific.Name = "txtModelSpecific";
            this.txtModelSpecific.PasswordChar = '\0';
            this.txtModelSpecific.ReadOnly = false;
            this.txtModelSpecific.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtModelSpecific.TextAreaBackground = System.Drawing.Color.White;
            this.txtModelSpecific.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtModelSpecific, resources.GetString("txtModelSpecific.ToolTip"));
            this.txtModelSpecific.TextChanged += new System.EventHandler(this.txtModelSpecific_TextChanged);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Name = "label17";
            this.toolTipBalloon.SetToolTip(this.label17, resources.GetString("label17.ToolTip"));
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Name = "label15";
            this.toolTipBalloon.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Name = "label14";
            this.toolTipBalloon.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            // 
            // txtSpecialColor
            // 
            resources.ApplyResources(this.txtSpecialColor, "txtSpecialColor");
            this.txtSpecialColor.BackColor = System.Drawing.Color.White;
            this.txtSpecialColor.BackgroundImage = null;
            this.txtSpecialColor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSpecialColor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSpecialColor.Name = "txtSpecialColor";
            this.toolTipBalloon.SetToolTip(this.txtSpecialColor, resources.GetString("txtSpecialColor.ToolTip"));
            this.txtSpecialColor.TextChanged += new System.EventHandler(this.txtSpecialColor_TextChanged);
            // 
            // comboColors
            // 
            resources.ApplyResources(this.comboColors, "comboColors");
            this.comboColors.BackColor = System.Drawing.Color.White;
            this.comboColors.BackgroundImage = null;
            this.comboColors.ComboBoxColor = System.Drawing.Color.LightSkyBlue;
            this.comboColors.DisabledBackColor = System.Drawing.Color.White;
            this.comboColors.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboColors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboColors.FocusColor = System.Drawing.Color.LightSteelBlue;
            this.comboColors.FormattingEnabled = true;
            this.comboColors.ImageList = null;
            this.comboColors.Name = "comboColors";
            this.toolTipBalloon.SetToolTip(this.comboColors, resources.GetString("comboColors.ToolTip"));
            this.comboColors.SelectedIndexChanged += new System.EventHandler(this.comboColors_SelectedIndexChanged);
            // 
            // comboFuels
            // 
            resources.ApplyResources(this.comboFuels, "comboFuels");
            this.comboFuels.BackColor = System.Drawing.Color.White;
            this.comboFuels.BackgroundImage = null;
            this.comboFuels.ComboBoxColor = System.Drawing.Color.LightSkyBlue;
            this.comboFuels.DisabledBackColor = System.Drawing.Color.White;
            this.comboFuels.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboFuels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFuels.FocusColor = System.Drawing.Color.LightSteelBlue;
            this.comboFuels.FormattingEnabled = true;
            this.comboFuels.ImageList = null;
            this.comboFuels.Name = "comboFuels";
            this.toolTipBalloon.SetToolTip(this.comboFuels, resources.GetString("comboFuels.ToolTip"));
            this.comboFuels.SelectedIndexChanged += new System.EventHandler(this.comboFuels_SelectedIndexChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Name = "label8";
            this.toolTipBalloon.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // lblColor
            // 
            resources.ApplyResources(this.lblColor, "lblColor");
            this.lblColor.BackColor = System.Drawing.Color.Transparent;
            this.lblColor.ForeColor = System.Drawing.Color.Black;
            this.lblColor.Name = "lblColor";
            this.toolTipBalloon.SetToolTip(this.lblColor, resources.GetString("lblColor.ToolTip"));
            // 
            // lblFuel
            // 
            resources.ApplyResources(this.lblFuel, "lblFuel");
            this.lblFuel.BackColor = System.Drawing.Color.Transparent;
            this.lblFuel.ForeColor = System.Drawing.Color.Black;
            this.lblFuel.Name = "lblFuel";
            this.toolTipBalloon.SetToolTip(this.lblFuel, resources.GetString("lblFuel.ToolTip"));
            // 
            // lblccm
            // 
            resources.ApplyResources(this.lblccm, "lblccm");
            this.lblccm.BackColor = System.Drawing.Color.Transparent;
            this.lblccm.ForeColor = System.Drawing.Color.Black;
            this.lblccm.Name = "lblccm";
            this.toolTipBalloon.SetToolTip(this.lblccm, resources.GetString("lblccm.ToolTip"));
            // 
            // comboCountries
            // 
            resources.ApplyResources(this.comboCountries, "comboCountries");
            this.comboCountries.BackColor = System.Drawing.Color.White;
            this.comboCountries.BackgroundImage = null;
            this.comboCountries.ComboBoxColor = System.Drawing.Color.LightSkyBlue;
            this.comboCountries.DisabledBackColor = System.Drawing.Color.White;
            this.comboCountries.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboCountries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCountries.FocusColor = System.Drawing.Color.LightSteelBlue;
            this.comboCountries.FormattingEnabled = true;
            this.comboCountries.ImageList = null;
            this.comboCountries.Name = "comboCountries";
            this.toolTipBalloon.SetToolTip(this.comboCountries, resources.GetString("comboCountries.ToolTip"));
            this.comboCountries.SelectedIndexChanged += new System.EventHandler(this.comboCountries_SelectedIndexChanged);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Name = "label24";
            this.toolTipBalloon.SetToolTip(this.label24, resources.GetString("label24.ToolTip"));
            // 
            // txtCountOfDoors
            // 
            resources.ApplyResources(this.txtCountOfDoors, "txtCountOfDoors");
            this.txtCountOfDoors.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtCountOfDoors.BackgroundImage = null;
            this.txtCountOfDoors.DisabledColor = System.Drawing.Color.White;
            this.txtCountOfDoors.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCountOfDoors.Lines = new string[0];
            this.txtCountOfDoors.MaxLenght = 2;
            this.txtCountOfDoors.Multiline = false;
            this.txtCountOfDoors.Name = "txtCountOfDoors";
            this.txtCountOfDoors.PasswordChar = '\0';
            this.txtCountOfDoors.ReadOnly = false;
            this.txtCountOfDoors.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCountOfDoors.TextAreaBackground = System.Drawing.Color.White;
            this.txtCountOfDoors.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtCountOfDoors, resources.GetString("txtCountOfDoors.ToolTip"));
            this.txtCountOfDoors.TextChanged += new System.EventHandler(this.txtCountOfDoors_TextChanged);
            this.txtCountOfDoors.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseUp);
            // 
            // txtCountOfSeats
            // 
            resources.ApplyResources(this.txtCountOfSeats, "txtCountOfSeats");
            this.txtCountOfSeats.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtCountOfSeats.BackgroundImage = null;
            this.txtCountOfSeats.DisabledColor = System.Drawing.Color.White;
            this.txtCountOfSeats.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCountOfSeats.Lines = new string[0];
            this.txtCountOfSeats.MaxLenght = 3;
            this.txtCountOfSeats.Multiline = false;
            this.txtCountOfSeats.Name = "txtCountOfSeats";
            this.txtCountOfSeats.PasswordChar = '\0';
            this.txtCountOfSeats.ReadOnly = false;
            this.txtCountOfSeats.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCountOfSeats.TextAreaBackground = System.Drawing.Color.White;
            this.txtCountOfSeats.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtCountOfSeats, resources.GetString("txtCountOfSeats.ToolTip"));
            this.txtCountOfSeats.TextChanged += new System.EventHandler(this.txtCountOfSeats_TextChanged);
            this.txtCountOfSeats.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseUp);
            // 
            // txtSweptVolume
            // 
            resources.ApplyResources(this.txtSweptVolume, "txtSweptVolume");
            this.txtSweptVolume.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtSweptVolume.BackgroundImage = null;
            this.txtSweptVolume.DisabledColor = System.Drawing.Color.White;
            this.txtSweptVolume.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSweptVolume.Lines = new string[0];
            this.txtSweptVolume.MaxLenght = 5;
            this.txtSweptVolume.Multiline = false;
            this.txtSweptVolume.Name = "txtSweptVolume";
            this.txtSweptVolume.PasswordChar = '\0';
            this.txtSweptVolume.ReadOnly = false;
            this.txtSweptVolume.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSweptVolume.TextAreaBackground = System.Drawing.Color.White;
            this.txtSweptVolume.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtSweptVolume, resources.GetString("txtSweptVolume.ToolTip"));
            this.txtSweptVolume.TextChanged += new System.EventHandler(this.txtSweptVolume_TextChanged);
            this.txtSweptVolume.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseUp);
            // 
            // txtPowerEngineKw
            // 
            resources.ApplyResources(this.txtPowerEngineKw, "txtPowerEngineKw");
            this.txtPowerEngineKw.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtPowerEngineKw.BackgroundImage = null;
            this.txtPowerEngineKw.DisabledColor = System.Drawing.Color.White;
            this.txtPowerEngineKw.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPowerEngineKw.Lines = new string[0];
            this.txtPowerEngineKw.MaxLenght = 4;
            this.txtPowerEngineKw.Multiline = false;
            this.txtPowerEngineKw.Name = "txtPowerEngineKw";
            this.txtPowerEngineKw.PasswordChar = '\0';
            this.txtPowerEngineKw.ReadOnly = false;
            this.txtPowerEngineKw.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPowerEngineKw.TextAreaBackground = System.Drawing.Color.White;
            this.txtPowerEngineKw.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtPowerEngineKw, resources.GetString("txtPowerEngineKw.ToolTip"));
            this.txtPowerEngineKw.TextChanged += new System.EventHandler(this.txtPowerEngineKw_TextChanged);
            this.txtPowerEngineKw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseUp);
            // 
            // lblSweptVolume
            // 
            resources.ApplyResources(this.lblSweptVolume, "lblSweptVolume");
            this.lblSweptVolume.BackColor = System.Drawing.Color.Transparent;
            this.lblSweptVolume.ForeColor = System.Drawing.Color.Black;
            this.lblSweptVolume.Name = "lblSweptVolume";
            this.toolTipBalloon.SetToolTip(this.lblSweptVolume, resources.GetString("lblSweptVolume.ToolTip"));
            // 
            // lblPowerEngine
            // 
            resources.ApplyResources(this.lblPowerEngine, "lblPowerEngine");
            this.lblPowerEngine.BackColor = System.Drawing.Color.Transparent;
            this.lblPowerEngine.ForeColor = System.Drawing.Color.Black;
            this.lblPowerEngine.Name = "lblPowerEngine";
            this.toolTipBalloon.SetToolTip(this.lblPowerEngine, resources.GetString("lblPowerEngine.ToolTip"));
            // 
            // lblCountOfDoors
            // 
            resources.ApplyResources(this.lblCountOfDoors, "lblCountOfDoors");
            this.lblCountOfDoors.BackColor = System.Drawing.Color.Transparent;
            this.lblCountOfDoors.ForeColor = System.Drawing.Color.Black;
            this.lblCountOfDoors.Name = "lblCountOfDoors";
            this.toolTipBalloon.SetToolTip(this.lblCountOfDoors, resources.GetString("lblCountOfDoors.ToolTip"));
            // 
            // lblCountOfSeats
            // 
            resources.ApplyResources(this.lblCountOfSeats, "lblCountOfSeats");
            this.lblCountOfSeats.BackColor = System.Drawing.Color.Transparent;
            this.lblCountOfSeats.ForeColor = System.Drawing.Color.Black;
            this.lblCountOfSeats.Name = "lblCountOfSeats";
            this.toolTipBalloon.SetToolTip(this.lblCountOfSeats, resources.GetString("lblCountOfSeats.ToolTip"));
            // 
            // comboCategory
            // 
            resources.ApplyResources(this.comboCategory, "comboCategory");
            this.comboCategory.BackColor = System.Drawing.Color.White;
            this.comboCategory.BackgroundImage = null;
            this.comboCategory.ComboBoxColor = System.Drawing.Color.LightSkyBlue;
            this.comboCategory.DisabledBackColor = System.Drawing.Color.White;
            this.comboCategory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCategory.FocusColor = System.Drawing.Color.LightSteelBlue;
            this.comboCategory.FormattingEnabled = true;
            this.comboCategory.ImageList = null;
            this.comboCategory.Name = "comboCategory";
            this.toolTipBalloon.SetToolTip(this.comboCategory, resources.GetString("comboCategory.ToolTip"));
            this.comboCategory.SelectedIndexChanged += new System.EventHandler(this.comboCategory_SelectedIndexChanged);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Name = "label18";
            this.toolTipBalloon.SetToolTip(this.label18, resources.GetString("label18.ToolTip"));
            // 
            // lblTonageUnits
            // 
            resources.ApplyResources(this.lblTonageUnits, "lblTonageUnits");
            this.lblTonageUnits.BackColor = System.Drawing.Color.Transparent;
            this.lblTonageUnits.ForeColor = System.Drawing.Color.Black;
            this.lblTonageUnits.Name = "lblTonageUnits";
            this.toolTipBalloon.SetToolTip(this.lblTonageUnits, resources.GetString("lblTonageUnits.ToolTip"));
            // 
            // txtTonage
            // 
            resources.ApplyResources(this.txtTonage, "txtTonage");
            this.txtTonage.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtTonage.BackgroundImage = null;
            this.txtTonage.DisabledColor = System.Drawing.Color.White;
            this.txtTonage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTonage.Lines = new string[0];
            this.txtTonage.MaxLenght = 6;
            this.txtTonage.Multiline = false;
            this.txtTonage.Name = "txtTonage";
            this.txtTonage.PasswordChar = '\0';
            this.txtTonage.ReadOnly = false;
            this.txtTonage.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTonage.TextAreaBackground = System.Drawing.Color.White;
            this.txtTonage.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtTonage, resources.GetString("txtTonage.ToolTip"));
            this.txtTonage.TextChanged += new System.EventHandler(this.txtTonage_TextChanged);
            this.txtTonage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseUp);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            this.toolTipBalloon.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // txtYearOfMade
            // 
            resources.ApplyResources(this.txtYearOfMade, "txtYearOfMade");
            this.txtYearOfMade.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtYearOfMade.BackgroundImage = null;
            this.txtYearOfMade.DisabledColor = System.Drawing.Color.White;
            this.txtYearOfMade.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtYearOfMade.Lines = new string[0];
            this.txtYearOfMade.MaxLenght = 4;
            this.txtYearOfMade.Multiline = false;
            this.txtYearOfMade.Name = "txtYearOfMade";
            this.txtYearOfMade.PasswordChar = '\0';
            this.txtYearOfMade.ReadOnly = false;
            this.txtYearOfMade.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtYearOfMade.TextAreaBackground = System.Drawing.Color.White;
            this.txtYearOfMade.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtYearOfMade, resources.GetString("txtYearOfMade.ToolTip"));
            this.txtYearOfMade.TextChanged += new System.EventHandler(this.txtYearOfMade_TextChanged);
            this.txtYearOfMade.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseUp);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Name = "label26";
            this.toolTipBalloon.SetToolTip(this.label26, resources.GetString("label26.ToolTip"));
            // 
            // txtVIN
            // 
            resources.ApplyResources(this.txtVIN, "txtVIN");
            this.txtVIN.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtVIN.BackgroundImage = null;
            this.txtVIN.DisabledColor = System.Drawing.Color.White;
            this.txtVIN.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtVIN.Lines = new string[0];
            this.txtVIN.MaxLenght = 17;
            this.txtVIN.Multiline = false;
            this.txtVIN.Name = "txtVIN";
            this.txtVIN.PasswordChar = '\0';
            this.txtVIN.ReadOnly = false;
            this.txtVIN.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtVIN.TextAreaBackground = System.Drawing.Color.White;
            this.txtVIN.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtVIN, resources.GetString("txtVIN.ToolTip"));
            this.txtVIN.TextChanged += new System.EventHandler(this.txtVIN_TextChanged);
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Name = "label25";
            this.toolTipBalloon.SetToolTip(this.label25, resources.GetString("label25.ToolTip"));
            // 
            // txtEvidenceID
            // 
            resources.ApplyResources(this.txtEvidenceID, "txtEvidenceID");
            this.txtEvidenceID.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtEvidenceID.BackgroundImage = null;
            this.txtEvidenceID.DisabledColor = System.Drawing.Color.White;
            this.txtEvidenceID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtEvidenceID.Lines = new string[0];
            this.txtEvidenceID.MaxLenght = 20;
            this.txtEvidenceID.Multiline = false;
            this.txtEvidenceID.Name = "txtEvidenceID";
            this.txtEvidenceID.PasswordChar = '\0';
            this.txtEvidenceID.ReadOnly = false;
            this.txtEvidenceID.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEvidenceID.TextAreaBackground = System.Drawing.Color.White;
            this.txtEvidenceID.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtEvidenceID, resources.GetString("txtEvidenceID.ToolTip"));
            this.txtEvidenceID.TextChanged += new System.EventHandler(this.txtEvidenceID_TextChanged);
            // 
            // cbxMetalic
            // 
            resources.ApplyResources(this.cbxMetalic, "cbxMetalic");
            this.cbxMetalic.BackgroundImage = null;
            this.cbxMetalic.CheckBoxColor = System.Drawing.Color.LightSkyBlue;
            this.cbxMetalic.CheckColor = System.Drawing.Color.Black;
            this.cbxMetalic.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxMetalic.ForeColor = System.Drawing.Color.Black;
            this.cbxMetalic.Name = "cbxMetalic";
            this.toolTipBalloon.SetToolTip(this.cbxMetalic, resources.GetString("cbxMetalic.ToolTip"));
            this.cbxMetalic.UseVisualStyleBackColor = true;
            this.cbxMetalic.CheckedChanged += new System.EventHandler(this.cbxMetalic_CheckedChanged);
            // 
            // comboState
            // 
            resources.ApplyResources(this.comboState, "comboState");
            this.comboState.BackColor = System.Drawing.Color.White;
            this.comboState.BackgroundImage = null;
            this.comboState.ComboBoxColor = System.Drawing.Color.LightSkyBlue;
            this.comboState.DisabledBackColor = System.Drawing.Color.White;
            this.comboState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboState.FocusColor = System.Drawing.Color.LightSteelBlue;
            this.comboState.FormattingEnabled = true;
            this.comboState.ImageList = null;
            this.comboState.Name = "comboState";
            this.toolTipBalloon.SetToolTip(this.comboState, resources.GetString("comboState.ToolTip"));
            this.comboState.SelectedIndexChanged += new System.EventHandler(this.comboState_SelectedIndexChanged);
            // 
            // comboBody
            // 
            resources.ApplyResources(this.comboBody, "comboBody");
            this.comboBody.BackColor = System.Drawing.Color.White;
            this.comboBody.BackgroundImage = null;
            this.comboBody.ComboBoxColor = System.Drawing.Color.LightSkyBlue;
            this.comboBody.DisabledBackColor = System.Drawing.Color.White;
            this.comboBody.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBody.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBody.DropDownWidth = 160;
            this.comboBody.FocusColor = System.Drawing.Color.LightSteelBlue;
            this.comboBody.FormattingEnabled = true;
            this.comboBody.ImageList = null;
            this.comboBody.Name = "comboBody";
            this.toolTipBalloon.SetToolTip(this.comboBody, resources.GetString("comboBody.ToolTip"));
            this.comboBody.SelectedIndexChanged += new System.EventHandler(this.comboBody_SelectedIndexChanged);
            this.comboBody.DropDown += new System.EventHandler(this.comboBody_DropDown);
            // 
            // comboDistanceUnits
            // 
            resources.ApplyResources(this.comboDistanceUnits, "comboDistanceUnits");
            this.comboDistanceUnits.BackColor = System.Drawing.Color.White;
            this.comboDistanceUnits.BackgroundImage = null;
            this.comboDistanceUnits.ComboBoxColor = System.Drawing.Color.LightSkyBlue;
            this.comboDistanceUnits.DisabledBackColor = System.Drawing.Color.White;
            this.comboDistanceUnits.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboDistanceUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDistanceUnits.FocusColor = System.Drawing.Color.LightSteelBlue;
            this.comboDistanceUnits.FormattingEnabled = true;
            this.comboDistanceUnits.ImageList = null;
            this.comboDistanceUnits.Name = "comboDistanceUnits";
            this.toolTipBalloon.SetToolTip(this.comboDistanceUnits, resources.GetString("comboDistanceUnits.ToolTip"));
            this.comboDistanceUnits.SelectedIndexChanged += new System.EventHandler(this.comboDistanceUnits_SelectedIndexChanged);
            // 
            // txtTachometer
            // 
            resources.ApplyResources(this.txtTachometer, "txtTachometer");
            this.txtTachometer.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtTachometer.BackgroundImage = null;
            this.txtTachometer.DisabledColor = System.Drawing.Color.White;
            this.txtTachometer.ForeColor = System.Drawing.Color.FromArgb(0, 53, 82);
            this.txtTachometer.Lines = new string[0];
            this.txtTachometer.MaxLenght = 8;
            this.txtTachometer.Multiline = false;
            this.txtTachometer.Name = "txtTachometer";
            this.txtTachometer.PasswordChar = '\0';
            this.txtTachometer.ReadOnly = false;
            this.txtTachometer.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTachometer.TextAreaBackground = System.Drawing.Color.White;
            this.txtTachometer.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtTachometer, resources.GetString("txtTachometer.ToolTip"));
            this.txtTachometer.TextChanged += new System.EventHandler(this.txtTachometer_TextChanged);
            this.txtTachometer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseUp);
            // 
            // lblState
            // 
            resources.ApplyResources(this.lblState, "lblState");
            this.lblState.BackColor = System.Drawing.Color.Transparent;
            this.lblState.ForeColor = System.Drawing.Color.Black;
            this.lblState.Name = "lblState";
            this.toolTipBalloon.SetToolTip(this.lblState, resources.GetString("lblState.ToolTip"));
            // 
            // lblBody
            // 
            resources.ApplyResources(this.lblBody, "lblBody");
            this.lblBody.BackColor = System.Drawing.Color.Transparent;
            this.lblBody.ForeColor = System.Drawing.Color.Black;
            this.lblBody.Name = "lblBody";
            this.toolTipBalloon.SetToolTip(this.lblBody, resources.GetString("lblBody.ToolTip"));
            // 
            // cbxCrashed
            // 
            resources.ApplyResources(this.cbxCrashed, "cbxCrashed");
            this.cbxCrashed.BackgroundImage = null;
            this.cbxCrashed.CheckBoxColor = System.Drawing.Color.LightSkyBlue;
            this.cbxCrashed.CheckColor = System.Drawing.Color.Black;
            this.cbxCrashed.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxCrashed.ForeColor = System.Drawing.Color.Black;
            this.cbxCrashed.Name = "cbxCrashed";
            this.toolTipBalloon.SetToolTip(this.cbxCrashed, resources.GetString("cbxCrashed.ToolTip"));
            this.cbxCrashed.UseVisualStyleBackColor = true;
            this.cbxCrashed.CheckedChanged += new System.EventHandler(this.cbxCrashed_CheckedChanged);
            // 
            // txtStartYear
            // 
            resources.ApplyResources(this.txtStartYear, "txtStartYear");
            this.txtStartYear.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtStartYear.BackgroundImage = null;
            this.txtStartYear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtStartYear.Lines = new string[] {
        "2008"};
            this.txtStartYear.MaxLenght = 4;
            this.txtStartYear.Multiline = false;
            this.txtStartYear.Name = "txtStartYear";
            this.txtStartYear.PasswordChar = '\0';
            this.txtStartYear.ReadOnly = false;
            this.txtStartYear.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtStartYear.TextAreaBackground = System.Drawing.Color.White;
            this.txtStartYear.TextString = "2008";
            this.toolTipBalloon.SetToolTip(this.txtStartYear, resources.GetString("txtStartYear.ToolTip"));
            this.txtStartYear.TextChanged += new System.EventHandler(this.txtStartYear_TextChanged);
            this.txtStartYear.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseUp);
            // 
            // comboStartMonths
            // 
            resources.ApplyResources(this.comboStartMonths, "comboStartMonths");
            this.comboStartMonths.BackColor = System.Drawing.Color.White;
            this.comboStartMonths.BackgroundImage = null;
            this.comboStartMonths.ComboBoxColor = System.Drawing.Color.LightSkyBlue;
            this.comboStartMonths.DisabledBackColor = System.Drawing.Color.White;
            this.comboStartMonths.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboStartMonths.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStartMonths.FocusColor = System.Drawing.Color.LightSteelBlue;
            this.comboStartMonths.FormattingEnabled = true;
            this.comboStartMonths.ImageList = null;
            this.comboStartMonths.Name = "comboStartMonths";
            this.toolTipBalloon.SetToolTip(this.comboStartMonths, resources.GetString("comboStartMonths.ToolTip"));
            this.comboStartMonths.SelectedIndexChanged += new System.EventHandler(this.comboStartMonths_SelectedIndexChanged);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Name = "label21";
            this.toolTipBalloon.SetToolTip(this.label21, resources.GetString("label21.ToolTip"));
            // 
            // btnInsertVideo
            // 
            resources.ApplyResources(this.btnInsertVideo, "btnInsertVideo");
            this.btnInsertVideo.BackColor = System.Drawing.Color.Transparent;
            this.btnInsertVideo.BackgroundImage = null;
            this.btnInsertVideo.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnInsertVideo.Font = null;
            this.btnInsertVideo.Name = "btnInsertVideo";
            this.toolTipBalloon.SetToolTip(this.btnInsertVideo, resources.GetString("btnInsertVideo.ToolTip"));
            this.btnInsertVideo.Click += new System.EventHandler(this.btnInsertVideo_Click);
            // 
            // panelVideo
            // 
            resources.ApplyResources(this.panelVideo, "panelVideo");
            this.panelVideo.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panelVideo.BackgroundImage = global::Alvilix.MivaLiaClient.Properties.Resources.BackgroundNoVideo;
            this.panelVideo.Name = "panelVideo";
            this.toolTipBalloon.SetToolTip(this.panelVideo, resources.GetString("panelVideo.ToolTip"));
            this.panelVideo.VisibleChanged += new System.EventHandler(this.panelVideo_VisibleChanged);
            // 
            // comboSTKMonths
            // 
            resources.ApplyResources(this.comboSTKMonths, "comboSTKMonths");
            this.comboSTKMonths.BackColor = System.Drawing.Color.White;
            this.comboSTKMonths.BackgroundImage = null;
            this.comboSTKMonths.ComboBoxColor = System.Drawing.Color.LightSkyBlue;
            this.comboSTKMonths.DisabledBackColor = System.Drawing.Color.White;
            this.comboSTKMonths.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboSTKMonths.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSTKMonths.FocusColor = System.Drawing.Color.LightSteelBlue;
            this.comboSTKMonths.FormattingEnabled = true;
            this.comboSTKMonths.ImageList = null;
            this.comboSTKMonths.Name = "comboSTKMonths";
            this.toolTipBalloon.SetToolTip(this.comboSTKMonths, resources.GetString("comboSTKMonths.ToolTip"));
            this.comboSTKMonths.SelectedIndexChanged += new System.EventHandler(this.comboSTKMonths_SelectedIndexChanged);
            // 
            // cbxServiceBook
            // 
            resources.ApplyResources(this.cbxServiceBook, "cbxServiceBook");
            this.cbxServiceBook.BackgroundImage = null;
            this.cbxServiceBook.CheckBoxColor = System.Drawing.Color.LightSkyBlue;
            this.cbxServiceBook.CheckColor = System.Drawing.Color.Black;
            this.cbxServiceBook.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxServiceBook.ForeColor = System.Drawing.Color.Black;
            this.cbxServiceBook.Name = "cbxServiceBook";
            this.toolTipBalloon.SetToolTip(this.cbxServiceBook, resources.GetString("cbxServiceBook.ToolTip"));
            this.cbxServiceBook.UseVisualStyleBackColor = true;
            this.cbxServiceBook.CheckedChanged += new System.EventHandler(this.cbxServiceBook_CheckedChanged);
            // 
            // cbxFirstOwner
            // 
            resources.ApplyResources(this.cbxFirstOwner, "cbxFirstOwner");
            this.cbxFirstOwner.BackgroundImage = null;
            this.cbxFirstOwner.CheckBoxColor = System.Drawing.Color.LightSkyBlue;
            this.cbxFirstOwner.CheckColor = System.Drawing.Color.Black;
            this.cbxFirstOwner.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxFirstOwner.ForeColor = System.Drawing.Color.Black;
            this.cbxFirstOwner.Name = "cbxFirstOwner";
            this.toolTipBalloon.SetToolTip(this.cbxFirstOwner, resources.GetString("cbxFirstOwner.ToolTip"));
            this.cbxFirstOwner.UseVisualStyleBackColor = true;
            this.cbxFirstOwner.CheckedChanged += new System.EventHandler(this.cbxFirstOwner_CheckedChanged);
            // 
            // txtSTKYear
            // 
            resources.ApplyResources(this.txtSTKYear, "txtSTKYear");
            this.txtSTKYear.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtSTKYear.BackgroundImage = null;
            this.txtSTKYear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSTKYear.Lines = new string[] {
        "2008"};
            this.txtSTKYear.MaxLenght = 4;
            this.txtSTKYear.Multiline = false;
            this.txtSTKYear.Name = "txtSTKYear";
            this.txtSTKYear.PasswordChar = '\0';
            this.txtSTKYear.ReadOnly = false;
            this.txtSTKYear.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSTKYear.TextAreaBackground = System.Drawing.Color.White;
            this.txtSTKYear.TextString = "2008";
            this.toolTipBalloon.SetToolTip(this.txtSTKYear, resources.GetString("txtSTKYear.ToolTip"));
            this.txtSTKYear.TextChanged += new System.EventHandler(this.txtSTKYear_TextChanged);
            this.txtSTKYear.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseUp);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Name = "label12";
            this.toolTipBalloon.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            // 
            // btnDeleteVideo
            // 
            resources.ApplyResources(this.btnDeleteVideo, "btnDeleteVideo");
            this.btnDeleteVideo.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteVideo.BackgroundImage = null;
            this.btnDeleteVideo.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnDeleteVideo.Font = null;
            this.btnDeleteVideo.Name = "btnDeleteVideo";
            this.toolTipBalloon.SetToolTip(this.btnDeleteVideo, resources.GetString("btnDeleteVideo.ToolTip"));
            this.btnDeleteVideo.Click += new System.EventHandler(this.btnDeleteVideo_Click);
            // 
            // tabPrice
            // 
            resources.ApplyResources(this.tabPrice, "tabPrice");
            this.tabPrice.BackColor = System.Drawing.Color.White;
            this.tabPrice.BackgroundImage = null;
            this.tabPrice.Controls.Add(this.cbxPreferredPriceWithoutDPH);
            this.tabPrice.Controls.Add(this.lblWithoutDPH);
            this.tabPrice.Controls.Add(this.label5);
            this.tabPrice.Controls.Add(this.label4);
            this.tabPrice.Controls.Add(this.label2);
            this.tabPrice.Controls.Add(this.txtPriceWithoutDPH);
            this.tabPrice.Controls.Add(this.lblPriceWithoutDPH);
            this.tabPrice.Controls.Add(this.groupBox1);
            this.tabPrice.Controls.Add(this.cbxGoodPrice);
            this.tabPrice.Controls.Add(this.cbxDPH);
            this.tabPrice.Controls.Add(this.label3);
            this.tabPrice.Controls.Add(this.txtPriceForDealers);
            this.tabPrice.Controls.Add(this.txtPriceOriginal);
            this.tabPrice.Controls.Add(this.label28);
            this.tabPrice.Controls.Add(this.label27);
            this.tabPrice.Controls.Add(this.comboCurrencies);
            this.tabPrice.Controls.Add(this.txtPrice);
            this.tabPrice.Controls.Add(this.label10);
            this.tabPrice.Font = null;
            this.tabPrice.Name = "tabPrice";
            this.toolTipBalloon.SetToolTip(this.tabPrice, resources.GetString("tabPrice.ToolTip"));
            this.tabPrice.Click += new System.EventHandler(this.tabPrice_Click);
            // 
            // cbxPreferredPriceWithoutDPH
            // 
            resources.ApplyResources(this.cbxPreferredPriceWithoutDPH, "cbxPreferredPriceWithoutDPH");
            this.cbxPreferredPriceWithoutDPH.BackgroundImage = null;
            this.cbxPreferredPriceWithoutDPH.CheckBoxColor = System.Drawing.Color.LightSkyBlue;
            this.cbxPreferredPriceWithoutDPH.CheckColor = System.Drawing.Color.Black;
            this.cbxPreferredPriceWithoutDPH.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxPreferredPriceWithoutDPH.ForeColor = System.Drawing.Color.Black;
            this.cbxPreferredPriceWithoutDPH.Name = "cbxPreferredPriceWithoutDPH";
            this.toolTipBalloon.SetToolTip(this.cbxPreferredPriceWithoutDPH, resources.GetString("cbxPreferredPriceWithoutDPH.ToolTip"));
            this.cbxPreferredPriceWithoutDPH.UseVisualStyleBackColor = true;
            this.cbxPreferredPriceWithoutDPH.CheckedChanged += new System.EventHandler(this.cbxPreferredPriceWithoutDPH_CheckedChanged);
            // 
            // lblWithoutDPH
            // 
            resources.ApplyResources(this.lblWithoutDPH, "lblWithoutDPH");
            this.lblWithoutDPH.Font = null;
            this.lblWithoutDPH.Name = "lblWithoutDPH";
            this.toolTipBalloon.SetToolTip(this.lblWithoutDPH, resources.GetString("lblWithoutDPH.ToolTip"));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            this.toolTipBalloon.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            this.toolTipBalloon.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            this.toolTipBalloon.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // txtPriceWithoutDPH
            // 
            resources.ApplyResources(this.txtPriceWithoutDPH, "txtPriceWithoutDPH");
            this.txtPriceWithoutDPH.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtPriceWithoutDPH.BackgroundImage = null;
            this.txtPriceWithoutDPH.DisabledColor = System.Drawing.Color.White;
            this.txtPriceWithoutDPH.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPriceWithoutDPH.Lines = new string[0];
            this.txtPriceWithoutDPH.MaxLenght = 10;
            this.txtPriceWithoutDPH.Multiline = false;
            this.txtPriceWithoutDPH.Name = "txtPriceWithoutDPH";
            this.txtPriceWithoutDPH.PasswordChar = '\0';
            this.txtPriceWithoutDPH.ReadOnly = false;
            this.txtPriceWithoutDPH.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPriceWithoutDPH.TextAreaBackground = System.Drawing.Color.White;
            this.txtPriceWithoutDPH.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtPriceWithoutDPH, resources.GetString("txtPriceWithoutDPH.ToolTip"));
            this.txtPriceWithoutDPH.TextChanged += new System.EventHandler(this.txtPriceWithoutDPH_TextChanged);
            // 
            // lblPriceWithoutDPH
            // 
            resources.ApplyResources(this.lblPriceWithoutDPH, "lblPriceWithoutDPH");
            this.lblPriceWithoutDPH.BackColor = System.Drawing.Color.Transparent;
            this.lblPriceWithoutDPH.ForeColor = System.Drawing.Color.Black;
            this.lblPriceWithoutDPH.Name = "lblPriceWithoutDPH";
            this.toolTipBalloon.SetToolTip(this.lblPriceWithoutDPH, resources.GetString("lblPriceWithoutDPH.ToolTip"));
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.txtFinancingInformation);
            this.groupBox1.Controls.Add(this.cbxConsumerLending);
            this.groupBox1.Controls.Add(this.comboFinancing);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.lblAcontation);
            this.groupBox1.Controls.Add(this.txtLeasingAcontation);
            this.groupBox1.Controls.Add(this.txtLeasingCount);
            this.groupBox1.Controls.Add(this.lblLeasingCount);
            this.groupBox1.Controls.Add(this.txtLeasingValue);
            this.groupBox1.Controls.Add(this.lblLeasingValue);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTipBalloon.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Name = "label22";
            this.toolTipBalloon.SetToolTip(this.label22, resources.GetString("label22.ToolTip"));
            // 
            // txtFinancingInformation
            // 
            resources.ApplyResources(this.txtFinancingInformation, "txtFinancingInformation");
            this.txtFinancingInformation.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtFinancingInformation.BackgroundImage = null;
            this.txtFinancingInformation.DisabledColor = System.Drawing.Color.White;
            this.txtFinancingInformation.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtFinancingInformation.Lines = new string[0];
            this.txtFinancingInformation.MaxLenght = 1000;
            this.txtFinancingInformation.Multiline = true;
            this.txtFinancingInformation.Name = "txtFinancingInformation";
            this.txtFinancingInformation.PasswordChar = '\0';
            this.txtFinancingInformation.ReadOnly = false;
            this.txtFinancingInformation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFinancingInformation.TabStop = false;
            this.txtFinancingInformation.TextAreaBackground = System.Drawing.Color.White;
            this.txtFinancingInformation.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtFinancingInformation, resources.GetString("txtFinancingInformation.ToolTip"));
            // 
            // cbxConsumerLending
            // 
            resources.ApplyResources(this.cbxConsumerLending, "cbxConsumerLending");
            this.cbxConsumerLending.BackgroundImage = null;
            this.cbxConsumerLending.CheckBoxColor = System.Drawing.Color.LightSkyBlue;
            this.cbxConsumerLending.CheckColor = System.Drawing.Color.Black;
            this.cbxConsumerLending.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxConsumerLending.ForeColor = System.Drawing.Color.Black;
            this.cbxConsumerLending.Name = "cbxConsumerLending";
            this.toolTipBalloon.SetToolTip(this.cbxConsumerLending, resources.GetString("cbxConsumerLending.ToolTip"));
            this.cbxConsumerLending.UseVisualStyleBackColor = true;
            this.cbxConsumerLending.CheckedChanged += new System.EventHandler(this.cbxConsumerLending_CheckedChanged);
            // 
            // comboFinancing
            // 
            resources.ApplyResources(this.comboFinancing, "comboFinancing");
            this.comboFinancing.BackColor = System.Drawing.Color.White;
            this.comboFinancing.BackgroundImage = null;
            this.comboFinancing.ComboBoxColor = System.Drawing.Color.LightSkyBlue;
            this.comboFinancing.DisabledBackColor = System.Drawing.Color.White;
            this.comboFinancing.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboFinancing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFinancing.FocusColor = System.Drawing.Color.LightSteelBlue;
            this.comboFinancing.FormattingEnabled = true;
            this.comboFinancing.ImageList = null;
            this.comboFinancing.Name = "comboFinancing";
            this.toolTipBalloon.SetToolTip(this.comboFinancing, resources.GetString("comboFinancing.ToolTip"));
            this.comboFinancing.SelectedIndexChanged += new System.EventHandler(this.comboFinancing_SelectedIndexChanged);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Name = "label19";
            this.toolTipBalloon.SetToolTip(this.label19, resources.GetString("label19.ToolTip"));
            // 
            // lblAcontation
            // 
            resources.ApplyResources(this.lblAcontation, "lblAcontation");
            this.lblAcontation.BackColor = System.Drawing.Color.Transparent;
            this.lblAcontation.ForeColor = System.Drawing.Color.Black;
            this.lblAcontation.Name = "lblAcontation";
            this.toolTipBalloon.SetToolTip(this.lblAcontation, resources.GetString("lblAcontation.ToolTip"));
            // 
            // txtLeasingAcontation
            // 
            resources.ApplyResources(this.txtLeasingAcontation, "txtLeasingAcontation");
            this.txtLeasingAcontation.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtLeasingAcontation.BackgroundImage = null;
            this.txtLeasingAcontation.DisabledColor = System.Drawing.Color.White;
            this.txtLeasingAcontation.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLeasingAcontation.Lines = new string[0];
            this.txtLeasingAcontation.MaxLenght = 10;
            this.txtLeasingAcontation.Multiline = false;
            this.txtLeasingAcontation.Name = "txtLeasingAcontation";
            this.txtLeasingAcontation.PasswordChar = '\0';
            this.txtLeasingAcontation.ReadOnly = false;
            this.txtLeasingAcontation.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLeasingAcontation.TextAreaBackground = System.Drawing.Color.White;
            this.txtLeasingAcontation.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtLeasingAcontation, resources.GetString("txtLeasingAcontation.ToolTip"));
            this.txtLeasingAcontation.TextChanged += new System.EventHandler(this.txtLeasingAcontation_TextChanged);
            this.txtLeasingAcontation.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseUp);
            // 
            // txtLeasingCount
            // 
            resources.ApplyResources(this.txtLeasingCount, "txtLeasingCount");
            this.txtLeasingCount.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtLeasingCount.BackgroundImage = null;
            this.txtLeasingCount.DisabledColor = System.Drawing.Color.White;
            this.txtLeasingCount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLeasingCount.Lines = new string[0];
            this.txtLeasingCount.MaxLenght = 4;
            this.txtLeasingCount.Multiline = false;
            this.txtLeasingCount.Name = "txtLeasingCount";
            this.txtLeasingCount.PasswordChar = '\0';
            this.txtLeasingCount.ReadOnly = false;
            this.txtLeasingCount.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLeasingCount.TextAreaBackground = System.Drawing.Color.White;
            this.txtLeasingCount.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtLeasingCount, resources.GetString("txtLeasingCount.ToolTip"));
            this.txtLeasingCount.TextChanged += new System.EventHandler(this.txtLeasingCount_TextChanged);
            this.txtLeasingCount.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseUp);
            // 
            // lblLeasingCount
            // 
            resources.ApplyResources(this.lblLeasingCount, "lblLeasingCount");
            this.lblLeasingCount.BackColor = System.Drawing.Color.Transparent;
            this.lblLeasingCount.ForeColor = System.Drawing.Color.Black;
            this.lblLeasingCount.Name = "lblLeasingCount";
            this.toolTipBalloon.SetToolTip(this.lblLeasingCount, resources.GetString("lblLeasingCount.ToolTip"));
            // 
            // txtLeasingValue
            // 
            resources.ApplyResources(this.txtLeasingValue, "txtLeasingValue");
            this.txtLeasingValue.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtLeasingValue.BackgroundImage = null;
            this.txtLeasingValue.DisabledColor = System.Drawing.Color.White;
            this.txtLeasingValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLeasingValue.Lines = new string[0];
            this.txtLeasingValue.MaxLenght = 10;
            this.txtLeasingValue.Multiline = false;
            this.txtLeasingValue.Name = "txtLeasingValue";
            this.txtLeasingValue.PasswordChar = '\0';
            this.txtLeasingValue.ReadOnly = false;
            this.txtLeasingValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLeasingValue.TextAreaBackground = System.Drawing.Color.White;
            this.txtLeasingValue.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtLeasingValue, resources.GetString("txtLeasingValue.ToolTip"));
            this.txtLeasingValue.TextChanged += new System.EventHandler(this.txtLeasingValue_TextChanged);
            this.txtLeasingValue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseUp);
            // 
            // lblLeasingValue
            // 
            resources.ApplyResources(this.lblLeasingValue, "lblLeasingValue");
            this.lblLeasingValue.BackColor = System.Drawing.Color.Transparent;
            this.lblLeasingValue.ForeColor = System.Drawing.Color.Black;
            this.lblLeasingValue.Name = "lblLeasingValue";
            this.toolTipBalloon.SetToolTip(this.lblLeasingValue, resources.GetString("lblLeasingValue.ToolTip"));
            // 
            // cbxGoodPrice
            // 
            resources.ApplyResources(this.cbxGoodPrice, "cbxGoodPrice");
            this.cbxGoodPrice.BackgroundImage = null;
            this.cbxGoodPrice.CheckBoxColor = System.Drawing.Color.LightSkyBlue;
            this.cbxGoodPrice.CheckColor = System.Drawing.Color.Black;
            this.cbxGoodPrice.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxGoodPrice.ForeColor = System.Drawing.Color.Black;
            this.cbxGoodPrice.Name = "cbxGoodPrice";
            this.toolTipBalloon.SetToolTip(this.cbxGoodPrice, resources.GetString("cbxGoodPrice.ToolTip"));
            this.cbxGoodPrice.UseVisualStyleBackColor = true;
            this.cbxGoodPrice.CheckedChanged += new System.EventHandler(this.cbxGoodPrice_CheckedChanged);
            // 
            // cbxDPH
            // 
            resources.ApplyResources(this.cbxDPH, "cbxDPH");
            this.cbxDPH.BackgroundImage = null;
            this.cbxDPH.CheckBoxColor = System.Drawing.Color.LightSkyBlue;
            this.cbxDPH.CheckColor = System.Drawing.Color.Black;
            this.cbxDPH.CheckedBackgroundColor = System.Drawing.Color.White;
            this.cbxDPH.ForeColor = System.Drawing.Color.Black;
            this.cbxDPH.Name = "cbxDPH";
            this.toolTipBalloon.SetToolTip(this.cbxDPH, resources.GetString("cbxDPH.ToolTip"));
            this.cbxDPH.UseVisualStyleBackColor = true;
            this.cbxDPH.CheckedChanged += new System.EventHandler(this.cbxDPH_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            this.toolTipBalloon.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // txtPriceForDealers
            // 
            resources.ApplyResources(this.txtPriceForDealers, "txtPriceForDealers");
            this.txtPriceForDealers.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtPriceForDealers.BackgroundImage = null;
            this.txtPriceForDealers.DisabledColor = System.Drawing.Color.White;
            this.txtPriceForDealers.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPriceForDealers.Lines = new string[0];
            this.txtPriceForDealers.MaxLenght = 10;
            this.txtPriceForDealers.Multiline = false;
            this.txtPriceForDealers.Name = "txtPriceForDealers";
            this.txtPriceForDealers.PasswordChar = '\0';
            this.txtPriceForDealers.ReadOnly = false;
            this.txtPriceForDealers.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPriceForDealers.TextAreaBackground = System.Drawing.Color.White;
            this.txtPriceForDealers.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtPriceForDealers, resources.GetString("txtPriceForDealers.ToolTip"));
            this.txtPriceForDealers.TextChanged += new System.EventHandler(this.txtPriceForDealers_TextChanged);
            this.txtPriceForDealers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseUp);
            // 
            // txtPriceOriginal
            // 
            resources.ApplyResources(this.txtPriceOriginal, "txtPriceOriginal");
            this.txtPriceOriginal.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtPriceOriginal.BackgroundImage = null;
            this.txtPriceOriginal.DisabledColor = System.Drawing.Color.White;
            this.txtPriceOriginal.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPriceOriginal.Lines = new string[0];
            this.txtPriceOriginal.MaxLenght = 10;
            this.txtPriceOriginal.Multiline = false;
            this.txtPriceOriginal.Name = "txtPriceOriginal";
            this.txtPriceOriginal.PasswordChar = '\0';
            this.txtPriceOriginal.ReadOnly = false;
            this.txtPriceOriginal.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPriceOriginal.TextAreaBackground = System.Drawing.Color.White;
            this.txtPriceOriginal.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtPriceOriginal, resources.GetString("txtPriceOriginal.ToolTip"));
            this.txtPriceOriginal.TextChanged += new System.EventHandler(this.txtPriceOriginal_TextChanged);
            this.txtPriceOriginal.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseUp);
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Name = "label28";
            this.toolTipBalloon.SetToolTip(this.label28, resources.GetString("label28.ToolTip"));
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Name = "label27";
            this.toolTipBalloon.SetToolTip(this.label27, resources.GetString("label27.ToolTip"));
            // 
            // comboCurrencies
            // 
            resources.ApplyResources(this.comboCurrencies, "comboCurrencies");
            this.comboCurrencies.BackColor = System.Drawing.Color.White;
            this.comboCurrencies.BackgroundImage = null;
            this.comboCurrencies.ComboBoxColor = System.Drawing.Color.LightSkyBlue;
            this.comboCurrencies.DisabledBackColor = System.Drawing.Color.White;
            this.comboCurrencies.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboCurrencies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCurrencies.FocusColor = System.Drawing.Color.LightSteelBlue;
            this.comboCurrencies.FormattingEnabled = true;
            this.comboCurrencies.ImageList = null;
            this.comboCurrencies.Name = "comboCurrencies";
            this.toolTipBalloon.SetToolTip(this.comboCurrencies, resources.GetString("comboCurrencies.ToolTip"));
            this.comboCurrencies.SelectedIndexChanged += new System.EventHandler(this.comboCurrencies_SelectedIndexChanged);
            // 
            // txtPrice
            // 
            resources.ApplyResources(this.txtPrice, "txtPrice");
            this.txtPrice.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtPrice.BackgroundImage = null;
            this.txtPrice.DisabledColor = System.Drawing.Color.White;
            this.txtPrice.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPrice.Lines = new string[0];
            this.txtPrice.MaxLenght = 10;
            this.txtPrice.Multiline = false;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.PasswordChar = '\0';
            this.txtPrice.ReadOnly = false;
            this.txtPrice.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPrice.TextAreaBackground = System.Drawing.Color.White;
            this.txtPrice.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtPrice, resources.GetString("txtPrice.ToolTip"));
            this.txtPrice.TextChanged += new System.EventHandler(this.txtPrice_TextChanged);
            this.txtPrice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseUp);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Name = "label10";
            this.toolTipBalloon.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            // 
            // tabEquipment
            // 
            resources.ApplyResources(this.tabEquipment, "tabEquipment");
            this.tabEquipment.BackColor = System.Drawing.Color.White;
            this.tabEquipment.BackgroundImage = null;
            this.tabEquipment.Controls.Add(this.btnEditEquipment);
            this.tabEquipment.Controls.Add(this.txtEquipment);
            this.tabEquipment.Controls.Add(this.txtNote);
            this.tabEquipment.Controls.Add(this.label20);
            this.tabEquipment.Font = null;
            this.tabEquipment.Name = "tabEquipment";
            this.toolTipBalloon.SetToolTip(this.tabEquipment, resources.GetString("tabEquipment.ToolTip"));
            this.tabEquipment.Click += new System.EventHandler(this.tabEquipment_Click);
            // 
            // btnEditEquipment
            // 
            resources.ApplyResources(this.btnEditEquipment, "btnEditEquipment");
            this.btnEditEquipment.BackColor = System.Drawing.Color.Transparent;
            this.btnEditEquipment.BackgroundImage = null;
            this.btnEditEquipment.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnEditEquipment.Font = null;
            this.btnEditEquipment.Name = "btnEditEquipment";
            this.toolTipBalloon.SetToolTip(this.btnEditEquipment, resources.GetString("btnEditEquipment.ToolTip"));
            this.btnEditEquipment.Click += new System.EventHandler(this.btnEditEquipment_Click);
            // 
            // txtEquipment
            // 
            resources.ApplyResources(this.txtEquipment, "txtEquipment");
            this.txtEquipment.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtEquipment.BackgroundImage = null;
            this.txtEquipment.DisabledColor = System.Drawing.Color.White;
            this.txtEquipment.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtEquipment.Lines = new string[0];
            this.txtEquipment.MaxLenght = 32767;
            this.txtEquipment.Multiline = true;
            this.txtEquipment.Name = "txtEquipment";
            this.txtEquipment.PasswordChar = '\0';
            this.txtEquipment.ReadOnly = true;
            this.txtEquipment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEquipment.TabStop = false;
            this.txtEquipment.TextAreaBackground = System.Drawing.Color.White;
            this.txtEquipment.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtEquipment, resources.GetString("txtEquipment.ToolTip"));
            // 
            // txtNote
            // 
            resources.ApplyResources(this.txtNote, "txtNote");
            this.txtNote.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtNote.BackgroundImage = null;
            this.txtNote.DisabledColor = System.Drawing.Color.White;
            this.txtNote.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNote.Lines = new string[0];
            this.txtNote.MaxLenght = 500;
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.PasswordChar = '\0';
            this.txtNote.ReadOnly = false;
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNote.TextAreaBackground = System.Drawing.Color.White;
            this.txtNote.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtNote, resources.GetString("txtNote.ToolTip"));
            this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Name = "label20";
            this.toolTipBalloon.SetToolTip(this.label20, resources.GetString("label20.ToolTip"));
            // 
            // imageListTabControl
            // 
            this.imageListTabControl.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabControl.ImageStream")));
            this.imageListTabControl.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTabControl.Images.SetKeyName(0, "exclamation.png");
            // 
            // flowLayoutCarPhotos
            // 
            resources.ApplyResources(this.flowLayoutCarPhotos, "flowLayoutCarPhotos");
            this.flowLayoutCarPhotos.AllowDrop = true;
            this.flowLayoutCarPhotos.BackColor = System.Drawing.Color.White;
            this.flowLayoutCarPhotos.BackgroundImage = global::Alvilix.MivaLiaClient.Properties.Resources.BackgroundTextBehindImages;
            this.flowLayoutCarPhotos.Font = null;
            this.flowLayoutCarPhotos.Name = "flowLayoutCarPhotos";
            this.toolTipBalloon.SetToolTip(this.flowLayoutCarPhotos, resources.GetString("flowLayoutCarPhotos.ToolTip"));
            this.flowLayoutCarPhotos.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.LayoutPanelCarPhotos_ControlAdded);
            this.flowLayoutCarPhotos.DragDrop += new System.Windows.Forms.DragEventHandler(this.LayoutPanelCarPhotos_DragDrop);
            this.flowLayoutCarPhotos.Scroll += new System.Windows.Forms.ScrollEventHandler(this.LayoutPanelCarPhotos_Scroll);
            this.flowLayoutCarPhotos.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ActivateForm);
            this.flowLayoutCarPhotos.DragEnter += new System.Windows.Forms.DragEventHandler(this.LayoutPanelCarPhotos_DragEnter);
            this.flowLayoutCarPhotos.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.LayoutPanelCarPhotos_ControlRemoved);
            this.flowLayoutCarPhotos.MouseEnter += new System.EventHandler(this.LayoutPanelCarPhotos_MouseEnter);
            // 
            // toolTipBalloon
            // 
            this.toolTipBalloon.AutomaticDelay = 0;
            this.toolTipBalloon.AutoPopDelay = 5000;
            this.toolTipBalloon.InitialDelay = 0;
            this.toolTipBalloon.IsBalloon = true;
            this.toolTipBalloon.ReshowDelay = 0;
            this.toolTipBalloon.ShowAlways = true;
            this.toolTipBalloon.ToolTipTitle = "Validační chyba";
            // 
            // contextMenuPhotos
            // 
            resources.ApplyResources(this.contextMenuPhotos, "contextMenuPhotos");
            this.contextMenuPhotos.BackgroundImage = null;
            this.contextMenuPhotos.Font = null;
            this.contextMenuPhotos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuItemSetMainPhoto,
            this.toolStripSeparator1,
            this.contextMenuItemMoveUp,
            this.contextMenuItemMoveDown,
            this.toolStripSeparator2,
            this.contextMenuItemDeleteSelected,
            this.toolStripSeparator3,
            this.contextMenuItemSelectAll,
            this.contextMenuItemUnselectAll});
            this.contextMenuPhotos.Name = "contextMenuStrip2";
            this.toolTipBalloon.SetToolTip(this.contextMenuPhotos, resources.GetString("contextMenuPhotos.ToolTip"));
            this.contextMenuPhotos.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuPhotos_Opening);
            this.contextMenuPhotos.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.contextMenuPhotos_Closing);
            // 
            // contextMenuItemSetMainPhoto
            // 
            resources.ApplyResources(this.contextMenuItemSetMainPhoto, "contextMenuItemSetMainPhoto");
            this.contextMenuItemSetMainPhoto.BackgroundImage = null;
            this.contextMenuItemSetMainPhoto.Name = "contextMenuItemSetMainPhoto";
            this.contextMenuItemSetMainPhoto.ShortcutKeyDisplayString = null;
            this.contextMenuItemSetMainPhoto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.contextMenuItemSetMainPhoto_MouseDown);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // contextMenuItemMoveUp
            // 
            resources.ApplyResources(this.contextMenuItemMoveUp, "contextMenuItemMoveUp");
            this.contextMenuItemMoveUp.BackgroundImage = null;
            this.contextMenuItemMoveUp.Image = global::Alvilix.MivaLiaClient.Properties.Resources.arrow_up;
            this.contextMenuItemMoveUp.Name = "contextMenuItemMoveUp";
            this.contextMenuItemMoveUp.ShortcutKeyDisplayString = null;
            this.contextMenuItemMoveUp.Click += new System.EventHandler(this.contextMenuItemMoveUp_Click);
            // 
            // contextMenuItemMoveDown
            // 
            resources.ApplyResources(this.contextMenuItemMoveDown, "contextMenuItemMoveDown");
            this.contextMenuItemMoveDown.BackgroundImage = null;
            this.contextMenuItemMoveDown.Image = global::Alvilix.MivaLiaClient.Properties.Resources.arrow_down;
            this.contextMenuItemMoveDown.Name = "contextMenuItemMoveDown";
            this.contextMenuItemMoveDown.ShortcutKeyDisplayString = null;
            this.contextMenuItemMoveDown.Click += new System.EventHandler(this.contextMenuItemMoveDown_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // contextMenuItemDeleteSelected
            // 
            resources.ApplyResources(this.contextMenuItemDeleteSelected, "contextMenuItemDeleteSelected");
            this.contextMenuItemDeleteSelected.BackgroundImage = null;
            this.contextMenuItemDeleteSelected.Image = global::Alvilix.MivaLiaClient.Properties.Resources.cross;
            this.contextMenuItemDeleteSelected.Name = "contextMenuItemDeleteSelected";
            this.contextMenuItemDeleteSelected.ShortcutKeyDisplayString = null;
            this.contextMenuItemDeleteSelected.Click += new System.EventHandler(this.contextMenuItemDeleteSelected_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // contextMenuItemSelectAll
            // 
            resources.ApplyResources(this.contextMenuItemSelectAll, "contextMenuItemSelectAll");
            this.contextMenuItemSelectAll.BackgroundImage = null;
            this.contextMenuItemSelectAll.Name = "contextMenuItemSelectAll";
            this.contextMenuItemSelectAll.ShortcutKeyDisplayString = null;
            this.contextMenuItemSelectAll.Click += new System.EventHandler(this.contextMenuItemSelectAll_Click);
            // 
            // contextMenuItemUnselectAll
            // 
            resources.ApplyResources(this.contextMenuItemUnselectAll, "contextMenuItemUnselectAll");
            this.contextMenuItemUnselectAll.BackgroundImage = null;
            this.contextMenuItemUnselectAll.Name = "contextMenuItemUnselectAll";
            this.contextMenuItemUnselectAll.ShortcutKeyDisplayString = null;
            this.contextMenuItemUnselectAll.Click += new System.EventHandler(this.contextMenuItemUnselectAll_Click);
            // 
            // openFileDialogVideo
            // 
            resources.ApplyResources(this.openFileDialogVideo, "openFileDialogVideo");
            this.openFileDialogVideo.SupportMultiDottedExtensions = true;
            // 
            // FormVehicleCard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CloseButton = false;
            this.Controls.Add(this.splitContainerDown);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom;
            this.Font = null;
            this.Name = "FormVehicleCard";
            this.ShowInTaskbar = false;
            this.toolTipBalloon.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.FormVehicleCard_Load);
            this.splitContainerDown.Panel1.ResumeLayout(false);
            this.splitContainerDown.Panel2.ResumeLayout(false);
            this.splitContainerDown.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabDescription.ResumeLayout(false);
            this.tabDescription.PerformLayout();
            this.tabPrice.ResumeLayout(false);
            this.tabPrice.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabEquipment.ResumeLayout(false);
            this.tabEquipment.PerformLayout();
            this.contextMenuPhotos.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
