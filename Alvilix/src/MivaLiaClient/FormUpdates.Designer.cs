namespace Alvilix.MivaLiaClient
{
    partial class FormUpdates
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
            this.updateDownloader = new Alvilix.Controls.UpdateDownloader();
            this.btnClose = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.gradientPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gradientPanel
            // 
            // Sized before its anchored children are added, as the form's client area it fills.
            this.gradientPanel.Size = new System.Drawing.Size(484, 320);
            this.gradientPanel.Controls.Add(this.updateDownloader);
            this.gradientPanel.Controls.Add(this.btnClose);
            this.gradientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel.GradientAngle = 0F;
            this.gradientPanel.GradientEndColor = System.Drawing.Color.SteelBlue;
            this.gradientPanel.GradientStartColor = System.Drawing.Color.White;
            this.gradientPanel.Name = "gradientPanel";
            // 
            // updateDownloader
            // 
            this.updateDownloader.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.updateDownloader.BackColor = System.Drawing.Color.Transparent;
            this.updateDownloader.Location = new System.Drawing.Point(12, 12);
            this.updateDownloader.Name = "updateDownloader";
            this.updateDownloader.Size = new System.Drawing.Size(460, 260);
            this.updateDownloader.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(372, 282);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 26);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormUpdates
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(484, 320);
            this.Controls.Add(this.gradientPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUpdates";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Check for updates";
            this.Shown += new System.EventHandler(this.FormUpdates_Shown);
            this.gradientPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Alvilix.Controls.GradientPanel gradientPanel;
        private Alvilix.Controls.UpdateDownloader updateDownloader;
        private Alvilix.Controls.Vista.VistaButton btnClose;
    }
}
