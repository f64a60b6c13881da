namespace Alvilix.MivaLiaClient
{
  partial class FormDigitalCameraPhotos
  {
    private System.ComponentModel.IContainer components = null;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDigitalCameraPhotos));
      this.splitContainer = new System.Windows.Forms.SplitContainer();
      this.flowLayoutPhotos = new System.Windows.Forms.FlowLayoutPanel();
      this.gradientPanelDown = new Alvilix.Controls.GradientPanel(this.components);
      this.lblPercent = new System.Windows.Forms.Label();
      this.lblProgressHeader = new System.Windows.Forms.Label();
      this.progressBarReading = new Alvilix.Controls.VistaProgressBar();
      this.btnInterrupt = new Alvilix.Controls.Vista.VistaButton(this.components);
      this.label6 = new System.Windows.Forms.Label();
      this.lblSelectedCount = new System.Windows.Forms.Label();
      this.lblTotal = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.btnDownload = new Alvilix.Controls.Vista.VistaButton(this.components);
      this.btnStorno = new Alvilix.Controls.Vista.VistaButton(this.components);
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.contextMenuPhotos = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.contextMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
      this.contextMenuItemUnselectAll = new System.Windows.Forms.ToolStripMenuItem();
      this.splitContainer.Panel1.SuspendLayout();
      this.splitContainer.Panel2.SuspendLayout();
      this.splitContainer.SuspendLayout();
      this.gradientPanelDown.SuspendLayout();
      this.contextMenuPhotos.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitContainer
      // 
      this.splitContainer.AccessibleDescription = null;
      this.splitContainer.AccessibleName = null;
      resources.ApplyResources(this.splitContainer, "splitContainer");
      this.splitContainer.BackgroundImage = null;
      this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.splitContainer.Font = null;
      this.splitContainer.Name = "splitContainer";
      // 
      // splitContainer.Panel1
      // 
      this.splitContainer.Panel1.AccessibleDescription = null;
      this.splitContainer.Panel1.AccessibleName = null;
      resources.ApplyResources(this.splitContainer.Panel1, "splitContainer.Panel1");
      this.splitContainer.Panel1.BackgroundImage = null;
      this.splitContainer.Panel1.Controls.Add(this.flowLayoutPhotos);
      this.splitContainer.Panel1.Font = null;
      this.toolTip.SetToolTip(this.splitContainer.Panel1, resources.GetString("splitContainer.Panel1.ToolTip"));
      // 
      // splitContainer.Panel2
      // 
      this.splitContainer.Panel2.AccessibleDescription = null;
      this.splitContainer.Panel2.AccessibleName = null;
      resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
      this.splitContainer.Panel2.BackgroundImage = null;
      this.splitContainer.Panel2.Controls.Add(this.gradientPanelDown);
      this.splitContainer.Panel2.Font = null;
      this.toolTip.SetToolTip(this.splitContainer.Panel2, resources.GetString("splitContainer.Panel2.ToolTip"));
      this.toolTip.SetToolTip(this.splitContainer, resources.GetString("splitContainer.ToolTip"));
      // 
      // flowLayoutPhotos
      // 
      this.flowLayoutPhotos.AccessibleDescription = null;
      this.flowLayoutPhotos.AccessibleName = null;
      this.flowLayoutPhotos.AllowDrop = true;
      resources.ApplyResources(this.flowLayoutPhotos, "flowLayoutPhotos");
      this.flowLayoutPhotos.BackColor = System.Drawing.Color.SteelBlue;
      this.flowLayoutPhotos.BackgroundImage = null;
      this.flowLayoutPhotos.Font = null;
      this.flowLayoutPhotos.MinimumSize = new System.Drawing.Size(104, 0);
      this.flowLayoutPhotos.Name = "flowLayoutPhotos";
      this.toolTip.SetToolTip(this.flowLayoutPhotos, resources.GetString("flowLayoutPhotos.ToolTip"));
      this.flowLayoutPhotos.Scroll += new System.Windows.Forms.ScrollEventHandler(this.LayoutPanel_Scroll);
      // 
      // gradientPanelDown
      // 
      this.gradientPanelDown.AccessibleDescription = null;
      this.gradientPanelDown.AccessibleName = null;
      resources.ApplyResources(this.gradientPanelDown, "gradientPanelDown");
      this.gradientPanelDown.BackgroundImage = null;
      this.gradientPanelDown.Controls.Add(this.lblPercent);
      this.gradientPanelDown.Controls.Add(this.lblProgressHeader);
      this.gradientPanelDown.Controls.Add(this.progressBarReading);
      this.gradientPanelDown.Controls.Add(this.btnInterrupt);
      this.gradientPanelDown.Controls.Add(this.label6);
      this.gradientPanelDown.Controls.Add(this.lblSelectedCount);
      this.gradientPanelDown.Controls.Add(this.lblTotal);
      this.gradientPanelDown.Controls.Add(this.label1);
      this.gradientPanelDown.Controls.Add(this.btnDownload);
      this.gradientPanelDown.Controls.Add(this.btnStorno);
      this.gradientPanelDown.Font = null;
      this.gradientPanelDown.GradientAngle = 90F;
      this.gradientPanelDown.GradientEndColor = System.Drawing.Color.White;
      this.gradientPanelDown.GradientStartColor = System.Drawing.Color.SteelBlue;
      this.gradientPanelDown.Name = "gradientPanelDown";
      this.toolTip.SetToolTip(this.gradientPanelDown, resources.GetString("gradientPanelDown.ToolTip"));
      // 
      // lblPercent
      // 
      this.lblPercent.AccessibleDescription = null;
      this.lblPercent.AccessibleName = null;
      resources.ApplyResources(this.lblPercent, "lblPercent");
      this.lblPercent.BackColor = System.Drawing.Color.Transparent;
      this.lblPercent.Font = null;
      this.lblPercent.ForeColor = System.Drawing.Color.Black;
      this.lblPercent.Name = "lblPercent";
      this.toolTip.SetToolTip(this.lblPercent, resources.GetString("lblPercent.ToolTip"));
      // 
      // lblProgressHeader
      // 
      this.lblProgressHeader.AccessibleDescription = null;
      this.lblProgressHeader.AccessibleName = null;
      resources.ApplyResources(this.lblProgressHeader, "lblProgressHeader");
      this.lblProgressHeader.BackColor = System.Drawing.Color.Transparent;
      this.lblProgressHeader.Font = null;
      this.lblProgressHeader.ForeColor = System.Drawing.Color.Black;
      this.lblProgressHeader.Name = "lblProgressHeader";
      this.toolTip.SetToolTip(this.lblProgressHeader, resources.GetString("lblProgressHeader.ToolTip"));
      // 
      // progressBarReading
      // 
      this.progressBarReading.AccessibleDescription = null;
      this.progressBarReading.AccessibleName = null;
      resources.ApplyResources(this.progressBarReading, "progressBarReading");
      this.progressBarReading.BackColor = System.Drawing.Color.Transparent;
      this.progressBarReading.BackgroundImage = null;
      this.progressBarReading.Font = null;
      this.progressBarReading.Name = "progressBarReading";
      this.progressBarReading.Theme = Alvilix.Controls.VistaProgressBarTheme.Default;
      this.toolTip.SetToolTip(this.progressBarReading, resources.GetString("progressBarReading.ToolTip"));
      this.progressBarReading.Value = 0F;
      // 
      // btnInterrupt
      // 
      this.btnInterrupt.AccessibleDescription = null;
      this.btnInterrupt.AccessibleName = null;
      resources.ApplyResources(this.btnInterrupt, "btnInterrupt");
      this.btnInterrupt.BackColor = System.Drawing.Color.Transparent;
      this.btnInterrupt.BackgroundImage = null;
      this.btnInterrupt.ButtonColor = System.Drawing.Color.LightSteelBlue;
      this.btnInterrupt.Font = null;
      this.btnInterrupt.Name = "btnInterrupt";
      this.toolTip.SetToolTip(this.btnInterrupt, resources.GetString("btnInterrupt.ToolTip"));
      this.btnInterrupt.Click += new System.EventHandler(this.btnInterrupt_Click);
      // 
      // label6
      // 
      this.label6.AccessibleDescription = null;
      this.label6.AccessibleName = null;
      resources.ApplyResources(this.label6, "label6");
      this.label6.BackColor = System.Drawing.Color.Transparent;
      this.label6.Font = null;
      this.label6.ForeColor = System.Drawing.Color.Black;
      this.label6.Name = "label6";
      this.toolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
      // 
      // lblSelectedCount
      // 
      this.lblSelectedCount.AccessibleDescription = null;
      this.lblSelectedCount.AccessibleName = null;
      resources.ApplyResources(this.lblSelectedCount, "lblSelectedCount");
      this.lblSelectedCount.BackColor = System.Drawing.Color.Transparent;
      this.lblSelectedCount.ForeColor = System.Drawing.Color.Black;
      this.lblSelectedCount.Name = "lblSelectedCount";
      this.toolTip.SetToolTip(this.lblSelectedCount, resources.GetString("lblSelectedCount.ToolTip"));
      // 
      // lblTotal
      // 
      this.lblTotal.AccessibleDescription = null;
      this.lblTotal.AccessibleName = null;
      resources.ApplyResources(this.lblTotal, "lblTotal");
      this.lblTotal.BackColor = System.Drawing.Color.Transparent;
      this.lblTotal.ForeColor = System.Drawing.Color.Black;
      this.lblTotal.Name = "lblTotal";
      this.toolTip.SetToolTip(this.lblTotal, resources.GetString("lblTotal.ToolTip"));
      // 
      // label1
      // 
      this.label1.AccessibleDescription = null;
      this.label1.AccessibleName = null;
      resources.ApplyResources(this.label1, "label1");
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Font = null;
      this.label1.ForeColor = System.Drawing.Color.Black;
      this.label1.Name = "label1";
      this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
      // 
      // btnDownload
      // 
      this.btnDownload.AccessibleDescription = null;
      this.btnDownload.AccessibleName = null;
      resources.ApplyResources(this.btnDownload, "btnDownload");
      this.btnDownload.BackColor = System.Drawing.Color.Transparent;
      this.btnDownload.BackgroundImage = null;
      this.btnDownload.ButtonColor = System.Drawing.Color.LightSteelBlue;
      this.btnDownload.Font = null;
      this.btnDownload.Name = "btnDownload";
      this.toolTip.SetToolTip(this.btnDownload, resources.GetString("btnDownload.ToolTip"));
      this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
      // 
      // btnStorno
      // 
      this.btnStorno.AccessibleDescription = null;
      this.btnStorno.AccessibleName = null;
      resources.ApplyResources(this.btnStorno, "btnStorno");
      this.btnStorno.BackColor = System.Drawing.Color.Transparent;
      this.btnStorno.BackgroundImage = null;
      this.btnStorno.ButtonColor = System.Drawing.Color.LightSteelBlue;
      this.btnStorno.Font = null;
      this.btnStorno.Name = "btnStorno";
      this.toolTip.SetToolTip(this.btnStorno, resources.GetString("btnStorno.ToolTip"));
      this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
      // 
      // contextMenuPhotos
      // 
      this.contextMenuPhotos.AccessibleDescription = null;
      this.contextMenuPhotos.AccessibleName = null;
      resources.ApplyResources(this.contextMenuPhotos, "contextMenuPhotos");
      this.contextMenuPhotos.BackgroundImage = null;
      this.contextMenuPhotos.Font = null;
      this.contextMenuPhotos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuItemSelectAll,
            this.contextMenuItemUnselectAll});
      this.contextMenuPhotos.Name = "contextMenuStrip2";
      this.toolTip.SetToolTip(this.contextMenuPhotos, resources.GetString("contextMenuPhotos.ToolTip"));
      this.contextMenuPhotos.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuPhotos_Opening);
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
      // FormDigitalCameraPhotos
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.SteelBlue;
      this.BackgroundImage = null;
      this.ContextMenuStrip = this.contextMenuPhotos;
      this.Controls.Add(this.splitContainer);
      this.Font = null;
      this.KeyPreview = true;
      this.Name = "FormDigitalCameraPhotos";
      this.ShowInTaskbar = false;
      this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
      this.Shown += new System.EventHandler(this.FormDigitalCameraPhotos_Shown);
      this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormDigitalCameraPhotos_KeyUp);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDigitalCameraPhotos_KeyDown);
      this.splitContainer.Panel1.ResumeLayout(false);
      this.splitContainer.Panel2.ResumeLayout(false);
      this.splitContainer.ResumeLayout(false);
      this.gradientPanelDown.ResumeLayout(false);
      this.gradientPanelDown.PerformLayout();
      this.contextMenuPhotos.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.ContextMenuStrip contextMenuPhotos;
    private System.Windows.Forms.ToolStripMenuItem contextMenuItemSelectAll;
    private System.Windows.Forms.ToolStripMenuItem contextMenuItemUnselectAll;
    private System.Windows.Forms.SplitContainer splitContainer;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPhotos;
    private Alvilix.Controls.GradientPanel gradientPanelDown;
    private Alvilix.Controls.Vista.VistaButton btnDownload;
    private Alvilix.Controls.Vista.VistaButton btnStorno;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label lblSelectedCount;
    private System.Windows.Forms.Label lblTotal;
    private System.Windows.Forms.Label label1;
    private Alvilix.Controls.Vista.VistaButton btnInterrupt;
    private System.Windows.Forms.Label lblProgressHeader;
    private Alvilix.Controls.VistaProgressBar progressBarReading;
    private System.Windows.Forms.Label lblPercent;
  }
}
