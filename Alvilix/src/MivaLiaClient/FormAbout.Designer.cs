namespace Alvilix.MivaLiaClient
{
    partial class FormAbout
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gradientPanel = new Alvilix.Controls.GradientPanel(this.components);
            this.lblApplicationName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.linkWebsite = new System.Windows.Forms.LinkLabel();
            this.txtLicense = new System.Windows.Forms.TextBox();
            this.txtSystemInformations = new System.Windows.Forms.TextBox();
            this.btnClose = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.gradientPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gradientPanel
            // 
            this.gradientPanel.Controls.Add(this.lblApplicationName);
            this.gradientPanel.Controls.Add(this.lblVersion);
            this.gradientPanel.Controls.Add(this.lblCopyright);
            this.gradientPanel.Controls.Add(this.linkWebsite);
            this.gradientPanel.Controls.Add(this.txtLicense);
            this.gradientPanel.Controls.Add(this.txtSystemInformations);
            this.gradientPanel.Controls.Add(this.btnClose);
            this.gradientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel.GradientAngle = 0F;
            this.gradientPanel.GradientEndColor = System.Drawing.Color.SteelBlue;
            this.gradientPanel.GradientStartColor = System.Drawing.Color.White;
            this.gradientPanel.Name = "gradientPanel";
            // 
            // lblApplicationName
            // 
            this.lblApplicationName.AutoSize = true;
            this.lblApplicationName.BackColor = System.Drawing.Color.Transparent;
            this.lblApplicationName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblApplicationName.Location = new System.Drawing.Point(12, 12);
            this.lblApplicationName.Name = "lblApplicationName";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Location = new System.Drawing.Point(14, 42);
            this.lblVersion.Name = "lblVersion";
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.BackColor = System.Drawing.Color.Transparent;
            this.lblCopyright.Location = new System.Drawing.Point(14, 60);
            this.lblCopyright.Name = "lblCopyright";
            // 
            // linkWebsite
            // 
            this.linkWebsite.AutoSize = true;
            this.linkWebsite.BackColor = System.Drawing.Color.Transparent;
            this.linkWebsite.Location = new System.Drawing.Point(14, 78);
            this.linkWebsite.Name = "linkWebsite";
            this.linkWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWebsite_LinkClicked);
            // 
            // txtLicense
            // 
            this.txtLicense.BackColor = System.Drawing.Color.White;
            this.txtLicense.Location = new System.Drawing.Point(16, 104);
            this.txtLicense.Multiline = true;
            this.txtLicense.Name = "txtLicense";
            this.txtLicense.ReadOnly = true;
            this.txtLicense.Size = new System.Drawing.Size(380, 96);
            this.txtLicense.TabStop = false;
            // 
            // txtSystemInformations
            // 
            this.txtSystemInformations.BackColor = System.Drawing.Color.White;
            this.txtSystemInformations.Location = new System.Drawing.Point(16, 208);
            this.txtSystemInformations.Multiline = true;
            this.txtSystemInformations.Name = "txtSystemInformations";
            this.txtSystemInformations.ReadOnly = true;
            this.txtSystemInformations.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSystemInformations.Size = new System.Drawing.Size(380, 110);
            this.txtSystemInformations.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnClose.Location = new System.Drawing.Point(306, 328);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 26);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "OK";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormAbout
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 366);
            this.Controls.Add(this.gradientPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.gradientPanel.ResumeLayout(false);
            this.gradientPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Alvilix.Controls.GradientPanel gradientPanel;
        private System.Windows.Forms.Label lblApplicationName;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.LinkLabel linkWebsite;
        private System.Windows.Forms.TextBox txtLicense;
        private System.Windows.Forms.TextBox txtSystemInformations;
        private Alvilix.Controls.Vista.VistaButton btnClose;
    }
}
