namespace Alvilix.ApplicationUpdater {

    partial class FormMain {

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.gradientPanel1 = new Alvilix.Controls.GradientPanel(this.components);
            this.btnRunApplication = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.linkCompany = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblInstallHeader = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lvwActions = new Alvilix.Controls.TransparentListView(this.components);
            this.lblInstallationResult = new System.Windows.Forms.Label();
            this.progressTotal = new Alvilix.Controls.VistaProgressBar();
            this.progressBar = new Alvilix.Controls.VistaProgressBar();
            this.panelForReleaseNotes = new Alvilix.Controls.GradientPanel(this.components);
            this.webReleaseNotes = new System.Windows.Forms.WebBrowser();
            this.label1 = new System.Windows.Forms.Label();
            this.lblAction = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.gradientPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelForReleaseNotes.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "tick.png");
            this.imageList.Images.SetKeyName(1, "cross.png");
            this.imageList.Images.SetKeyName(2, "bullet_go.png");
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.Controls.Add(this.btnRunApplication);
            this.gradientPanel1.Controls.Add(this.label2);
            this.gradientPanel1.Controls.Add(this.linkCompany);
            this.gradientPanel1.Controls.Add(this.pictureBox1);
            this.gradientPanel1.Controls.Add(this.lblInstallHeader);
            this.gradientPanel1.Controls.Add(this.panel1);
            this.gradientPanel1.Controls.Add(this.btnClose);
            resources.ApplyResources(this.gradientPanel1, "gradientPanel1");
            this.gradientPanel1.GradientAngle = 90F;
            this.gradientPanel1.GradientEndColor = System.Drawing.Color.Orange;
            this.gradientPanel1.GradientStartColor = System.Drawing.Color.White;
            this.gradientPanel1.Name = "gradientPanel1";
            // 
            // btnRunApplication
            // 
            resources.ApplyResources(this.btnRunApplication, "btnRunApplication");
            this.btnRunApplication.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRunApplication.Name = "btnRunApplication";
            this.btnRunApplication.UseVisualStyleBackColor = false;
            this.btnRunApplication.Click += new System.EventHandler(this.btnRunApplication_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // linkCompany
            // 
            this.linkCompany.ActiveLinkColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.linkCompany, "linkCompany");
            this.linkCompany.BackColor = System.Drawing.Color.Transparent;
            this.linkCompany.LinkColor = System.Drawing.Color.Black;
            this.linkCompany.Name = "linkCompany";
            this.linkCompany.TabStop = true;
            this.linkCompany.VisitedLinkColor = System.Drawing.Color.Black;
            this.linkCompany.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCompany_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = Alvilix.ApplicationUpdater.Properties.Resources.alvilix;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblInstallHeader
            // 
            this.lblInstallHeader.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblInstallHeader, "lblInstallHeader");
            this.lblInstallHeader.ForeColor = System.Drawing.Color.Black;
            this.lblInstallHeader.Name = "lblInstallHeader";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lvwActions);
            this.panel1.Controls.Add(this.lblInstallationResult);
            this.panel1.Controls.Add(this.progressTotal);
            this.panel1.Controls.Add(this.progressBar);
            this.panel1.Controls.Add(this.panelForReleaseNotes);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblAction);
            this.panel1.Controls.Add(this.lblTotal);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lvwActions
            // 
            this.lvwActions.BackColor = System.Drawing.Color.White;
            this.lvwActions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwActions.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
                ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvwActions.Items"))),
                ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvwActions.Items1"))),
                ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvwActions.Items2"))),
                ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvwActions.Items3"))),
                ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvwActions.Items4"))),
                ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvwActions.Items5")))});
            resources.ApplyResources(this.lvwActions, "lvwActions");
            this.lvwActions.MultiSelect = false;
            this.lvwActions.Name = "lvwActions";
            this.lvwActions.SmallImageList = this.imageList;
            this.lvwActions.UseCompatibleStateImageBehavior = false;
            this.lvwActions.View = System.Windows.Forms.View.List;
            // 
            // lblInstallationResult
            // 
            resources.ApplyResources(this.lblInstallationResult, "lblInstallationResult");
            this.lblInstallationResult.ForeColor = System.Drawing.Color.Black;
            this.lblInstallationResult.Name = "lblInstallationResult";
            // 
            // progressTotal
            // 
            this.progressTotal.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.progressTotal, "progressTotal");
            this.progressTotal.Name = "progressTotal";
            this.progressTotal.Theme = Alvilix.Controls.VistaProgressBarTheme.Default;
            this.progressTotal.Value = 0F;
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Theme = Alvilix.Controls.VistaProgressBarTheme.Default;
            this.progressBar.Value = 0F;
            // 
            // panelForReleaseNotes
            // 
            this.panelForReleaseNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelForReleaseNotes.Controls.Add(this.webReleaseNotes);
            this.panelForReleaseNotes.GradientAngle = 90F;
            this.panelForReleaseNotes.GradientEndColor = System.Drawing.Color.Black;
            this.panelForReleaseNotes.GradientStartColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.panelForReleaseNotes, "panelForReleaseNotes");
            this.panelForReleaseNotes.Name = "panelForReleaseNotes";
            // 
            // webReleaseNotes
            // 
            this.webReleaseNotes.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.webReleaseNotes, "webReleaseNotes");
            this.webReleaseNotes.IsWebBrowserContextMenuEnabled = false;
            this.webReleaseNotes.MinimumSize = new System.Drawing.Size(20, 20);
            this.webReleaseNotes.Name = "webReleaseNotes";
            this.webReleaseNotes.WebBrowserShortcutsEnabled = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblAction
            // 
            resources.ApplyResources(this.lblAction, "lblAction");
            this.lblAction.Name = "lblAction";
            // 
            // lblTotal
            // 
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.Name = "lblTotal";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gradientPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelForReleaseNotes.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.ImageList imageList;
        private Alvilix.Controls.GradientPanel gradientPanel1;
        public System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblInstallHeader;
        private System.Windows.Forms.Panel panel1;
        public Alvilix.Controls.TransparentListView lvwActions;
        private System.Windows.Forms.Label lblInstallationResult;
        public Alvilix.Controls.VistaProgressBar progressTotal;
        public Alvilix.Controls.VistaProgressBar progressBar;
        private Alvilix.Controls.GradientPanel panelForReleaseNotes;
        private System.Windows.Forms.WebBrowser webReleaseNotes;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel linkCompany;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button btnRunApplication;
    }

}
