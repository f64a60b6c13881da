namespace Alvilix.MivaLiaClient
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.menuItemProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemServers = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCheckUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSendTip = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUnlimitedLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemMainSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRegistration = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemMainTools = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDatabaseBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemMainHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemMivaLiaHomePage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAlvilixWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPhorum = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.timerCheckUSBCamera = new System.Windows.Forms.Timer(this.components);
            this.contextMenuDigitalCamera = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusAllVehiclesCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusKindVehiclesCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusVehiclesToExportCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusSoldOutedVehiclesCountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusSoldOutedVehiclesCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusPhotogaleryCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripCameraStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripCameraActions = new System.Windows.Forms.ToolStripSplitButton();
            this.contextMenuItemDownloadPhotosFromDigitalCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemSelectDigitalCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.folderDCIMBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.menuRenderer = new Alvilix.Controls.MenuRenderer(this.components);
            this.menuMain.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.BackColor = System.Drawing.Color.Lavender;
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemProgram,
            this.menuItemMainSettings,
            this.menuItemMainTools,
            this.menuItemMainHelp});
            resources.ApplyResources(this.menuMain, "menuMain");
            this.menuMain.Name = "menuMain";
            // 
            // menuItemProgram
            // 
            this.menuItemProgram.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemServers,
            this.menuItemCheckUpdates,
            this.menuItemSendTip,
            this.menuItemUnlimitedLicense,
            this.menuItemExit});
            this.menuItemProgram.Name = "menuItemProgram";
            resources.ApplyResources(this.menuItemProgram, "menuItemProgram");
            // 
            // menuItemServers
            // 
            this.menuItemServers.Image = global::Alvilix.MivaLiaClient.Properties.Resources.eye;
            this.menuItemServers.Name = "menuItemServers";
            resources.ApplyResources(this.menuItemServers, "menuItemServers");
            this.menuItemServers.Click += new System.EventHandler(this.menuItemServers_Click);
            // 
            // menuItemCheckUpdates
            // 
            resources.ApplyResources(this.menuItemCheckUpdates, "menuItemCheckUpdates");
            this.menuItemCheckUpdates.Name = "menuItemCheckUpdates";
            this.menuItemCheckUpdates.Click += new System.EventHandler(this.menuItemCheckUpdates_Click);
            // 
            // menuItemSendTip
            // 
            this.menuItemSendTip.Image = global::Alvilix.MivaLiaClient.Properties.Resources.email_go;
            this.menuItemSendTip.Name = "menuItemSendTip";
            resources.ApplyResources(this.menuItemSendTip, "menuItemSendTip");
            this.menuItemSendTip.Click += new System.EventHandler(this.menuItemSendTip_Click);
            // 
            // menuItemUnlimitedLicense
            // 
            resources.ApplyResources(this.menuItemUnlimitedLicense, "menuItemUnlimitedLicense");
            this.menuItemUnlimitedLicense.Image = global::Alvilix.MivaLiaClient.Properties.Resources.star;
            this.menuItemUnlimitedLicense.Name = "menuItemUnlimitedLicense";
            this.menuItemUnlimitedLicense.Click += new System.EventHandler(this.menuItemUnlimitedLicense_Click);
            // 
            // menuItemExit
            // 
            resources.ApplyResources(this.menuItemExit, "menuItemExit");
            this.menuItemExit.Name = "menuItemExit";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // menuItemMainSettings
            // 
            this.menuItemMainSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSettings,
            this.menuItemRegistration});
            this.menuItemMainSettings.Name = "menuItemMainSettings";
            resources.ApplyResources(this.menuItemMainSettings, "menuItemMainSettings");
            // 
            // menuItemSettings
            // 
            resources.ApplyResources(this.menuItemSettings, "menuItemSettings");
            this.menuItemSettings.Name = "menuItemSettings";
            this.menuItemSettings.Click += new System.EventHandler(this.menuItemSettings_Click);
            // 
            // menuItemRegistration
            // 
            this.menuItemRegistration.Image = global::Alvilix.MivaLiaClient.Properties.Resources.user_gray;
            this.menuItemRegistration.Name = "menuItemRegistration";
            resources.ApplyResources(this.menuItemRegistration, "menuItemRegistration");
            this.menuItemRegistration.Click += new System.EventHandler(this.menuItemRegistration_Click);
            // 
            // menuItemMainTools
            // 
            this.menuItemMainTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemDatabaseBackup,
            this.menuItemImport});
            this.menuItemMainTools.Name = "menuItemMainTools";
            resources.ApplyResources(this.menuItemMainTools, "menuItemMainTools");
            // 
            // menuItemDatabaseBackup
            // 
            this.menuItemDatabaseBackup.Image = global::Alvilix.MivaLiaClient.Properties.Resources.database_save;
            this.menuItemDatabaseBackup.Name = "menuItemDatabaseBackup";
            resources.ApplyResources(this.menuItemDatabaseBackup, "menuItemDatabaseBackup");
            this.menuItemDatabaseBackup.Click += new System.EventHandler(this.menuItemDatabaseBackup_Click);
            // 
            // menuItemImport
            // 
            this.menuItemImport.Name = "menuItemImport";
            resources.ApplyResources(this.menuItemImport, "menuItemImport");
            this.menuItemImport.Click += new System.EventHandler(this.menuItemImportTipCars_Click);
            // 
            // menuItemMainHelp
            // 
            this.menuItemMainHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemBuy,
            this.menuItemHelp,
            this.menuItemMivaLiaHomePage,
            this.menuItemAlvilixWeb,
            this.menuItemPhorum,
            this.menuItemAbout});
            this.menuItemMainHelp.Name = "menuItemMainHelp";
            resources.ApplyResources(this.menuItemMainHelp, "menuItemMainHelp");
            // 
            // menuItemBuy
            // 
            this.menuItemBuy.Image = global::Alvilix.MivaLiaClient.Properties.Resources.basket;
            this.menuItemBuy.Name = "menuItemBuy";
            resources.ApplyResources(this.menuItemBuy, "menuItemBuy");
            this.menuItemBuy.Click += new System.EventHandler(this.menuItemBuy_Click);
            // 
            // menuItemHelp
            // 
            this.menuItemHelp.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.menuItemHelp, "menuItemHelp");
            this.menuItemHelp.Name = "menuItemHelp";
            this.menuItemHelp.Click += new System.EventHandler(this.menuItemHelp_Click);
            // 
            // menuItemMivaLiaHomePage
            // 
            this.menuItemMivaLiaHomePage.Image = global::Alvilix.MivaLiaClient.Properties.Resources.iconEC16x16;
            this.menuItemMivaLiaHomePage.Name = "menuItemMivaLiaHomePage";
            resources.ApplyResources(this.menuItemMivaLiaHomePage, "menuItemMivaLiaHomePage");
            this.menuItemMivaLiaHomePage.Click += new System.EventHandler(this.menuItemMivaLiaHomePage_Click);
            // 
            // menuItemAlvilixWeb
            // 
            this.menuItemAlvilixWeb.Image = global::Alvilix.MivaLiaClient.Properties.Resources.menuAlvilix;
            this.menuItemAlvilixWeb.Name = "menuItemAlvilixWeb";
            resources.ApplyResources(this.menuItemAlvilixWeb, "menuItemAlvilixWeb");
            this.menuItemAlvilixWeb.Click += new System.EventHandler(this.menuItemAlvilixWeb_Click);
            // 
            // menuItemPhorum
            // 
            this.menuItemPhorum.Image = global::Alvilix.MivaLiaClient.Properties.Resources.comments;
            this.menuItemPhorum.Name = "menuItemPhorum";
            resources.ApplyResources(this.menuItemPhorum, "menuItemPhorum");
            this.menuItemPhorum.Click += new System.EventHandler(this.menuItemPhorum_Click);
            // 
            // menuItemAbout
            // 
            this.menuItemAbout.Image = global::Alvilix.MivaLiaClient.Properties.Resources.menuAbout;
            this.menuItemAbout.Name = "menuItemAbout";
            resources.ApplyResources(this.menuItemAbout, "menuItemAbout");
            this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
            // 
            // timerCheckUSBCamera
            // 
            this.timerCheckUSBCamera.Enabled = true;
            this.timerCheckUSBCamera.Interval = 1000;
            this.timerCheckUSBCamera.Tick += new System.EventHandler(this.timerCheckUSBCamera_Tick);
            // 
            // contextMenuDigitalCamera
            // 
            this.contextMenuDigitalCamera.Name = "contextMenuDigitalCamera";
            resources.ApplyResources(this.contextMenuDigitalCamera, "contextMenuDigitalCamera");
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // toolStripStatusAllVehiclesCount
            // 
            resources.ApplyResources(this.toolStripStatusAllVehiclesCount, "toolStripStatusAllVehiclesCount");
            this.toolStripStatusAllVehiclesCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusAllVehiclesCount.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusAllVehiclesCount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusAllVehiclesCount.Name = "toolStripStatusAllVehiclesCount";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            // 
            // toolStripStatusKindVehiclesCount
            // 
            resources.ApplyResources(this.toolStripStatusKindVehiclesCount, "toolStripStatusKindVehiclesCount");
            this.toolStripStatusKindVehiclesCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusKindVehiclesCount.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusKindVehiclesCount.Name = "toolStripStatusKindVehiclesCount";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            resources.ApplyResources(this.toolStripStatusLabel3, "toolStripStatusLabel3");
            // 
            // toolStripStatusVehiclesToExportCount
            // 
            resources.ApplyResources(this.toolStripStatusVehiclesToExportCount, "toolStripStatusVehiclesToExportCount");
            this.toolStripStatusVehiclesToExportCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusVehiclesToExportCount.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusVehiclesToExportCount.Name = "toolStripStatusVehiclesToExportCount";
            // 
            // toolStripStatusSoldOutedVehiclesCountLabel
            // 
            this.toolStripStatusSoldOutedVehiclesCountLabel.Name = "toolStripStatusSoldOutedVehiclesCountLabel";
            resources.ApplyResources(this.toolStripStatusSoldOutedVehiclesCountLabel, "toolStripStatusSoldOutedVehiclesCountLabel");
            // 
            // toolStripStatusSoldOutedVehiclesCount
            // 
            resources.ApplyResources(this.toolStripStatusSoldOutedVehiclesCount, "toolStripStatusSoldOutedVehiclesCount");
            this.toolStripStatusSoldOutedVehiclesCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusSoldOutedVehiclesCount.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusSoldOutedVehiclesCount.Name = "toolStripStatusSoldOutedVehiclesCount";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            resources.ApplyResources(this.toolStripStatusLabel5, "toolStripStatusLabel5");
            // 
            // toolStripStatusPhotogaleryCount
            // 
            resources.ApplyResources(this.toolStripStatusPhotogaleryCount, "toolStripStatusPhotogaleryCount");
            this.toolStripStatusPhotogaleryCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusPhotogaleryCount.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusPhotogaleryCount.Name = "toolStripStatusPhotogaleryCount";
            // 
            // toolStripCameraStatus
            // 
            resources.ApplyResources(this.toolStripCameraStatus, "toolStripCameraStatus");
            this.toolStripCameraStatus.Name = "toolStripCameraStatus";
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.Color.Gainsboro;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusAllVehiclesCount,
            this.toolStripStatusLabel2,
            this.toolStripStatusKindVehiclesCount,
            this.toolStripStatusLabel3,
            this.toolStripStatusVehiclesToExportCount,
            this.toolStripStatusSoldOutedVehiclesCountLabel,
            this.toolStripStatusSoldOutedVehiclesCount,
            this.toolStripStatusLabel5,
            this.toolStripStatusPhotogaleryCount,
            this.toolStripCameraStatus,
            this.toolStripCameraActions});
            this.statusStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.SizingGrip = false;
            this.statusStrip.Stretch = false;
            // 
            // toolStripCameraActions
            // 
            this.toolStripCameraActions.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripCameraActions.AutoToolTip = false;
            this.toolStripCameraActions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripCameraActions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuItemDownloadPhotosFromDigitalCamera,
            this.contextMenuItemSelectDigitalCamera});
            this.toolStripCameraActions.Image = global::Alvilix.MivaLiaClient.Properties.Resources.camera;
            resources.ApplyResources(this.toolStripCameraActions, "toolStripCameraActions");
            this.toolStripCameraActions.Name = "toolStripCameraActions";
            // 
            // contextMenuItemDownloadPhotosFromDigitalCamera
            // 
            resources.ApplyResources(this.contextMenuItemDownloadPhotosFromDigitalCamera, "contextMenuItemDownloadPhotosFromDigitalCamera");
            this.contextMenuItemDownloadPhotosFromDigitalCamera.Image = global::Alvilix.MivaLiaClient.Properties.Resources.camera_go;
            this.contextMenuItemDownloadPhotosFromDigitalCamera.Name = "contextMenuItemDownloadPhotosFromDigitalCamera";
            this.contextMenuItemDownloadPhotosFromDigitalCamera.Click += new System.EventHandler(this.contextMenuItemDownloadPhotosFromDigitalCamera_Click);
            // 
            // contextMenuItemSelectDigitalCamera
            // 
            resources.ApplyResources(this.contextMenuItemSelectDigitalCamera, "contextMenuItemSelectDigitalCamera");
            this.contextMenuItemSelectDigitalCamera.Image = global::Alvilix.MivaLiaClient.Properties.Resources.camera_edit;
            this.contextMenuItemSelectDigitalCamera.Name = "contextMenuItemSelectDigitalCamera";
            this.contextMenuItemSelectDigitalCamera.Click += new System.EventHandler(this.contextMenuItemSelectDigitalCamera_Click);
            // 
            // folderDCIMBrowserDialog
            // 
            this.folderDCIMBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.folderDCIMBrowserDialog.ShowNewFolderButton = false;
            // 
            // dockPanel
            // 
            this.dockPanel.ActiveAutoHideContent = null;
            this.dockPanel.AllowEndUserDocking = false;
            resources.ApplyResources(this.dockPanel, "dockPanel");
            this.dockPanel.BackColor = System.Drawing.Color.White;
            this.dockPanel.DockBottomPortion = 0.549132947976879;
            this.dockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingSdi;
            this.dockPanel.Name = "dockPanel";
            // 
            // menuRenderer
            // 
            this.menuRenderer.BackColor = System.Drawing.Color.Lavender;
            this.menuRenderer.ImageBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.menuRenderer.ItemDisabledTextColor = System.Drawing.Color.Gray;
            this.menuRenderer.ItemTextColor = System.Drawing.Color.Black;
            this.menuRenderer.PressedItemTextColor = System.Drawing.Color.White;
            this.menuRenderer.SelectedItemBackgroundColor = System.Drawing.Color.Gray;
            this.menuRenderer.SelectedItemBorderColor = System.Drawing.Color.Navy;
            this.menuRenderer.SelectedItemDisabledTextColor = System.Drawing.Color.LightGray;
            this.menuRenderer.SelectedItemTextColor = System.Drawing.Color.Black;
            this.menuRenderer.SelectedSubItemTextColor = System.Drawing.Color.White;
            this.menuRenderer.SubItemBackgroundColor = System.Drawing.Color.Lavender;
            this.menuRenderer.SubItemTextColor = System.Drawing.Color.Black;
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.menuMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuMain;
            this.Name = "FormMain";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.FormMain_Layout);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem menuItemProgram;
        private System.Windows.Forms.ToolStripMenuItem menuItemExit;
        private System.Windows.Forms.ToolStripMenuItem menuItemMainHelp;
        private Alvilix.Controls.MenuRenderer menuRenderer;
        private System.Windows.Forms.ToolStripMenuItem menuItemAbout;
        private System.Windows.Forms.ToolStripMenuItem menuItemAlvilixWeb;
        private System.Windows.Forms.ToolStripMenuItem menuItemMivaLiaHomePage;
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;
        public System.Windows.Forms.ToolStripMenuItem menuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem menuItemCheckUpdates;
        private System.Windows.Forms.ToolStripMenuItem menuItemMainSettings;
        private System.Windows.Forms.ToolStripMenuItem menuItemSettings;
        private System.Windows.Forms.Timer timerCheckUSBCamera;
        private System.Windows.Forms.ToolStripMenuItem menuItemSendTip;
        public System.Windows.Forms.ToolStripMenuItem menuItemRegistration;
        private System.Windows.Forms.ToolStripMenuItem menuItemUnlimitedLicense;
        private System.Windows.Forms.ToolStripMenuItem menuItemServers;
        private System.Windows.Forms.ContextMenuStrip contextMenuDigitalCamera;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusAllVehiclesCount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusKindVehiclesCount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusVehiclesToExportCount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSoldOutedVehiclesCountLabel;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusSoldOutedVehiclesCount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusPhotogaleryCount;
        public System.Windows.Forms.ToolStripStatusLabel toolStripCameraStatus;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemDownloadPhotosFromDigitalCamera;
        public System.Windows.Forms.ToolStripSplitButton toolStripCameraActions;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemSelectDigitalCamera;
        private System.Windows.Forms.FolderBrowserDialog folderDCIMBrowserDialog;
        private System.Windows.Forms.ToolStripMenuItem menuItemMainTools;
        private System.Windows.Forms.ToolStripMenuItem menuItemDatabaseBackup;
        private System.Windows.Forms.ToolStripMenuItem menuItemImport;
        private System.Windows.Forms.ToolStripMenuItem menuItemPhorum;
        private System.Windows.Forms.ToolStripMenuItem menuItemBuy;
    }
}
