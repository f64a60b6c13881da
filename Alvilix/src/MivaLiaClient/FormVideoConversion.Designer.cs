namespace Alvilix.MivaLiaClient
{
    partial class FormVideoConversion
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
            if (disposing && (mProcess != null))
            {
                mProcess.Dispose();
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
            this.lblSourceCaption = new System.Windows.Forms.Label();
            this.lblSourceFile = new System.Windows.Forms.Label();
            this.lblDestinationCaption = new System.Windows.Forms.Label();
            this.lblDestinationFile = new System.Windows.Forms.Label();
            this.progressBarConversion = new Alvilix.Controls.VistaProgressBar();
            this.lblPercent = new System.Windows.Forms.Label();
            this.btnStorno = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.gradientPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gradientPanel
            // 
            this.gradientPanel.Controls.Add(this.lblSourceCaption);
            this.gradientPanel.Controls.Add(this.lblSourceFile);
            this.gradientPanel.Controls.Add(this.lblDestinationCaption);
            this.gradientPanel.Controls.Add(this.lblDestinationFile);
            this.gradientPanel.Controls.Add(this.progressBarConversion);
            this.gradientPanel.Controls.Add(this.lblPercent);
            this.gradientPanel.Controls.Add(this.btnStorno);
            this.gradientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel.GradientAngle = 90F;
            this.gradientPanel.GradientEndColor = System.Drawing.Color.SteelBlue;
            this.gradientPanel.GradientStartColor = System.Drawing.Color.White;
            this.gradientPanel.Name = "gradientPanel";
            // 
            // lblSourceCaption
            // 
            this.lblSourceCaption.AutoSize = true;
            this.lblSourceCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblSourceCaption.Location = new System.Drawing.Point(12, 14);
            this.lblSourceCaption.Name = "lblSourceCaption";
            this.lblSourceCaption.Text = Alvilix.MivaLiaClient.Resources.Resource.Video;
            // 
            // lblSourceFile
            // 
            this.lblSourceFile.AutoEllipsis = true;
            this.lblSourceFile.BackColor = System.Drawing.Color.Transparent;
            this.lblSourceFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSourceFile.Location = new System.Drawing.Point(100, 14);
            this.lblSourceFile.Name = "lblSourceFile";
            this.lblSourceFile.Size = new System.Drawing.Size(290, 16);
            // 
            // lblDestinationCaption
            // 
            this.lblDestinationCaption.AutoSize = true;
            this.lblDestinationCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblDestinationCaption.Location = new System.Drawing.Point(12, 38);
            this.lblDestinationCaption.Name = "lblDestinationCaption";
            this.lblDestinationCaption.Text = "FLV";
            // 
            // lblDestinationFile
            // 
            this.lblDestinationFile.AutoEllipsis = true;
            this.lblDestinationFile.BackColor = System.Drawing.Color.Transparent;
            this.lblDestinationFile.Location = new System.Drawing.Point(100, 38);
            this.lblDestinationFile.Name = "lblDestinationFile";
            this.lblDestinationFile.Size = new System.Drawing.Size(290, 16);
            // 
            // progressBarConversion
            // 
            this.progressBarConversion.BackColor = System.Drawing.Color.Transparent;
            this.progressBarConversion.Location = new System.Drawing.Point(12, 66);
            this.progressBarConversion.Name = "progressBarConversion";
            this.progressBarConversion.Size = new System.Drawing.Size(330, 20);
            // 
            // lblPercent
            // 
            this.lblPercent.BackColor = System.Drawing.Color.Transparent;
            this.lblPercent.Location = new System.Drawing.Point(348, 69);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(42, 16);
            this.lblPercent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnStorno
            // 
            this.btnStorno.BackColor = System.Drawing.Color.Transparent;
            this.btnStorno.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnStorno.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStorno.Location = new System.Drawing.Point(300, 98);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(90, 26);
            this.btnStorno.Text = "Cancel";
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // FormVideoConversion
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 136);
            this.ControlBox = false;
            this.Controls.Add(this.gradientPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVideoConversion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Alvilix.MivaLiaClient.Resources.Resource.Video;
            this.Shown += new System.EventHandler(this.FormVideoConversion_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormVideoConversion_FormClosing);
            this.gradientPanel.ResumeLayout(false);
            this.gradientPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Alvilix.Controls.GradientPanel gradientPanel;
        private System.Windows.Forms.Label lblSourceCaption;
        private System.Windows.Forms.Label lblSourceFile;
        private System.Windows.Forms.Label lblDestinationCaption;
        private System.Windows.Forms.Label lblDestinationFile;
        private Alvilix.Controls.VistaProgressBar progressBarConversion;
        private System.Windows.Forms.Label lblPercent;
        private Alvilix.Controls.Vista.VistaButton btnStorno;
    }
}
