using Alvilix.Controls;
using Alvilix.Controls.Vista;
using MivaLia.SelraLin;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.MivaLiaClient.ColorThemes;
using Resource = Alvilix.MivaLiaClient.Resources.Resource;

namespace Alvilix.MivaLiaClient
{
    public class FormColumns : Form
    {
        private ColumnList mColumnList;
        private DataGridView mDataGridView;
        private FormVehicles mFormVehicles;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GradientPanel gradientPanel;
        private ListView lvwColumns;
        private Label label1;
        private VistaButton btnClose;
        private VistaButton btnDown;
        private VistaButton btnUp;
        private Label label2;
        private ColumnHeader VISIBLE;
        private ColumnHeader COLUMN;
        private Label label3;
        private Label label4;

        public FormColumns(ColumnList aColumnList, FormVehicles aFormVehicles)
        {
            mColumnList = aColumnList;
            mFormVehicles = aFormVehicles;


            InitializeComponent();

            ApplyColorTheme();

            switch (aColumnList)
            {
                case ColumnList.Normal:
                    mDataGridView = aFormVehicles.DataGridView;
                    this.Text += string.Format(" {0}", Resource.WindowCaption_FormColumnsForMainList);
                    break;
                case ColumnList.Export:
                    mDataGridView = aFormVehicles.FormExport.DataGridView;
                    this.Text += string.Format(" {0}", Resource.WindowCaption_FormColumnsForExport);
                    break;
            }
            
        }
        
        private void FormColumns_Load(object sender, System.EventArgs e)
        {
            if (mColumnList == ColumnList.Normal)
            {
                using (Alvilix.ECDatabase.DbGETCOLUMNSORDERBYNORMAL lDbGETCOLUMNSORDERBYNORMAL = new
                    Alvilix.ECDatabase.DbGETCOLUMNSORDERBYNORMAL(Program.DBConnectionParameters))
                {
                    System.Data.DataTable dtColumns = lDbGETCOLUMNSORDERBYNORMAL.ExecuteDataTable();
                    FillListView(dtColumns);
                }
            }
            else
                if (mColumnList == ColumnList.Export)
            {
                using (Alvilix.ECDatabase.DbGETCOLUMNSORDERBYEXPORT lDbGETCOLUMNSORDERBYEXPORT = new
                    Alvilix.ECDatabase.DbGETCOLUMNSORDERBYEXPORT(Program.DBConnectionParameters))
                {
                    System.Data.DataTable dtColumns = lDbGETCOLUMNSORDERBYEXPORT.ExecuteDataTable();
                    FillListView(dtColumns);
                }
            }

            if (lvwColumns.Items.Count > 0) lvwColumns.Items[0].Selected = true; // default selected item
        }

        private void ApplyColorTheme()
        {
            ColorTheme.SetGradientPanel(gradientPanel);

            ColorTheme.SetFormIcon(this);
        }
        
        private void FillListView(System.Data.DataTable dtColumns)
        {
            int ciIndex;
            ListViewItem lLVI;
            foreach (System.Data.DataRow dr in dtColumns.Rows)
            {
                ciIndex = System.Convert.ToInt16(dr["ID"]);

                lLVI = new ListViewItem();
                lLVI.Text = "         ";
                lLVI.Checked = System.Convert.ToBoolean(dr["VISIBLE"]);
                lLVI.Tag = ciIndex;
                lLVI.SubItems.Add(dr["NAME"].ToString()); // Sub item 1
                lvwColumns.Items.Add(lLVI);
            }
        }
                                                
        private void btnDown_MouseDown(object sender, MouseEventArgs e)
        {
            if (lvwColumns.SelectedItems.Count == 0) return;
            mDataGridView.Columns[System.Convert.ToInt16(lvwColumns.SelectedItems[0].Tag)].DisplayIndex += 1;
            ShiftItem(1);
        }

        private void btnUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (lvwColumns.SelectedItems.Count == 0) return;
            mDataGridView.Columns[System.Convert.ToInt16(lvwColumns.SelectedItems[0].Tag)].DisplayIndex -= 1;
            ShiftItem(-1);
        }

        private void ShiftItem(int aShiftDistance)
        {
            ListViewItem lvi = (ListViewItem)lvwColumns.SelectedItems[0].Clone();
            int ciSelectedIndex = lvwColumns.SelectedItems[0].Index;
            lvwColumns.SelectedItems[0].Remove();
            lvwColumns.Items.Insert(ciSelectedIndex + aShiftDistance, lvi);
            lvi.Selected = true;
            lvi.Focused = true;
            // Mono's grid sorts two columns given the same display index in no fixed order, but
            // takes any index: there every column, in the list's order, is put after all the others.
            if (System.Type.GetType("Mono.Runtime") != null)
                foreach (ListViewItem lItem in lvwColumns.Items)
                    mDataGridView.Columns[System.Convert.ToInt16(lItem.Tag)].DisplayIndex = mDataGridView.Columns.Count + lItem.Index;
            switch (mColumnList)
            {
                case ColumnList.Export:
                    CommonMethods.SaveColumns(ColumnList.Export, mDataGridView);
                    break;
                case ColumnList.Normal:
                    CommonMethods.SaveColumns(ColumnList.Normal, mDataGridView);
                    break;
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void lvwColumns_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            int ciArrayIndex = System.Convert.ToInt16(lvwColumns.Items[e.Index].Tag);
            ColumnCode lColumnID = (ColumnCode)ciArrayIndex;
            bool lbVisible = System.Convert.ToBoolean(e.NewValue);

            switch (mColumnList)
            {
                case ColumnList.Export:
                    CommonMethods.UpdateExportColumn(lColumnID,
                        mDataGridView.Columns[ciArrayIndex].DisplayIndex,
                        mDataGridView.Columns[ciArrayIndex].Width,
                        lbVisible);
                    break;
                case ColumnList.Normal:
                    CommonMethods.UpdateNormalColumn(lColumnID,
                        mDataGridView.Columns[ciArrayIndex].DisplayIndex,
                        mDataGridView.Columns[ciArrayIndex].Width,
                        lbVisible);
                    Program.FormVehicles.Columns.FindColumn(lColumnID).Visible = lbVisible;
                    break;
            }

            KindCode lKindCode =
                ASUtils.GetSelectedComboItem<KindCode>(mFormVehicles.toolStripComboKind.ComboBox);
            
            if ((lColumnID == ColumnCode.TONAGE) && ((lKindCode != KindCode.Truck) && (lKindCode != KindCode.All) &&
                (lKindCode != KindCode.CarTrailer) && (lKindCode != KindCode.TruckTrailer) && (lKindCode != KindCode.SemiTrailer))) 
                return;

            if ((lColumnID == ColumnCode.TOTALWEIGHT) && ((lKindCode != KindCode.All) &&
                (lKindCode != KindCode.CarTrailer) && (lKindCode != KindCode.TruckTrailer) && (lKindCode != KindCode.SemiTrailer)))
                return;

            if ((lColumnID == ColumnCode.CURRENTPRICEWITHOUTDPH) ||
                (lColumnID == ColumnCode.PREFERREDPRICEWITHOUTDPH))
            {
                if ((lKindCode != KindCode.All) && (lKindCode != KindCode.UsefulCar) && (lKindCode != KindCode.Truck) &&
                    (lKindCode != KindCode.Bus) && (lKindCode != KindCode.Machine) &&
                    (lKindCode != KindCode.TruckTrailer) && (lKindCode != KindCode.SemiTrailer)) 
                    return;
            }

            if ((lColumnID == ColumnCode.COUNTOFDOORS) && ((lKindCode != KindCode.All) && (lKindCode != KindCode.Bus) &&
                (lKindCode != KindCode.Car) && (lKindCode != KindCode.LandRover) && (lKindCode != KindCode.UsefulCar)))
                return;

            if ((lColumnID == ColumnCode.COUNTOFSEATS) && ((lKindCode != KindCode.All) && (lKindCode != KindCode.Bus) &&
                (lKindCode != KindCode.Car) && (lKindCode != KindCode.HouseCar) && (lKindCode != KindCode.Truck) &&
                (lKindCode != KindCode.Caravan) && (lKindCode != KindCode.LandRover) && (lKindCode != KindCode.UsefulCar)))
                return;

            if ((lColumnID == ColumnCode.BODY) && ((lKindCode != KindCode.All) && (lKindCode != KindCode.Bus) &&
                (lKindCode != KindCode.Car) && (lKindCode != KindCode.CarTrailer) && (lKindCode != KindCode.HouseCar) && (lKindCode != KindCode.Truck) &&
                (lKindCode != KindCode.Machine) && (lKindCode != KindCode.Motorbike) && (lKindCode != KindCode.TruckTrailer) && (lKindCode != KindCode.SemiTrailer) &&
                (lKindCode != KindCode.LandRover) && (lKindCode != KindCode.UsefulCar)))
                return;

            if ((lColumnID == ColumnCode.ENGINEPOWERKW) || (lColumnID == ColumnCode.ENGINEPOWERPS) || (lColumnID == ColumnCode.FUEL))
            {
                if ((lKindCode != KindCode.All) && (lKindCode != KindCode.Bus) &&
                    (lKindCode != KindCode.Car) && (lKindCode != KindCode.HouseCar) && (lKindCode != KindCode.Truck) &&
                    (lKindCode != KindCode.Machine) && (lKindCode != KindCode.Motorbike) &&
                    (lKindCode != KindCode.LandRover) && (lKindCode != KindCode.UsefulCar))
                    return;
            }

            if ((lColumnID == ColumnCode.SWEPTVOLUME) && ((lKindCode != KindCode.All) && (lKindCode != KindCode.Bus) &&
                (lKindCode != KindCode.Car) && (lKindCode != KindCode.HouseCar) && (lKindCode != KindCode.Truck) &&
                (lKindCode != KindCode.Motorbike) && (lKindCode != KindCode.LandRover) && (lKindCode != KindCode.UsefulCar)))
                return;


            if ((lColumnID == ColumnCode.COLOR) || (lColumnID == ColumnCode.SERVICEBOOK)
                || (lColumnID == ColumnCode.FIRSTOWNER))
            {
                if ((lKindCode != KindCode.All) && (lKindCode != KindCode.Bus) &&
                    (lKindCode != KindCode.Car) && (lKindCode != KindCode.HouseCar) && (lKindCode != KindCode.Truck) &&
                    (lKindCode != KindCode.Caravan) && (lKindCode != KindCode.Motorbike) &&
                    (lKindCode != KindCode.LandRover) && (lKindCode != KindCode.UsefulCar))
                    return;
            }

            if ((lColumnID == ColumnCode.SPORT) && ((lKindCode != KindCode.All) && (lKindCode != KindCode.Car) && (lKindCode != KindCode.Motorbike)))
                return;


            mDataGridView.Columns[ciArrayIndex].Visible = lbVisible;
        }

        private void lvwColumns_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.ItemIndex == 0)
            {
                btnUp.Enabled = false;
                btnDown.Enabled = true;
            } 
            else
                if (e.ItemIndex == lvwColumns.Items.Count - 1)
            {
                btnUp.Enabled = true;
                btnDown.Enabled = false;
            }
            else
            {
                btnUp.Enabled = true;
                btnDown.Enabled = true;
            }
            lvwColumns.Focus();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormColumns));
            this.gradientPanel = new Alvilix.Controls.GradientPanel(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.btnDown = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.btnUp = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.lvwColumns = new System.Windows.Forms.ListView();
            this.VISIBLE = new System.Windows.Forms.ColumnHeader();
            this.COLUMN = new System.Windows.Forms.ColumnHeader();
            this.gradientPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gradientPanel
            // 
            resources.ApplyResources(this.gradientPanel, "gradientPanel");
            this.gradientPanel.Controls.Add(this.label4);
            this.gradientPanel.Controls.Add(this.label3);
            this.gradientPanel.Controls.Add(this.label2);
            this.gradientPanel.Controls.Add(this.label1);
            this.gradientPanel.Controls.Add(this.btnClose);
            this.gradientPanel.Controls.Add(this.btnDown);
            this.gradientPanel.Controls.Add(this.btnUp);
            this.gradientPanel.Controls.Add(this.lvwColumns);
            this.gradientPanel.GradientAngle = 0F;
            this.gradientPanel.GradientEndColor = System.Drawing.Color.SteelBlue;
            this.gradientPanel.GradientStartColor = System.Drawing.Color.White;
            this.gradientPanel.Name = "gradientPanel";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnDown.Name = "btnDown";
            this.btnDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseDown);
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnUp.Name = "btnUp";
            this.btnUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnUp_MouseDown);
            // 
            // lvwColumns
            // 
            resources.ApplyResources(this.lvwColumns, "lvwColumns");
            this.lvwColumns.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwColumns.CheckBoxes = true;
            this.lvwColumns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.VISIBLE,
            this.COLUMN});
            this.lvwColumns.FullRowSelect = true;
            this.lvwColumns.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwColumns.HideSelection = false;
            this.lvwColumns.MultiSelect = false;
            this.lvwColumns.Name = "lvwColumns";
            this.lvwColumns.UseCompatibleStateImageBehavior = false;
            this.lvwColumns.View = System.Windows.Forms.View.Details;
            this.lvwColumns.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvwColumns_ItemCheck);
            this.lvwColumns.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvwColumns_ItemSelectionChanged);
            // 
            // VISIBLE
            // 
            resources.ApplyResources(this.VISIBLE, "VISIBLE");
            // 
            // COLUMN
            // 
            resources.ApplyResources(this.COLUMN, "COLUMN");
            // 
            // FormColumns
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gradientPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormColumns";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormColumns_Load);
            this.gradientPanel.ResumeLayout(false);
            this.gradientPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
