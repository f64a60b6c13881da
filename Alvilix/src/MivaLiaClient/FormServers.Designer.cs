namespace Alvilix.MivaLiaClient
{
    partial class FormServers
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
            this.gradientPanelAccount = new Alvilix.Controls.GradientPanel(this.components);
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblUserNameValue = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblCompanyValue = new System.Windows.Forms.Label();
            this.lblIDOnServer = new System.Windows.Forms.Label();
            this.lblIDOnServerValue = new System.Windows.Forms.Label();
            this.lblRegistrationDate = new System.Windows.Forms.Label();
            this.lblRegistrationDateValue = new System.Windows.Forms.Label();
            this.btnChangePassword = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.lvwServers = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnUrl = new System.Windows.Forms.ColumnHeader();
            this.columnContactPerson = new System.Windows.Forms.ColumnHeader();
            this.columnPhone = new System.Windows.Forms.ColumnHeader();
            this.columnEmail = new System.Windows.Forms.ColumnHeader();
            this.columnRemark = new System.Windows.Forms.ColumnHeader();
            this.gradientPanelDown = new Alvilix.Controls.GradientPanel(this.components);
            this.btnServerInfo = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.btnRequestInfo = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.btnClose = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.gradientPanelAccount.SuspendLayout();
            this.gradientPanelDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // gradientPanelAccount
            // 
            this.gradientPanelAccount.Controls.Add(this.lblUserName);
            this.gradientPanelAccount.Controls.Add(this.lblUserNameValue);
            this.gradientPanelAccount.Controls.Add(this.lblCompany);
            this.gradientPanelAccount.Controls.Add(this.lblCompanyValue);
            this.gradientPanelAccount.Controls.Add(this.lblIDOnServer);
            this.gradientPanelAccount.Controls.Add(this.lblIDOnServerValue);
            this.gradientPanelAccount.Controls.Add(this.lblRegistrationDate);
            this.gradientPanelAccount.Controls.Add(this.lblRegistrationDateValue);
            this.gradientPanelAccount.Controls.Add(this.btnChangePassword);
            this.gradientPanelAccount.Dock = System.Windows.Forms.DockStyle.Top;
            this.gradientPanelAccount.GradientAngle = 0F;
            this.gradientPanelAccount.GradientEndColor = System.Drawing.Color.SteelBlue;
            this.gradientPanelAccount.GradientStartColor = System.Drawing.Color.White;
            this.gradientPanelAccount.Name = "gradientPanelAccount";
            this.gradientPanelAccount.Size = new System.Drawing.Size(700, 96);
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.BackColor = System.Drawing.Color.Transparent;
            this.lblUserName.Location = new System.Drawing.Point(12, 12);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "User name:";
            // 
            // lblUserNameValue
            // 
            this.lblUserNameValue.AutoSize = true;
            this.lblUserNameValue.BackColor = System.Drawing.Color.Transparent;
            this.lblUserNameValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblUserNameValue.Location = new System.Drawing.Point(130, 12);
            this.lblUserNameValue.Name = "lblUserNameValue";
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.BackColor = System.Drawing.Color.Transparent;
            this.lblCompany.Location = new System.Drawing.Point(12, 32);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Text = "Company:";
            // 
            // lblCompanyValue
            // 
            this.lblCompanyValue.AutoEllipsis = true;
            this.lblCompanyValue.BackColor = System.Drawing.Color.Transparent;
            this.lblCompanyValue.Location = new System.Drawing.Point(130, 32);
            this.lblCompanyValue.Name = "lblCompanyValue";
            this.lblCompanyValue.Size = new System.Drawing.Size(400, 16);
            // 
            // lblIDOnServer
            // 
            this.lblIDOnServer.AutoSize = true;
            this.lblIDOnServer.BackColor = System.Drawing.Color.Transparent;
            this.lblIDOnServer.Location = new System.Drawing.Point(12, 52);
            this.lblIDOnServer.Name = "lblIDOnServer";
            this.lblIDOnServer.Text = "Account number:";
            // 
            // lblIDOnServerValue
            // 
            this.lblIDOnServerValue.AutoSize = true;
            this.lblIDOnServerValue.BackColor = System.Drawing.Color.Transparent;
            this.lblIDOnServerValue.Location = new System.Drawing.Point(130, 52);
            this.lblIDOnServerValue.Name = "lblIDOnServerValue";
            // 
            // lblRegistrationDate
            // 
            this.lblRegistrationDate.AutoSize = true;
            this.lblRegistrationDate.BackColor = System.Drawing.Color.Transparent;
            this.lblRegistrationDate.Location = new System.Drawing.Point(12, 72);
            this.lblRegistrationDate.Name = "lblRegistrationDate";
            this.lblRegistrationDate.Text = "Registered:";
            // 
            // lblRegistrationDateValue
            // 
            this.lblRegistrationDateValue.AutoSize = true;
            this.lblRegistrationDateValue.BackColor = System.Drawing.Color.Transparent;
            this.lblRegistrationDateValue.Location = new System.Drawing.Point(130, 72);
            this.lblRegistrationDateValue.Name = "lblRegistrationDateValue";
            // 
            // btnChangePassword
            // 
            this.btnChangePassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangePassword.BackColor = System.Drawing.Color.Transparent;
            this.btnChangePassword.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnChangePassword.Location = new System.Drawing.Point(548, 12);
            this.btnChangePassword.Name = "btnChangePassword";
            this.btnChangePassword.Size = new System.Drawing.Size(140, 28);
            this.btnChangePassword.TabIndex = 0;
            this.btnChangePassword.Text = "Change password";
            this.btnChangePassword.Click += new System.EventHandler(this.btnChangePassword_Click);
            // 
            // lvwServers
            // 
            this.lvwServers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnUrl,
            this.columnContactPerson,
            this.columnPhone,
            this.columnEmail,
            this.columnRemark});
            this.lvwServers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwServers.FullRowSelect = true;
            this.lvwServers.HideSelection = false;
            this.lvwServers.MultiSelect = false;
            this.lvwServers.Name = "lvwServers";
            this.lvwServers.TabIndex = 1;
            this.lvwServers.UseCompatibleStateImageBehavior = false;
            this.lvwServers.View = System.Windows.Forms.View.Details;
            this.lvwServers.SelectedIndexChanged += new System.EventHandler(this.lvwServers_SelectedIndexChanged);
            this.lvwServers.DoubleClick += new System.EventHandler(this.lvwServers_DoubleClick);
            // 
            // columnName
            // 
            this.columnName.Text = "Server";
            this.columnName.Width = 130;
            // 
            // columnUrl
            // 
            this.columnUrl.Text = "Web";
            this.columnUrl.Width = 150;
            // 
            // columnContactPerson
            // 
            this.columnContactPerson.Text = "Contact person";
            this.columnContactPerson.Width = 110;
            // 
            // columnPhone
            // 
            this.columnPhone.Text = "Phone";
            this.columnPhone.Width = 90;
            // 
            // columnEmail
            // 
            this.columnEmail.Text = "E-mail";
            this.columnEmail.Width = 120;
            // 
            // columnRemark
            // 
            this.columnRemark.Text = "Remark";
            this.columnRemark.Width = 96;
            // 
            // gradientPanelDown
            // 
            this.gradientPanelDown.Controls.Add(this.btnServerInfo);
            this.gradientPanelDown.Controls.Add(this.btnRequestInfo);
            this.gradientPanelDown.Controls.Add(this.btnClose);
            this.gradientPanelDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gradientPanelDown.GradientAngle = 90F;
            this.gradientPanelDown.GradientEndColor = System.Drawing.Color.White;
            this.gradientPanelDown.GradientStartColor = System.Drawing.Color.SteelBlue;
            this.gradientPanelDown.Name = "gradientPanelDown";
            this.gradientPanelDown.Size = new System.Drawing.Size(700, 44);
            // 
            // btnServerInfo
            // 
            this.btnServerInfo.BackColor = System.Drawing.Color.Transparent;
            this.btnServerInfo.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnServerInfo.Enabled = false;
            this.btnServerInfo.Location = new System.Drawing.Point(12, 8);
            this.btnServerInfo.Name = "btnServerInfo";
            this.btnServerInfo.Size = new System.Drawing.Size(120, 28);
            this.btnServerInfo.TabIndex = 2;
            this.btnServerInfo.Text = "Server information";
            this.btnServerInfo.Click += new System.EventHandler(this.btnServerInfo_Click);
            // 
            // btnRequestInfo
            // 
            this.btnRequestInfo.BackColor = System.Drawing.Color.Transparent;
            this.btnRequestInfo.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnRequestInfo.Enabled = false;
            this.btnRequestInfo.Location = new System.Drawing.Point(140, 8);
            this.btnRequestInfo.Name = "btnRequestInfo";
            this.btnRequestInfo.Size = new System.Drawing.Size(160, 28);
            this.btnRequestInfo.TabIndex = 3;
            this.btnRequestInfo.Text = "Request information";
            this.btnRequestInfo.Click += new System.EventHandler(this.btnRequestInfo_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.ButtonColor = System.Drawing.Color.LightSteelBlue;
            this.btnClose.Location = new System.Drawing.Point(598, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormServers
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 380);
            this.Controls.Add(this.lvwServers);
            this.Controls.Add(this.gradientPanelAccount);
            this.Controls.Add(this.gradientPanelDown);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(560, 300);
            this.Name = "FormServers";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Servers";
            this.Shown += new System.EventHandler(this.FormServers_Shown);
            this.gradientPanelAccount.ResumeLayout(false);
            this.gradientPanelAccount.PerformLayout();
            this.gradientPanelDown.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Alvilix.Controls.GradientPanel gradientPanelAccount;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblUserNameValue;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblCompanyValue;
        private System.Windows.Forms.Label lblIDOnServer;
        private System.Windows.Forms.Label lblIDOnServerValue;
        private System.Windows.Forms.Label lblRegistrationDate;
        private System.Windows.Forms.Label lblRegistrationDateValue;
        private Alvilix.Controls.Vista.VistaButton btnChangePassword;
        private System.Windows.Forms.ListView lvwServers;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnUrl;
        private System.Windows.Forms.ColumnHeader columnContactPerson;
        private System.Windows.Forms.ColumnHeader columnPhone;
        private System.Windows.Forms.ColumnHeader columnEmail;
        private System.Windows.Forms.ColumnHeader columnRemark;
        private Alvilix.Controls.GradientPanel gradientPanelDown;
        private Alvilix.Controls.Vista.VistaButton btnServerInfo;
        private Alvilix.Controls.Vista.VistaButton btnRequestInfo;
        private Alvilix.Controls.Vista.VistaButton btnClose;
    }
}
