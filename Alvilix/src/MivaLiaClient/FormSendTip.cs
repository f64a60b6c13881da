/*
 * Collects code list suggestions from the user and delivers them to support, either by a web
 * service mail call or by copying the text to the clipboard. The user picks a code list, types a
 * value and a remark, and adds each entry as a three-column row of lvwChanges. ValidateList runs
 * whenever a row is added or the e-mail text changes, and it enables the Send button only while
 * the e-mail passes and at least one row exists. PrepareMessage turns the name and all rows into
 * the text used both for sending and for the clipboard.
 */
using System;
using Alvilix.Common;
using System.Drawing;
using System.Windows.Forms;
using Alvilix.Controls;
using System.ComponentModel;
using Alvilix.Controls.Vista;
using System.Diagnostics;
using Alvilix.MivaLiaClient.Resources;
using Alvilix.MivaLiaClient.ColorThemes;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// Send user codelist form.
    /// </summary>
    public class FormSendTip : Form
    {
        #region Fields

        private IContainer components;
        private GradientPanel gradientPanel;
        private VistaButton btnClose;
        private VistaButton btnSend;
        private Label label1;
        private Label label4;
        private Label label3;
        private Label label2;
        private LinkLabel lblEmail;
        private VistaComboBox comboCodelist;
        private VistaTextBox txtRemark;
        private VistaTextBox txtValue;
        private Label label9;
        private ListView lvwChanges;
        private Label label8;
        private VistaTextBox txtEmail;
        private Label label7;
        private Label label6;
        private Label label5;
        private VistaButton btnAddToList;
        private Label label10;
        private Label label11;
        private ColumnHeader columnCodelist;
        private ColumnHeader columnValue;
        private ColumnHeader columnRemark;
        private ToolTip toolTipBalloon;
        private Label label12;
        private VistaTextBox txtName;
        private VistaButton btnCopyToClipboard;
        #endregion


        #region Constructor

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public FormSendTip()
        {
            // InitializeComponent must run first, because ApplyColorTheme works on gradientPanel
            // and that panel does not exist until then.
            InitializeComponent();
            ApplyColorTheme();
        }
        #endregion


        #region Events

        /// <summary>
        /// Event fired by click on 'Send' button.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            //check data is ok
            if (!ValidateList())
            {
                //show warning and break;
                MessageBox.Show(Resource.MessageBox_FormValidationFailed, Resource.WindowCaption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The body is built only after validation, so it always holds at least one row when it
            // is sent.
            string body = PrepareMessage(); //create mail body
            bool sendOk = false;

            // The busy box is disposed when the using block ends, so it stays up only during the
            // service call and the unexpected-error message.
            using (BusyBox busyBox = new BusyBox(this, Resource.BusyBoxState_SendingMessage, ColorTheme.Theme.BusyBoxColor))
            {
                Program.LogMessage("Sending e-mail message with user codelist...", LogTraceListener.DetailLevels.Medium);

                // If SendMail throws, sendOk keeps its false value. The user then sees the
                // unexpected-error message here and the general failure message below as well.
                try { sendOk = Program.ClientWS.SendMail(txtEmail.TextString, txtName.TextString, "support@vendor.example", 
                    Resource.AppMessage_EmailSubjectSendTip, body, "SEND_MAIL_KEY_PLACEHOLDER"); }
                catch (Exception ex) //catch unexpected exceptions
                {
                    Program.LogException(ex);
                    MessageBox.Show(Resource.MessageBox_SendingEmailUnexpectedError, Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            //if result is false, show error and break
            if (!sendOk)
            {
                //sending failed
                MessageBox.Show(Resource.MessageBox_SendingMessageError, Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The failure is logged after the user dismisses the message box.
                Program.LogMessage("Error by sending e-mail message with user codelist", LogTraceListener.DetailLevels.Medium);
                return;
            }

            //OK
            MessageBox.Show(Resource.MessageBox_MessageSentSuccessful, Resource.WindowCaption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            Program.LogMessage("E-mail message with user codelist sent successful", LogTraceListener.DetailLevels.Medium);
        }

        /// <summary>
        /// Prepare message.
        /// </summary>
        private string PrepareMessage()
        {
            // Starts with the intro built from the sender's name. With no rows, the result is the
            // intro alone, which the clipboard path can produce because it skips validation.
            string body = string.Format(Resource.AppMessage_EmailBodyIntroSendTip, txtName.TextString);
            foreach (ListViewItem item in lvwChanges.Items)
            {
                // Every row is created from a three-element array in btnAddToList_Click, so
                // sub-items 1 and 2 (value and remark) are always present.
                body += string.Format(Resource.AppMessage_EmailBodyContentSendTip, item.Text, item.SubItems[1].Text, item.SubItems[2].Text);
            }
            return body;
        }

        /// <summary>
        /// Event fired by click on 'Close' button.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close(); //close form normally
        }

        /// <summary>
        /// Event fired by click on 'Copy message to clipboard' button.
        /// </summary>
        private void btnCopyToClipboard_Click(object sender, EventArgs e)
        {
            // Copies the same text that btnSend_Click would mail, so the user can send it some
            // other way.
            Clipboard.SetText(PrepareMessage(), TextDataFormat.UnicodeText);
            MessageBox.Show(Resource.MessageBox_CopyingToClipboardSuccessful, Resource.WindowCaption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Event fired by click on 'MailTo' link.
        /// </summary>
        private void lblEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (Process process = new Process())
            {
                //start default mail program to send email
                process.StartInfo.FileName = string.Format(Resource.AppMessage_MailToSendTipText, "support@vendor.example"); //send mail to support
                // The formatted resource text is used as the file name of the process. The Process
                // object is disposed right after Start, but the started program keeps running.
                process.Start(); //start process
            }
        }

        /// <summary>
        /// Event fired by click on 'Add' button.
        /// </summary>
        private void btnAddToList_Click(object sender, EventArgs e)
        {
            //check data
            if (string.IsNullOrEmpty(txtValue.TextString))
            {
                // Only the value is required. An empty remark, or whatever the combo currently
                // shows, is accepted as it is.
                MessageBox.Show(Resource.MessageBox_CannotInsertEmptyValue, Resource.WindowCaption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //add to listview
            ListViewItem lvi = new ListViewItem(new string[] { comboCodelist.Text, txtValue.TextString, txtRemark.TextString });
            lvwChanges.Items.Add(lvi);
            // The chained assignment clears both value and remark. The combo keeps its selection,
            // so several values for one code list can be entered in a row.
            txtRemark.TextString = txtValue.TextString = string.Empty; //clear

            // Re-checks the form, which can enable Send now that the list has at least one row.
            ValidateList();
        }

        /// <summary>
        /// Event fired by text changed of e-mail textbox.
        /// </summary>
        private void txtEmail_TextChanged(object sender, EventArgs e)
        {
            ValidateList();
        }
        #endregion


        #region Private helpers

        /// <summary>
        /// Event fired by key down in listview.
        /// </summary>
        private void lvwChanges_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key other than Delete is ignored.
            if (e.KeyCode != Keys.Delete)
                return;

            //remove selected codelist
            if (lvwChanges.SelectedItems.Count > 0)
            {
                // MultiSelect is off, so at most one row is selected and index 0 is that row.
                lvwChanges.SelectedItems[0].Remove();
            }
        }

        /// <summary>
        /// Apply color theme to form.
        /// </summary>
        private void ApplyColorTheme()
        {
            ColorTheme.SetGradientPanel(gradientPanel);
            ColorTheme.SetFormIcon(this);
        }

        /// <summary>
        /// Check validity of data.
        /// </summary>
        /// <returns>True, when valid, otherwise false.</returns>
        private bool ValidateList()
        {
            // Both checks always run, so the e-mail box is colored and given its tooltip even when
            // the list is empty.
            bool valid = true; //assume valid

            //email
            if (string.IsNullOrEmpty(txtEmail.TextString))
            {
                // An empty address gets its own tooltip text, separate from the format error
                // below.
                txtEmail.BackColor = ColorTheme.Theme.InvalidColor;
                toolTipBalloon.SetToolTip(txtEmail, Resource.ValidationError_EmptyEmail);
                valid = false;
            }
            else if (!Validation.ValidateEmail(txtEmail.TextString))
            {
                txtEmail.BackColor = ColorTheme.Theme.InvalidColor;
                toolTipBalloon.SetToolTip(txtEmail, Resource.ValidationError_EmailInvalidFormat);
                valid = false;
            }
            else
            {
                txtEmail.BackColor = ColorTheme.Theme.ValidColor;
                // Clearing the tooltip removes the earlier validation hint once the address is
                // valid.
                toolTipBalloon.SetToolTip(txtEmail, string.Empty);
            }

            //number of items
            if (lvwChanges.Items.Count == 0)
            {
                // An empty list marks no control. It only keeps Send disabled and makes
                // btnSend_Click show the warning.
                valid = false;
            }

            // Send's enabled state always mirrors the result of the last validation.
            btnSend.Enabled = valid;
            return valid;
        }
        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, the gradient panel and the Vista buttons and combo that
            // were created with it, so disposing it releases them together.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSendTip));
            this.toolTipBalloon = new ToolTip(this.components);
            this.gradientPanel = new GradientPanel(this.components);
            this.btnCopyToClipboard = new VistaButton(this.components);
            this.label12 = new Label();
            this.txtName = new VistaTextBox();
            this.label11 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.lvwChanges = new ListView();
            this.columnCodelist = new ColumnHeader();
            this.columnValue = new ColumnHeader();
            this.columnRemark = new ColumnHeader();
            this.label8 = new Label();
            this.txtEmail = new VistaTextBox();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.btnAddToList = new VistaButton(this.components);
            this.txtRemark = new VistaTextBox();
            this.txtValue = new VistaTextBox();
            this.comboCodelist = new VistaComboBox(this.components);
            this.lblEmail = new LinkLabel();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnClose = new VistaButton(this.components);
            this.btnSend = new VistaButton(this.components);
            this.gradientPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTipBalloon
            // 
            this.toolTipBalloon.AutomaticDelay = 0;
            // Mono's ToolTip throws from its timer when a tip is shown with an AutoPopDelay of 0.
            this.toolTipBalloon.AutoPopDelay = 5000;
            this.toolTipBalloon.InitialDelay = 0;
            this.toolTipBalloon.IsBalloon = true;
            this.toolTipBalloon.ReshowDelay = 0;
            this.toolTipBalloon.ShowAlways = true;
            this.toolTipBalloon.ToolTipTitle = "Validační chyba";
            // 
            // gradientPanel
            // 
            this.gradientPanel.AccessibleDescription = null;
            this.gradientPanel.AccessibleName = null;
            resources.ApplyResources(this.gradientPanel, "gradientPanel");
            this.gradientPanel.BackgroundImage = null;
            this.gradientPanel.Controls.Add(this.btnCopyToClipboard);
            this.gradientPanel.Controls.Add(this.label12);
            this.gradientPanel.Controls.Add(this.txtName);
            this.gradientPanel.Controls.Add(this.label11);
            this.gradientPanel.Controls.Add(this.label10);
            this.gradientPanel.Controls.Add(this.label9);
            this.gradientPanel.Controls.Add(this.lvwChanges);
            this.gradientPanel.Controls.Add(this.label8);
            this.gradientPanel.Controls.Add(this.txtEmail);
            this.gradientPanel.Controls.Add(this.label7);
            this.gradientPanel.Controls.Add(this.label6);
            this.gradientPanel.Controls.Add(this.label5);
            this.gradientPanel.Controls.Add(this.btnAddToList);
            this.gradientPanel.Controls.Add(this.txtRemark);
            this.gradientPanel.Controls.Add(this.txtValue);
            this.gradientPanel.Controls.Add(this.comboCodelist);
            this.gradientPanel.Controls.Add(this.lblEmail);
            this.gradientPanel.Controls.Add(this.label4);
            this.gradientPanel.Controls.Add(this.label3);
            this.gradientPanel.Controls.Add(this.label2);
            this.gradientPanel.Controls.Add(this.label1);
            this.gradientPanel.Controls.Add(this.btnClose);
            this.gradientPanel.Controls.Add(this.btnSend);
            this.gradientPanel.Font = null;
            this.gradientPanel.GradientAngle = 0F;
            this.gradientPanel.GradientEndColor = Color.SteelBlue;
            this.gradientPanel.GradientStartColor = Color.White;
            this.gradientPanel.Name = "gradientPanel";
            this.toolTipBalloon.SetToolTip(this.gradientPanel, resources.GetString("gradientPanel.ToolTip"));
            // 
            // btnCopyToClipboard
            // 
            this.btnCopyToClipboard.AccessibleDescription = null;
            this.btnCopyToClipboard.AccessibleName = null;
            resources.ApplyResources(this.btnCopyToClipboard, "btnCopyToClipboard");
            this.btnCopyToClipboard.BackColor = Color.Transparent;
            this.btnCopyToClipboard.BackgroundImage = null;
            this.btnCopyToClipboard.ButtonColor = Color.LightSteelBlue;
            this.btnCopyToClipboard.Font = null;
            this.btnCopyToClipboard.Name = "btnCopyToClipboard";
            this.toolTipBalloon.SetToolTip(this.btnCopyToClipboard, resources.GetString("btnCopyToClipboard.ToolTip"));
            this.btnCopyToClipboard.Click += new EventHandler(this.btnCopyToClipboard_Click);
            // 
            // label12
            // 
            this.label12.AccessibleDescription = null;
            this.label12.AccessibleName = null;
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = Color.Transparent;
            this.label12.Font = null;
            this.label12.Name = "label12";
            this.toolTipBalloon.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            // 
            // txtName
            // 
            this.txtName.AccessibleDescription = null;
            this.txtName.AccessibleName = null;
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.BackColor = Color.LightSkyBlue;
            this.txtName.BackgroundImage = null;
            this.txtName.ForeColor = SystemColors.WindowText;
            this.txtName.Lines = new string[0];
            this.txtName.MaxLenght = 100;
            this.txtName.Multiline = false;
            this.txtName.Name = "txtName";
            this.txtName.PasswordChar = '\0';
            this.txtName.ReadOnly = false;
            this.txtName.ScrollBars = ScrollBars.None;
            this.txtName.TextAreaBackground = Color.White;
            this.txtName.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtName, resources.GetString("txtName.ToolTip"));
            // 
            // label11
            // 
            this.label11.AccessibleDescription = null;
            this.label11.AccessibleName = null;
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = Color.Transparent;
            this.label11.Font = null;
            this.label11.Name = "label11";
            this.toolTipBalloon.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = Color.Transparent;
            this.label10.Name = "label10";
            this.toolTipBalloon.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = Color.Transparent;
            this.label9.Font = null;
            this.label9.Name = "label9";
            this.toolTipBalloon.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // lvwChanges
            // 
            this.lvwChanges.AccessibleDescription = null;
            this.lvwChanges.AccessibleName = null;
            resources.ApplyResources(this.lvwChanges, "lvwChanges");
            this.lvwChanges.BackColor = Color.White;
            this.lvwChanges.BackgroundImage = null;
            this.lvwChanges.BorderStyle = BorderStyle.FixedSingle;
            this.lvwChanges.Columns.AddRange(new ColumnHeader[] {
            this.columnCodelist,
            this.columnValue,
            this.columnRemark});
            this.lvwChanges.Font = null;
            this.lvwChanges.FullRowSelect = true;
            this.lvwChanges.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvwChanges.MultiSelect = false;
            this.lvwChanges.Name = "lvwChanges";
            this.toolTipBalloon.SetToolTip(this.lvwChanges, resources.GetString("lvwChanges.ToolTip"));
            this.lvwChanges.UseCompatibleStateImageBehavior = false;
            this.lvwChanges.View = View.Details;
            this.lvwChanges.KeyDown += new KeyEventHandler(this.lvwChanges_KeyDown);
            // 
            // columnCodelist
            // 
            resources.ApplyResources(this.columnCodelist, "columnCodelist");
            // 
            // columnValue
            // 
            resources.ApplyResources(this.columnValue, "columnValue");
            // 
            // columnRemark
            // 
            resources.ApplyResources(this.columnRemark, "columnRemark");
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = Color.Transparent;
            this.label8.Font = null;
            this.label8.Name = "label8";
            this.toolTipBalloon.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // txtEmail
            // 
            this.txtEmail.AccessibleDescription = null;
            this.txtEmail.AccessibleName = null;
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.BackColor = Color.LightSkyBlue;
            this.txtEmail.BackgroundImage = null;
            this.txtEmail.ForeColor = SystemColors.WindowText;
            this.txtEmail.Lines = new string[0];
            this.txtEmail.MaxLenght = 255;
            this.txtEmail.Multiline = false;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.PasswordChar = '\0';
            this.txtEmail.ReadOnly = false;
            this.txtEmail.ScrollBars = ScrollBars.None;
            this.txtEmail.TextAreaBackground = Color.White;
            this.txtEmail.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtEmail, resources.GetString("txtEmail.ToolTip"));
            this.txtEmail.TextChanged += new EventHandler(this.txtEmail_TextChanged);
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = Color.Transparent;
            this.label7.Font = null;
            this.label7.Name = "label7";
            this.toolTipBalloon.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = null;
            this.label6.Name = "label6";
            this.toolTipBalloon.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = null;
            this.label5.Name = "label5";
            this.toolTipBalloon.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // btnAddToList
            // 
            this.btnAddToList.AccessibleDescription = null;
            this.btnAddToList.AccessibleName = null;
            resources.ApplyResources(this.btnAddToList, "btnAddToList");
            this.btnAddToList.BackColor = Color.Transparent;
            this.btnAddToList.BackgroundImage = null;
            this.btnAddToList.ButtonColor = Color.LightSteelBlue;
            this.btnAddToList.Font = null;
            this.btnAddToList.Name = "btnAddToList";
            this.toolTipBalloon.SetToolTip(this.btnAddToList, resources.GetString("btnAddToList.ToolTip"));
            this.btnAddToList.Click += new EventHandler(this.btnAddToList_Click);
            // 
            // txtRemark
            // 
            this.txtRemark.AccessibleDescription = null;
            this.txtRemark.AccessibleName = null;
            resources.ApplyResources(this.txtRemark, "txtRemark");
            this.txtRemark.BackColor = Color.LightSkyBlue;
            this.txtRemark.BackgroundImage = null;
            this.txtRemark.ForeColor = SystemColors.WindowText;
            this.txtRemark.Lines = new string[0];
            this.txtRemark.MaxLenght = 1000;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.PasswordChar = '\0';
            this.txtRemark.ReadOnly = false;
            this.txtRemark.ScrollBars = ScrollBars.None;
            this.txtRemark.TextAreaBackground = Color.White;
            this.txtRemark.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtRemark, resources.GetString("txtRemark.ToolTip"));
            // 
            // txtValue
            // 
            this.txtValue.AccessibleDescription = null;
            this.txtValue.AccessibleName = null;
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.BackColor = Color.LightSkyBlue;
            this.txtValue.BackgroundImage = null;
            this.txtValue.ForeColor = SystemColors.WindowText;
            this.txtValue.Lines = new string[0];
            this.txtValue.MaxLenght = 100;
            this.txtValue.Multiline = false;
            this.txtValue.Name = "txtValue";
            this.txtValue.PasswordChar = '\0';
            this.txtValue.ReadOnly = false;
            this.txtValue.ScrollBars = ScrollBars.None;
            this.txtValue.TextAreaBackground = Color.White;
            this.txtValue.TextString = "";
            this.toolTipBalloon.SetToolTip(this.txtValue, resources.GetString("txtValue.ToolTip"));
            // 
            // comboCodelist
            // 
            this.comboCodelist.AccessibleDescription = null;
            this.comboCodelist.AccessibleName = null;
            resources.ApplyResources(this.comboCodelist, "comboCodelist");
            this.comboCodelist.BackColor = Color.White;
            this.comboCodelist.BackgroundImage = null;
            this.comboCodelist.ComboBoxColor = Color.LightSkyBlue;
            this.comboCodelist.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboCodelist.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboCodelist.FocusColor = Color.LightSteelBlue;
            this.comboCodelist.FormattingEnabled = true;
            this.comboCodelist.ImageList = null;
            this.comboCodelist.Items.AddRange(new object[] {
            resources.GetString("comboCodelist.Items"),
            resources.GetString("comboCodelist.Items1"),
            resources.GetString("comboCodelist.Items2"),
            resources.GetString("comboCodelist.Items3"),
            resources.GetString("comboCodelist.Items4"),
            resources.GetString("comboCodelist.Items5"),
            resources.GetString("comboCodelist.Items6"),
            resources.GetString("comboCodelist.Items7"),
            resources.GetString("comboCodelist.Items8"),
            resources.GetString("comboCodelist.Items9"),
            resources.GetString("comboCodelist.Items10"),
            resources.GetString("comboCodelist.Items11"),
            resources.GetString("comboCodelist.Items12"),
            resources.GetString("comboCodelist.Items13"),
            resources.GetString("comboCodelist.Items14")});
            this.comboCodelist.Name = "comboCodelist";
            this.toolTipBalloon.SetToolTip(this.comboCodelist, resources.GetString("comboCodelist.ToolTip"));
            // 
            // lblEmail
            // 
            this.lblEmail.AccessibleDescription = null;
            this.lblEmail.AccessibleName = null;
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.BackColor = Color.Transparent;
            this.lblEmail.ForeColor = Color.White;
            this.lblEmail.LinkColor = Color.MediumBlue;
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.TabStop = true;
            this.toolTipBalloon.SetToolTip(this.lblEmail, resources.GetString("lblEmail.ToolTip"));
            this.lblEmail.VisitedLinkColor = Color.SlateBlue;
            this.lblEmail.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblEmail_LinkClicked);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = Color.Transparent;
            this.label4.Name = "label4";
            this.toolTipBalloon.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = Color.Transparent;
            this.label3.Name = "label3";
            this.toolTipBalloon.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = Color.Transparent;
            this.label2.Name = "label2";
            this.toolTipBalloon.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Transparent;
            this.label1.Name = "label1";
            this.toolTipBalloon.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = null;
            this.btnClose.AccessibleName = null;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BackgroundImage = null;
            this.btnClose.ButtonColor = Color.LightSteelBlue;
            this.btnClose.Font = null;
            this.btnClose.Name = "btnClose";
            this.toolTipBalloon.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnSend
            // 
            this.btnSend.AccessibleDescription = null;
            this.btnSend.AccessibleName = null;
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.BackColor = Color.Transparent;
            this.btnSend.BackgroundImage = null;
            this.btnSend.ButtonColor = Color.LightSteelBlue;
            this.btnSend.Font = null;
            this.btnSend.Name = "btnSend";
            this.toolTipBalloon.SetToolTip(this.btnSend, resources.GetString("btnSend.ToolTip"));
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // 
            // FormSendTip
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.gradientPanel);
            this.Font = null;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSendTip";
            this.ShowInTaskbar = false;
            this.toolTipBalloon.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.gradientPanel.ResumeLayout(false);
            this.gradientPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
