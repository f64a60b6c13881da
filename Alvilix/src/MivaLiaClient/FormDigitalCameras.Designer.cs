namespace Alvilix.MivaLiaClient
{
    partial class FormDigitalCameras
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
            this.lvwCameras = new System.Windows.Forms.ListView();
            this.columnCamera = new System.Windows.Forms.ColumnHeader();
            this.columnKind = new System.Windows.Forms.ColumnHeader();
            this.gradientPanelDown = new Alvilix.Controls.GradientPanel(this.components);
            this.btnOK = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.btnStorno = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.gradientPanelDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvwCameras
            // 
            this.lvwCameras.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCamera,
            this.columnKind});
            this.lvwCameras.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwCameras.FullRowSelect = true;
            this.lvwCameras.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwCameras.HideSelection = false;
            this.lvwCameras.MultiSelect = false;
            this.lvwCameras.Name = "lvwCameras";
            this.lvwCameras.TabIndex = 0;
            this.lvwCameras.UseCompatibleStateImageBehavior = false;
            this.lvwCameras.View = System.Windows.Forms.View.Details;
            this.lvwCameras.SelectedIndexChanged += new System.EventHandler(this.lvwCameras_SelectedIndexChanged);
            this.lvwCameras.DoubleClick += new System.EventHandler(this.lvwCameras_DoubleClick);
            // 
            // columnCamera
            // 
            this.columnCamera.Text = "Camera";
            this.columnCamera.Width = 260;
            // 
            // columnKind
            // 
            this.columnKind.Text = "Kind";
            this.columnKind.Width = 70;
            // 
            // gradientPanelDown
            // 
            this.gradientPanelDown.Controls.Add(this.btnOK);
            this.gradientPanelDown.Controls.Add(this.btnStorno);
            this.gradientPanelDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gradientPanelDown.GradientAngle = 90F;
            this.gradientPanelDown.GradientEndColor = System.Drawing.Color.White;
            this.gradientPanelDown.GradientStartColor = System.Drawing.Color.SteelBlue;
            this.gradientPanelDown.Name = "gradientPanelDown";
            this.gradientPanelDown.Size = new System.Drawing.Size(350, 42);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(154, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 26);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnStorno
            // 
            this.btnStorno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStorno.BackColor = System.Drawing.Color.Transparent;
            this.btnStorno.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnStorno.Location = new System.Drawing.Point(250, 8);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(90, 26);
            this.btnStorno.TabIndex = 2;
            this.btnStorno.Text = "Cancel";
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // FormDigitalCameras
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 200);
            this.Controls.Add(this.lvwCameras);
            this.Controls.Add(this.gradientPanelDown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDigitalCameras";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Digital cameras";
            this.Shown += new System.EventHandler(this.FormDigitalCameras_Shown);
            this.gradientPanelDown.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView lvwCameras;
        private System.Windows.Forms.ColumnHeader columnCamera;
        private System.Windows.Forms.ColumnHeader columnKind;
        private Alvilix.Controls.GradientPanel gradientPanelDown;
        private Alvilix.Controls.Vista.VistaButton btnOK;
        private Alvilix.Controls.Vista.VistaButton btnStorno;
    }
}
