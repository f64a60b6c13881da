namespace Alvilix.MivaLiaClient
{
    partial class FormDigitalCameraDownload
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
            this.lblProgressHeader = new System.Windows.Forms.Label();
            this.progressBarDownload = new Alvilix.Controls.VistaProgressBar();
            this.lblPercent = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnInterrupt = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.gradientPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gradientPanel
            // 
            this.gradientPanel.Controls.Add(this.lblProgressHeader);
            this.gradientPanel.Controls.Add(this.progressBarDownload);
            this.gradientPanel.Controls.Add(this.lblPercent);
            this.gradientPanel.Controls.Add(this.lblCount);
            this.gradientPanel.Controls.Add(this.btnInterrupt);
            this.gradientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel.GradientAngle = 90F;
            this.gradientPanel.GradientEndColor = System.Drawing.Color.SteelBlue;
            this.gradientPanel.GradientStartColor = System.Drawing.Color.White;
            this.gradientPanel.Name = "gradientPanel";
            // 
            // lblProgressHeader
            // 
            this.lblProgressHeader.AutoEllipsis = true;
            this.lblProgressHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblProgressHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblProgressHeader.Location = new System.Drawing.Point(12, 12);
            this.lblProgressHeader.Name = "lblProgressHeader";
            this.lblProgressHeader.Size = new System.Drawing.Size(330, 18);
            this.lblProgressHeader.Text = Alvilix.MivaLiaClient.Resources.Resource.AppMessage_DownloadingPhotos;
            // 
            // progressBarDownload
            // 
            this.progressBarDownload.BackColor = System.Drawing.Color.Transparent;
            this.progressBarDownload.Location = new System.Drawing.Point(12, 36);
            this.progressBarDownload.Name = "progressBarDownload";
            this.progressBarDownload.Size = new System.Drawing.Size(280, 20);
            // 
            // lblPercent
            // 
            this.lblPercent.BackColor = System.Drawing.Color.Transparent;
            this.lblPercent.Location = new System.Drawing.Point(298, 39);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(44, 16);
            this.lblPercent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCount
            // 
            this.lblCount.BackColor = System.Drawing.Color.Transparent;
            this.lblCount.Location = new System.Drawing.Point(12, 66);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(180, 16);
            // 
            // btnInterrupt
            // 
            this.btnInterrupt.BackColor = System.Drawing.Color.Transparent;
            this.btnInterrupt.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnInterrupt.Location = new System.Drawing.Point(242, 62);
            this.btnInterrupt.Name = "btnInterrupt";
            this.btnInterrupt.Size = new System.Drawing.Size(100, 26);
            this.btnInterrupt.Text = "Interrupt";
            this.btnInterrupt.Click += new System.EventHandler(this.btnInterrupt_Click);
            // 
            // FormDigitalCameraDownload
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 100);
            this.Controls.Add(this.gradientPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDigitalCameraDownload";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Alvilix.MivaLiaClient.Resources.Resource.AppMessage_DownloadingPhotos;
            this.Shown += new System.EventHandler(this.FormDigitalCameraDownload_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDigitalCameraDownload_FormClosing);
            this.gradientPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Alvilix.Controls.GradientPanel gradientPanel;
        private System.Windows.Forms.Label lblProgressHeader;
        private Alvilix.Controls.VistaProgressBar progressBarDownload;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.Label lblCount;
        private Alvilix.Controls.Vista.VistaButton btnInterrupt;
    }
}
