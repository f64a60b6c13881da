/*
 * Shows a modal dialog where the user ticks equipment items of one kind, loaded from the database.
 * The kind constructor runs a query, adds one row per result to a flow layout panel (a check box
 * whose Tag holds the ID, then a label with the name), and shrinks the form to fit. ShowEquipment
 * ticks the boxes whose IDs are in a given collection and then shows the dialog. The select,
 * deselect and invert buttons change only the check boxes. OK rebuilds EquipmentList from the
 * ticked rows, pairing each box with the label after it, so that list is meant to be read after
 * ShowEquipment returns OK.
 */
namespace Alvilix.MivaLiaClient
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Alvilix.Controls.Vista;
    using Alvilix.ECDatabase;
    using Alvilix.MivaLiaClient.ColorThemes;
    using MivaLia.SelraLin;
    using MivaLia.SelraLin.MotoStructures;

    public partial class FormEquipment : Form
    {
        private KindCode mKind;
        /// <summary>
        /// Holds the result of the last OK click. It starts empty and is cleared and refilled only
        /// in btnOK_Click, so Close leaves the earlier result in place.
        /// </summary>
        private EquipmentCollection mEquipmentList = new EquipmentCollection();
        private Alvilix.Controls.GradientPanel gradientPanel;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.FlowLayoutPanel layoutPanel;
        private Alvilix.Controls.GradientPanel gradientPanelDown;
        private VistaButton btnInvertSelection;
        private VistaButton btnDeselectAll;
        private VistaButton btnSelectAll;
        private VistaButton btnOK;
        private VistaButton btnClose;
        
        public FormEquipment()
        {
            this.InitializeComponent();
            this.ApplyColorTheme();
        }
        
        public FormEquipment(KindCode aKind)
        {
            this.InitializeComponent();
            this.ApplyColorTheme();
            this.mKind = aKind;
            this.Width = 300;
            this.Height = 700;
            // These track the furthest right and bottom pixel reached by any row, for the resize
            // step below.
            int i_Width = 0;
            int i_Height = 0;
            using (DbGETEQUIPMENTBYKIND dbmethod = new DbGETEQUIPMENTBYKIND(Program.DBConnectionParameters))
            {
                // The enum value is passed as its integer code in the KIND parameter.
                dbmethod.KIND = Convert.ToInt32(aKind);
                DataTable dtbl = dbmethod.ExecuteDataTable();
                // clean layout panel control list
                this.layoutPanel.Controls.Clear();
                foreach (DataRow row in dtbl.Rows)
                {
                    VistaCheckBox vistaCheckBox = new VistaCheckBox();
                    // The ID is stored as an int in Tag. ShowEquipment and btnOK_Click read it
                    // back with Convert.ToInt32.
                    vistaCheckBox.Tag = Convert.ToInt32(row["ID"]);
                    vistaCheckBox.AutoSize = true;
                    vistaCheckBox.BaseColor = Color.Black;
                    vistaCheckBox.ForeColor = Color.Black;
                    vistaCheckBox.CheckColor = Color.Black;
                    vistaCheckBox.CheckBoxColor = Color.White;
                    vistaCheckBox.CheckedBackgroundColor = Color.White;
                    vistaCheckBox.BackColor = Color.Transparent;
                    vistaCheckBox.CheckAlign = ContentAlignment.MiddleLeft;
                    vistaCheckBox.FlatStyle = FlatStyle.Flat;
                    Label lb = new Label();
                    lb.Text = row["NAME"].ToString();
                    lb.AutoSize = false;
                    lb.Width = 240;
                    lb.ForeColor = Color.White;
                    lb.BackColor = Color.Transparent;
                    lb.TextAlign = ContentAlignment.MiddleLeft;
                    // The label is 6 pixels shorter than the check box, so the check box sets each
                    // row's height.
                    lb.Height = vistaCheckBox.Height - 6;
                    this.layoutPanel.Controls.Add(vistaCheckBox);
                    this.layoutPanel.Controls.Add(lb);
                    // The flow break after the label ends the row. This keeps the control order
                    // strictly box, label, box, label, which btnOK_Click relies on.
                    this.layoutPanel.SetFlowBreak(lb, true);
                    // The panel lays out each control as it is added, so Location is read here.
                    // The label's right edge sets the width; the check box sets the height.
                    if (lb.Location.X + lb.Width > i_Width)
                        i_Width = lb.Location.X + lb.Width;
                    if (vistaCheckBox.Location.Y + vistaCheckBox.Height > i_Height)
                        i_Height = vistaCheckBox.Location.Y + vistaCheckBox.Height;
                }
            }
            // perform size enhancements
            {
                int n_desired = 50; // additional borders
                // The form only shrinks from 300x700 and never grows. If the rows reach
                // 180, the width becomes 230, or MinimumSize.Width if 180 is below it. With no
                // rows both extents stay 0.
                if (this.Width > i_Width + n_desired)
                {
                    if (i_Width >= this.MinimumSize.Width)
                        this.Width = i_Width + n_desired;
                    else
                        this.Width = this.MinimumSize.Width;
                }
                // The height allowance adds the fixed bottom button panel and the splitter to the
                // 50-pixel border. For example, with a 60-pixel panel and a 4-pixel splitter, rows
                // reaching 400 give a height of 514.
                n_desired += this.splitContainer.Panel2.Height + this.splitContainer.SplitterWidth;
                if (this.Height > i_Height + n_desired)
                {
                    if (i_Height >= this.MinimumSize.Height)
                        this.Height = i_Height + n_desired;
                    else
                        this.Height = this.MinimumSize.Height;
                }
            }
        }
        
        public DialogResult ShowEquipment(EquipmentCollection aCurrentEquipment, IWin32Window aOwner)
        {
            // An index loop is used so the first control can be told apart from the rest.
            for (int i = 0; i < this.layoutPanel.Controls.Count; i++)
            {
                Control ctl = this.layoutPanel.Controls[i];
                if (ctl is CheckBox)
                {
                    CheckBox chb = ctl as CheckBox;
                    // Focus goes to the first box only when control 0 is a check box. That holds
                    // whenever the constructor added at least one row.
                    if (i == 0)
                        chb.Select();
                    // Every box is set, both true and false, so ticks left from an earlier showing
                    // of the same form are replaced by the given collection.
                    chb.Checked = aCurrentEquipment.HasEquipmentID(Convert.ToInt32(chb.Tag));
                }
            }
            // This blocks until a button handler sets DialogResult, then returns that value.
            return this.ShowDialog(aOwner);
        }
        
        private void ApplyColorTheme()
        {
            ColorTheme.SetControlBackColor(this.gradientPanel);
            ColorTheme.SetGradientPanel(this.gradientPanelDown, true);
            ColorTheme.SetFormIcon(this);
        }
        
        public EquipmentCollection EquipmentList
        {
            get { return this.mEquipmentList; }
        }
        
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it. EquipmentList is not touched.
            this.DialogResult = DialogResult.Cancel;
        }
        
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Clearing first makes the list hold only the current selection, with no entries left
            // from an earlier OK.
            this.mEquipmentList.Clear();
            int i = 0;
            foreach (Control ctl in this.layoutPanel.Controls)
            {
                if (ctl is CheckBox)
                {
                    CheckBox chb = ctl as CheckBox;
                    if (chb.Checked)
                    {
                        // control in i+1 is Label
                        String lEquipmentName = (this.layoutPanel.Controls[i+1] as Label).Text;
                        this.mEquipmentList.Add(new Equipment(Convert.ToInt32(chb.Tag), lEquipmentName));
                    }
                }
                // i is advanced for labels too, so it always matches the foreach position in
                // Controls.
                i++;
            }
            // Sets the OK result only after the list is rebuilt, so the caller sees the new
            // selection.
            this.DialogResult = DialogResult.OK;
        }
        
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // check all checkboxes
            foreach (Control ctl in this.layoutPanel.Controls)
            {
                // The labels are skipped. These changes reach EquipmentList only when OK is
                // clicked.
                if (ctl is CheckBox)
                {
                    (ctl as CheckBox).Checked = true;
                }
            }
        }
        
        private void btnDeselectAll_Click(object sender, EventArgs e)
        {
            // uncheck all checkboxes
            foreach (Control ctl in this.layoutPanel.Controls)
            {
                if (ctl is CheckBox)
                {
                    (ctl as CheckBox).Checked = false;
                }
            }
        }
        
        private void btnInvertSelection_Click(object sender, EventArgs e)
        {
            // invert all checkboxes
            foreach (Control ctl in this.layoutPanel.Controls)
            {
                // Flips each box on its own, so boxes that were ticked become unticked and the
                // others become ticked.
                if (ctl is CheckBox)
                {
                    (ctl as CheckBox).Checked = !(ctl as CheckBox).Checked;
                }
            }
        }
    }
}
