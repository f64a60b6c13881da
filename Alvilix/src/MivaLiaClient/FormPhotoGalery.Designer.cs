namespace Alvilix.MivaLiaClient
{
    partial class FormPhotoGalery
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPhotoGalery));
            this.flowLayoutGalery = new System.Windows.Forms.FlowLayoutPanel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuPhotos = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuItemDeleteSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemUnselectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPhotos.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutGalery
            // 
            this.flowLayoutGalery.AccessibleDescription = null;
            this.flowLayoutGalery.AccessibleName = null;
            this.flowLayoutGalery.AllowDrop = true;
            resources.ApplyResources(this.flowLayoutGalery, "flowLayoutGalery");
            this.flowLayoutGalery.BackColor = System.Drawing.Color.SteelBlue;
            this.flowLayoutGalery.BackgroundImage = null;
            this.flowLayoutGalery.Font = null;
            this.flowLayoutGalery.MinimumSize = new System.Drawing.Size(104, 0);
            this.flowLayoutGalery.Name = "flowLayoutGalery";
            this.toolTip.SetToolTip(this.flowLayoutGalery, resources.GetString("flowLayoutGalery.ToolTip"));
            this.flowLayoutGalery.Scroll += new System.Windows.Forms.ScrollEventHandler(this.LayoutPanel_Scroll);
            this.flowLayoutGalery.MouseEnter += new System.EventHandler(this.flowLayoutGalery_MouseEnter);
            // 
            // contextMenuPhotos
            // 
            this.contextMenuPhotos.AccessibleDescription = null;
            this.contextMenuPhotos.AccessibleName = null;
            resources.ApplyResources(this.contextMenuPhotos, "contextMenuPhotos");
            this.contextMenuPhotos.BackgroundImage = null;
            this.contextMenuPhotos.Font = null;
            this.contextMenuPhotos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuItemDeleteSelected,
            this.toolStripSeparator3,
            this.contextMenuItemSelectAll,
            this.contextMenuItemUnselectAll});
            this.contextMenuPhotos.Name = "contextMenuStrip2";
            this.toolTip.SetToolTip(this.contextMenuPhotos, resources.GetString("contextMenuPhotos.ToolTip"));
            this.contextMenuPhotos.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuPhotos_Opening);
            // 
            // contextMenuItemDeleteSelected
            // 
            this.contextMenuItemDeleteSelected.AccessibleDescription = null;
            this.contextMenuItemDeleteSelected.AccessibleName = null;
            resources.ApplyResources(this.contextMenuItemDeleteSelected, "contextMenuItemDeleteSelected");
            this.contextMenuItemDeleteSelected.BackgroundImage = null;
            this.contextMenuItemDeleteSelected.Image = global::Alvilix.MivaLiaClient.Properties.Resources.cross;
            this.contextMenuItemDeleteSelected.Name = "contextMenuItemDeleteSelected";
            this.contextMenuItemDeleteSelected.ShortcutKeyDisplayString = null;
            this.contextMenuItemDeleteSelected.Click += new System.EventHandler(this.contextMenuItemDeleteSelected_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AccessibleDescription = null;
            this.toolStripSeparator3.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // contextMenuItemSelectAll
            // 
            this.contextMenuItemSelectAll.AccessibleDescription = null;
            this.contextMenuItemSelectAll.AccessibleName = null;
            resources.ApplyResources(this.contextMenuItemSelectAll, "contextMenuItemSelectAll");
            this.contextMenuItemSelectAll.BackgroundImage = null;
            this.contextMenuItemSelectAll.Name = "contextMenuItemSelectAll";
            this.contextMenuItemSelectAll.ShortcutKeyDisplayString = null;
            this.contextMenuItemSelectAll.Click += new System.EventHandler(this.contextMenuItemSelectAll_Click);
            // 
            // contextMenuItemUnselectAll
            // 
            this.contextMenuItemUnselectAll.AccessibleDescription = null;
            this.contextMenuItemUnselectAll.AccessibleName = null;
            resources.ApplyResources(this.contextMenuItemUnselectAll, "contextMenuItemUnselectAll");
            this.contextMenuItemUnselectAll.BackgroundImage = null;
            this.contextMenuItemUnselectAll.Name = "contextMenuItemUnselectAll";
            this.contextMenuItemUnselectAll.ShortcutKeyDisplayString = null;
            this.contextMenuItemUnselectAll.Click += new System.EventHandler(this.contextMenuItemUnselectAll_Click);
            // 
            // FormPhotoGalery
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.BackgroundImage = null;
            this.CloseButton = false;
            this.ContextMenuStrip = this.contextMenuPhotos;
            this.Controls.Add(this.flowLayoutGalery);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight;
            this.Font = null;
            this.Name = "FormPhotoGalery";
            this.ShowInTaskbar = false;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.ToolTipText = null;
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormPhotoGalery_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormPhotoGalery_KeyDown);
            this.contextMenuPhotos.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutGalery;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenuStrip contextMenuPhotos;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemDeleteSelected;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemSelectAll;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemUnselectAll;
    }
}
