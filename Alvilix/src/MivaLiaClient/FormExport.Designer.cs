namespace Alvilix.MivaLiaClient
{
    partial class FormExport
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
            this.dgvExport = new System.Windows.Forms.DataGridView();
            this.gradientPanelDown = new Alvilix.Controls.GradientPanel(this.components);
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.progressBarTotal = new Alvilix.Controls.VistaProgressBar();
            this.lblPercent = new System.Windows.Forms.Label();
            this.btnExport = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.btnInterrupt = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.btnClose = new Alvilix.Controls.Vista.VistaButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvExport)).BeginInit();
            this.gradientPanelDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvExport
            // 
            this.dgvExport.AllowUserToAddRows = false;
            this.dgvExport.AllowUserToDeleteRows = false;
            this.dgvExport.AllowUserToOrderColumns = true;
            this.dgvExport.AllowUserToResizeRows = false;
            this.dgvExport.BackgroundColor = System.Drawing.Color.White;
            this.dgvExport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvExport.MultiSelect = false;
            this.dgvExport.Name = "dgvExport";
            this.dgvExport.ReadOnly = true;
            this.dgvExport.RowHeadersVisible = false;
            this.dgvExport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvExport.ShowCellToolTips = true;
            this.dgvExport.TabIndex = 0;
            // 
            // gradientPanelDown
            // 
            this.gradientPanelDown.Controls.Add(this.lblStatus);
            this.gradientPanelDown.Controls.Add(this.lblTotal);
            this.gradientPanelDown.Controls.Add(this.progressBarTotal);
            this.gradientPanelDown.Controls.Add(this.lblPercent);
            this.gradientPanelDown.Controls.Add(this.btnExport);
            this.gradientPanelDown.Controls.Add(this.btnInterrupt);
            this.gradientPanelDown.Controls.Add(this.btnClose);
            this.gradientPanelDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gradientPanelDown.GradientAngle = 90F;
            this.gradientPanelDown.GradientEndColor = System.Drawing.Color.White;
            this.gradientPanelDown.GradientStartColor = System.Drawing.Color.SteelBlue;
            this.gradientPanelDown.Name = "gradientPanelDown";
            this.gradientPanelDown.Size = new System.Drawing.Size(760, 72);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.AutoEllipsis = true;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblStatus.Location = new System.Drawing.Point(12, 8);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(430, 18);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.Location = new System.Drawing.Point(12, 40);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = Alvilix.MivaLiaClient.Resources.Resource.AppMessage_TotalExport;
            // 
            // progressBarTotal
            // 
            this.progressBarTotal.BackColor = System.Drawing.Color.Transparent;
            this.progressBarTotal.Location = new System.Drawing.Point(110, 36);
            this.progressBarTotal.Name = "progressBarTotal";
            this.progressBarTotal.Size = new System.Drawing.Size(280, 20);
            // 
            // lblPercent
            // 
            this.lblPercent.BackColor = System.Drawing.Color.Transparent;
            this.lblPercent.Location = new System.Drawing.Point(396, 40);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(44, 16);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.BackColor = System.Drawing.Color.Transparent;
            this.btnExport.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnExport.Enabled = false;
            this.btnExport.Location = new System.Drawing.Point(462, 30);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(90, 28);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnInterrupt
            // 
            this.btnInterrupt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInterrupt.BackColor = System.Drawing.Color.Transparent;
            this.btnInterrupt.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnInterrupt.Enabled = false;
            this.btnInterrupt.Location = new System.Drawing.Point(560, 30);
            this.btnInterrupt.Name = "btnInterrupt";
            this.btnInterrupt.Size = new System.Drawing.Size(90, 28);
            this.btnInterrupt.TabIndex = 2;
            this.btnInterrupt.Text = "Interrupt";
            this.btnInterrupt.Click += new System.EventHandler(this.btnInterrupt_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnClose.Location = new System.Drawing.Point(658, 30);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormExport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.Controls.Add(this.dgvExport);
            this.Controls.Add(this.gradientPanelDown);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 300);
            this.Name = "FormExport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Alvilix.MivaLiaClient.Resources.Resource.AppMessage_ExportAdvertisements;
            this.Load += new System.EventHandler(this.FormExport_Load);
            this.Shown += new System.EventHandler(this.FormExport_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormExport_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvExport)).EndInit();
            this.gradientPanelDown.ResumeLayout(false);
            this.gradientPanelDown.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvExport;
        private Alvilix.Controls.GradientPanel gradientPanelDown;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblTotal;
        private Alvilix.Controls.VistaProgressBar progressBarTotal;
        private System.Windows.Forms.Label lblPercent;
        private Alvilix.Controls.Vista.VistaButton btnExport;
        private Alvilix.Controls.Vista.VistaButton btnInterrupt;
        private Alvilix.Controls.Vista.VistaButton btnClose;
    }
}
