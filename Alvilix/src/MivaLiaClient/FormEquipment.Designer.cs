namespace Alvilix.MivaLiaClient
{
    partial class FormEquipment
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEquipment));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.layoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.gradientPanelDown = new Alvilix.Controls.GradientPanel(this.components);
            this.btnInvertSelection = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.btnDeselectAll = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.btnSelectAll = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.btnOK = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.btnClose = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.gradientPanel = new Alvilix.Controls.GradientPanel(this.components);
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.gradientPanelDown.SuspendLayout();
            this.gradientPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            resources.ApplyResources(this.splitContainer.Panel1, "splitContainer.Panel1");
            this.splitContainer.Panel1.Controls.Add(this.layoutPanel);
            // 
            // splitContainer.Panel2
            // 
            resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
            this.splitContainer.Panel2.Controls.Add(this.gradientPanelDown);
            // 
            // layoutPanel
            // 
            resources.ApplyResources(this.layoutPanel, "layoutPanel");
            this.layoutPanel.Name = "layoutPanel";
            // 
            // gradientPanelDown
            // 
            resources.ApplyResources(this.gradientPanelDown, "gradientPanelDown");
            this.gradientPanelDown.Controls.Add(this.btnInvertSelection);
            this.gradientPanelDown.Controls.Add(this.btnDeselectAll);
            this.gradientPanelDown.Controls.Add(this.btnSelectAll);
            this.gradientPanelDown.Controls.Add(this.btnOK);
            this.gradientPanelDown.Controls.Add(this.btnClose);
            this.gradientPanelDown.Font = null;
            this.gradientPanelDown.GradientAngle = 90F;
            this.gradientPanelDown.GradientEndColor = System.Drawing.Color.White;
            this.gradientPanelDown.GradientStartColor = System.Drawing.Color.SteelBlue;
            this.gradientPanelDown.Name = "gradientPanelDown";
            // 
            // btnInvertSelection
            // 
            resources.ApplyResources(this.btnInvertSelection, "btnInvertSelection");
            this.btnInvertSelection.BackColor = System.Drawing.Color.Transparent;
            this.btnInvertSelection.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnInvertSelection.Name = "btnInvertSelection";
            this.btnInvertSelection.Click += new System.EventHandler(this.btnInvertSelection_Click);
            // 
            // btnDeselectAll
            // 
            resources.ApplyResources(this.btnDeselectAll, "btnDeselectAll");
            this.btnDeselectAll.BackColor = System.Drawing.Color.Transparent;
            this.btnDeselectAll.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnDeselectAll.Name = "btnDeselectAll";
            this.btnDeselectAll.Click += new System.EventHandler(this.btnDeselectAll_Click);
            // 
            // btnSelectAll
            // 
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAll.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gradientPanel
            // 
            resources.ApplyResources(this.gradientPanel, "gradientPanel");
            this.gradientPanel.BackColor = System.Drawing.Color.SteelBlue;
            this.gradientPanel.Controls.Add(this.splitContainer);
            this.gradientPanel.Font = null;
            this.gradientPanel.GradientAngle = 90F;
            this.gradientPanel.GradientEndColor = System.Drawing.Color.SteelBlue;
            this.gradientPanel.GradientStartColor = System.Drawing.Color.SteelBlue;
            this.gradientPanel.Name = "gradientPanel";
            // 
            // FormEquipment
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gradientPanel);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEquipment";
            this.ShowInTaskbar = false;
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.gradientPanelDown.ResumeLayout(false);
            this.gradientPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
