namespace Alvilix.MivaLiaClient
{
    partial class FormUserRegistration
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
        /// Places a caption and its field on the panel: the caption at (aX, aY), the field beside it.
        /// </summary>
        private void PlaceField(System.Windows.Forms.Label aLabel, string aCaption, System.Windows.Forms.Control aField, int aX, int aY, int aFieldWidth, int aFieldHeight)
        {
            aLabel.AutoSize = false;
            aLabel.BackColor = System.Drawing.Color.Transparent;
            aLabel.Location = new System.Drawing.Point(aX, aY + 3);
            aLabel.Size = new System.Drawing.Size(120, 16);
            aLabel.Text = aCaption;
            aField.Location = new System.Drawing.Point(aX + 124, aY);
            aField.Size = new System.Drawing.Size(aFieldWidth, aFieldHeight);
            this.gradientPanel.Controls.Add(aLabel);
            this.gradientPanel.Controls.Add(aField);
        }

        private Alvilix.Controls.Vista.VistaTextBox NewTextBox(int aMaxLength)
        {
            Alvilix.Controls.Vista.VistaTextBox lTextBox = new Alvilix.Controls.Vista.VistaTextBox();
            lTextBox.BackColor = System.Drawing.Color.LightSkyBlue;
            lTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            lTextBox.Lines = new string[0];
            lTextBox.MaxLenght = aMaxLength;
            lTextBox.Multiline = false;
            lTextBox.ReadOnly = false;
            lTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            lTextBox.TextAreaBackground = System.Drawing.Color.White;
            lTextBox.TextString = "";
            return lTextBox;
        }

        private System.Windows.Forms.ComboBox NewComboBox()
        {
            System.Windows.Forms.ComboBox lComboBox = new System.Windows.Forms.ComboBox();
            lComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            return lComboBox;
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gradientPanel = new Alvilix.Controls.GradientPanel(this.components);
            this.gradientPanelDown = new Alvilix.Controls.GradientPanel(this.components);
            this.toolTipBalloon = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialogLogo = new System.Windows.Forms.OpenFileDialog();
            this.txtZLORName = NewTextBox(100);
            this.txtOwnName = NewTextBox(100);
            this.txtIC = NewTextBox(8);
            this.txtStreet = NewTextBox(100);
            this.txtDescriptionNumber = NewTextBox(10);
            this.txtOrientationNumber = NewTextBox(10);
            this.cmbRegion = NewComboBox();
            this.cmbCity = NewComboBox();
            this.cmbTown = NewComboBox();
            this.txtPSC = NewTextBox(6);
            this.txtContactPerson = NewTextBox(100);
            this.txtContactPersonFunc = NewTextBox(50);
            this.txtPhones = NewTextBox(200);
            this.txtFaxes = NewTextBox(200);
            this.txtEmails = NewTextBox(300);
            this.txtWWW = NewTextBox(500);
            this.chlActivities = new System.Windows.Forms.CheckedListBox();
            this.txtOtherInformations = NewTextBox(500);
            this.txtPeriodicalContacts = NewTextBox(500);
            this.txtUserName = NewTextBox(15);
            this.txtPassword = NewTextBox(15);
            this.txtVerifyPassword = NewTextBox(15);
            this.lblZLORName = new System.Windows.Forms.Label();
            this.lblOwnName = new System.Windows.Forms.Label();
            this.lblIC = new System.Windows.Forms.Label();
            this.lblStreet = new System.Windows.Forms.Label();
            this.lblDescriptionNumber = new System.Windows.Forms.Label();
            this.lblOrientationNumber = new System.Windows.Forms.Label();
            this.lblRegion = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblTown = new System.Windows.Forms.Label();
            this.lblPSC = new System.Windows.Forms.Label();
            this.lblContactPerson = new System.Windows.Forms.Label();
            this.lblContactPersonFunc = new System.Windows.Forms.Label();
            this.lblPhones = new System.Windows.Forms.Label();
            this.lblFaxes = new System.Windows.Forms.Label();
            this.lblEmails = new System.Windows.Forms.Label();
            this.lblWWW = new System.Windows.Forms.Label();
            this.lblActivities = new System.Windows.Forms.Label();
            this.lblOtherInformations = new System.Windows.Forms.Label();
            this.lblPeriodicalContacts = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblVerifyPassword = new System.Windows.Forms.Label();
            this.lblLogo = new System.Windows.Forms.Label();
            this.pictureLogo = new System.Windows.Forms.PictureBox();
            this.btnInsertLogo = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.btnDeleteLogo = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.chkServiceConditions = new System.Windows.Forms.CheckBox();
            this.linkServiceConditions = new System.Windows.Forms.LinkLabel();
            this.btnReadRegistration = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.btnRegister = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.btnStorno = new Alvilix.Controls.Vista.VistaButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).BeginInit();
            this.gradientPanel.SuspendLayout();
            this.gradientPanelDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // gradientPanel
            // 
            this.gradientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel.GradientAngle = 0F;
            this.gradientPanel.GradientEndColor = System.Drawing.Color.SteelBlue;
            this.gradientPanel.GradientStartColor = System.Drawing.Color.White;
            this.gradientPanel.Name = "gradientPanel";
            // 
            // company (left column)
            // 
            PlaceField(this.lblZLORName, "Company name:", this.txtZLORName, 12, 12, 230, 22);
            PlaceField(this.lblOwnName, "Trade name:", this.txtOwnName, 12, 40, 230, 22);
            PlaceField(this.lblIC, "Company ID (IC):", this.txtIC, 12, 68, 100, 22);
            PlaceField(this.lblStreet, "Street:", this.txtStreet, 12, 96, 230, 22);
            PlaceField(this.lblDescriptionNumber, "House number:", this.txtDescriptionNumber, 12, 124, 70, 22);
            PlaceField(this.lblOrientationNumber, "Orientation number:", this.txtOrientationNumber, 12, 152, 70, 22);
            PlaceField(this.lblRegion, "Region:", this.cmbRegion, 12, 180, 230, 21);
            PlaceField(this.lblCity, "City:", this.cmbCity, 12, 208, 230, 21);
            PlaceField(this.lblTown, "Town:", this.cmbTown, 12, 236, 230, 21);
            PlaceField(this.lblPSC, "Postal code:", this.txtPSC, 12, 264, 70, 22);
            this.cmbRegion.SelectedIndexChanged += new System.EventHandler(this.cmbRegion_SelectedIndexChanged);
            this.cmbCity.SelectedIndexChanged += new System.EventHandler(this.cmbCity_SelectedIndexChanged);
            // 
            // contacts (right column)
            // 
            PlaceField(this.lblContactPerson, "Contact person:", this.txtContactPerson, 384, 12, 230, 22);
            PlaceField(this.lblContactPersonFunc, "Function:", this.txtContactPersonFunc, 384, 40, 230, 22);
            PlaceField(this.lblPhones, "Phones:", this.txtPhones, 384, 68, 230, 22);
            PlaceField(this.lblFaxes, "Faxes:", this.txtFaxes, 384, 96, 230, 22);
            PlaceField(this.lblEmails, "E-mails:", this.txtEmails, 384, 124, 230, 22);
            PlaceField(this.lblWWW, "Web:", this.txtWWW, 384, 152, 230, 22);
            PlaceField(this.lblActivities, "Activities:", this.chlActivities, 384, 180, 230, 106);
            this.chlActivities.CheckOnClick = true;
            this.chlActivities.IntegralHeight = false;
            // 
            // other information
            // 
            this.txtOtherInformations.Multiline = true;
            this.txtOtherInformations.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPeriodicalContacts.Multiline = true;
            this.txtPeriodicalContacts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            PlaceField(this.lblOtherInformations, "Other information:", this.txtOtherInformations, 12, 296, 230, 56);
            PlaceField(this.lblPeriodicalContacts, "Periodical contacts:", this.txtPeriodicalContacts, 384, 296, 230, 56);
            // 
            // account
            // 
            this.txtPassword.PasswordChar = '●';
            this.txtVerifyPassword.PasswordChar = '●';
            PlaceField(this.lblUserName, "User name:", this.txtUserName, 12, 364, 140, 22);
            PlaceField(this.lblPassword, "Password:", this.txtPassword, 12, 392, 140, 22);
            PlaceField(this.lblVerifyPassword, "Password again:", this.txtVerifyPassword, 12, 420, 140, 22);
            // 
            // chkServiceConditions
            // 
            this.chkServiceConditions.AutoSize = true;
            this.chkServiceConditions.BackColor = System.Drawing.Color.Transparent;
            this.chkServiceConditions.Location = new System.Drawing.Point(12, 452);
            this.chkServiceConditions.Name = "chkServiceConditions";
            this.chkServiceConditions.Text = "I agree to the service conditions";
            this.gradientPanel.Controls.Add(this.chkServiceConditions);
            // 
            // linkServiceConditions
            // 
            this.linkServiceConditions.AutoSize = true;
            this.linkServiceConditions.BackColor = System.Drawing.Color.Transparent;
            this.linkServiceConditions.Location = new System.Drawing.Point(230, 454);
            this.linkServiceConditions.Name = "linkServiceConditions";
            this.linkServiceConditions.Text = "Service conditions";
            this.linkServiceConditions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkServiceConditions_LinkClicked);
            this.gradientPanel.Controls.Add(this.linkServiceConditions);
            // 
            // logo
            // 
            this.pictureLogo.BackColor = System.Drawing.Color.White;
            this.pictureLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureLogo.TabStop = false;
            PlaceField(this.lblLogo, "Logo:", this.pictureLogo, 384, 364, 130, 78);
            this.btnInsertLogo.BackColor = System.Drawing.Color.Transparent;
            this.btnInsertLogo.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnInsertLogo.Location = new System.Drawing.Point(644, 364);
            this.btnInsertLogo.Name = "btnInsertLogo";
            this.btnInsertLogo.Size = new System.Drawing.Size(94, 26);
            this.btnInsertLogo.Text = "Insert logo";
            this.btnInsertLogo.Click += new System.EventHandler(this.btnInsertLogo_Click);
            this.gradientPanel.Controls.Add(this.btnInsertLogo);
            this.btnDeleteLogo.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteLogo.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnDeleteLogo.Location = new System.Drawing.Point(644, 396);
            this.btnDeleteLogo.Name = "btnDeleteLogo";
            this.btnDeleteLogo.Size = new System.Drawing.Size(94, 26);
            this.btnDeleteLogo.Text = "Delete logo";
            this.btnDeleteLogo.Click += new System.EventHandler(this.btnDeleteLogo_Click);
            this.gradientPanel.Controls.Add(this.btnDeleteLogo);
            // 
            // openFileDialogLogo
            // 
            this.openFileDialogLogo.Filter = "Images|*.jpg;*.jpeg;*.png;*.gif;*.bmp";
            // 
            // gradientPanelDown
            // 
            this.gradientPanelDown.Controls.Add(this.btnReadRegistration);
            this.gradientPanelDown.Controls.Add(this.btnRegister);
            this.gradientPanelDown.Controls.Add(this.btnStorno);
            this.gradientPanelDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gradientPanelDown.GradientAngle = 90F;
            this.gradientPanelDown.GradientEndColor = System.Drawing.Color.White;
            this.gradientPanelDown.GradientStartColor = System.Drawing.Color.SteelBlue;
            this.gradientPanelDown.Name = "gradientPanelDown";
            this.gradientPanelDown.Size = new System.Drawing.Size(750, 44);
            // 
            // btnReadRegistration
            // 
            this.btnReadRegistration.BackColor = System.Drawing.Color.Transparent;
            this.btnReadRegistration.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnReadRegistration.Location = new System.Drawing.Point(12, 8);
            this.btnReadRegistration.Name = "btnReadRegistration";
            this.btnReadRegistration.Size = new System.Drawing.Size(210, 28);
            this.btnReadRegistration.Text = "Read from existing account";
            this.btnReadRegistration.Click += new System.EventHandler(this.btnReadRegistration_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.BackColor = System.Drawing.Color.Transparent;
            this.btnRegister.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnRegister.Location = new System.Drawing.Point(548, 8);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(90, 28);
            this.btnRegister.Text = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnStorno
            // 
            this.btnStorno.BackColor = System.Drawing.Color.Transparent;
            this.btnStorno.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnStorno.Location = new System.Drawing.Point(648, 8);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(90, 28);
            this.btnStorno.Text = "Cancel";
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // FormUserRegistration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 530);
            this.Controls.Add(this.gradientPanel);
            this.Controls.Add(this.gradientPanelDown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUserRegistration";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Registration";
            this.Load += new System.EventHandler(this.FormUserRegistration_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormUserRegistration_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).EndInit();
            this.gradientPanel.ResumeLayout(false);
            this.gradientPanel.PerformLayout();
            this.gradientPanelDown.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Alvilix.Controls.GradientPanel gradientPanel;
        private Alvilix.Controls.GradientPanel gradientPanelDown;
        private System.Windows.Forms.ToolTip toolTipBalloon;
        private System.Windows.Forms.OpenFileDialog openFileDialogLogo;
        private Alvilix.Controls.Vista.VistaTextBox txtZLORName;
        private Alvilix.Controls.Vista.VistaTextBox txtOwnName;
        private Alvilix.Controls.Vista.VistaTextBox txtIC;
        private Alvilix.Controls.Vista.VistaTextBox txtStreet;
        private Alvilix.Controls.Vista.VistaTextBox txtDescriptionNumber;
        private Alvilix.Controls.Vista.VistaTextBox txtOrientationNumber;
        private System.Windows.Forms.ComboBox cmbRegion;
        private System.Windows.Forms.ComboBox cmbCity;
        private System.Windows.Forms.ComboBox cmbTown;
        private Alvilix.Controls.Vista.VistaTextBox txtPSC;
        private Alvilix.Controls.Vista.VistaTextBox txtContactPerson;
        private Alvilix.Controls.Vista.VistaTextBox txtContactPersonFunc;
        private Alvilix.Controls.Vista.VistaTextBox txtPhones;
        private Alvilix.Controls.Vista.VistaTextBox txtFaxes;
        private Alvilix.Controls.Vista.VistaTextBox txtEmails;
        private Alvilix.Controls.Vista.VistaTextBox txtWWW;
        private System.Windows.Forms.CheckedListBox chlActivities;
        private Alvilix.Controls.Vista.VistaTextBox txtOtherInformations;
        private Alvilix.Controls.Vista.VistaTextBox txtPeriodicalContacts;
        private Alvilix.Controls.Vista.VistaTextBox txtUserName;
        private Alvilix.Controls.Vista.VistaTextBox txtPassword;
        private Alvilix.Controls.Vista.VistaTextBox txtVerifyPassword;
        private System.Windows.Forms.Label lblZLORName;
        private System.Windows.Forms.Label lblOwnName;
        private System.Windows.Forms.Label lblIC;
        private System.Windows.Forms.Label lblStreet;
        private System.Windows.Forms.Label lblDescriptionNumber;
        private System.Windows.Forms.Label lblOrientationNumber;
        private System.Windows.Forms.Label lblRegion;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.Label lblTown;
        private System.Windows.Forms.Label lblPSC;
        private System.Windows.Forms.Label lblContactPerson;
        private System.Windows.Forms.Label lblContactPersonFunc;
        private System.Windows.Forms.Label lblPhones;
        private System.Windows.Forms.Label lblFaxes;
        private System.Windows.Forms.Label lblEmails;
        private System.Windows.Forms.Label lblWWW;
        private System.Windows.Forms.Label lblActivities;
        private System.Windows.Forms.Label lblOtherInformations;
        private System.Windows.Forms.Label lblPeriodicalContacts;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblVerifyPassword;
        private System.Windows.Forms.Label lblLogo;
        private System.Windows.Forms.PictureBox pictureLogo;
        private Alvilix.Controls.Vista.VistaButton btnInsertLogo;
        private Alvilix.Controls.Vista.VistaButton btnDeleteLogo;
        private System.Windows.Forms.CheckBox chkServiceConditions;
        private System.Windows.Forms.LinkLabel linkServiceConditions;
        private Alvilix.Controls.Vista.VistaButton btnReadRegistration;
        private Alvilix.Controls.Vista.VistaButton btnRegister;
        private Alvilix.Controls.Vista.VistaButton btnStorno;
    }
}
