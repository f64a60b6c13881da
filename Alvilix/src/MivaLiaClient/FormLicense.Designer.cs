using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Alvilix.MivaLiaClient.Properties;
using Alvilix.Controls;
using Alvilix.MivaLiaClient.Resources;

namespace Alvilix.MivaLiaClient
{
    partial class FormLicense
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormLicense));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
            this.gradientPanelBackground = new Alvilix.Controls.GradientPanel(this.components);
            this.txtLicenseKey = new Alvilix.Controls.Vista.VistaTextBox();
            this.btnOK = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.grbLicenseProvider = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDemoInformations = new System.Windows.Forms.Label();
            this.btnGetDemoLicense = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.btnSendEmail = new Alvilix.Controls.Vista.VistaButton(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPhone = new Alvilix.Controls.Vista.VistaTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtContactPerson = new Alvilix.Controls.Vista.VistaTextBox();
            this.txtIC = new Alvilix.Controls.Vista.VistaTextBox();
            this.ddlLicenseType = new Alvilix.Controls.Vista.VistaComboBox(this.components);
            this.lblLicenseGUID = new System.Windows.Forms.Label();
            this.txtLicenseGUID = new Alvilix.Controls.Vista.VistaTextBox();
            this.txtLicensedTo = new Alvilix.Controls.Vista.VistaTextBox();
            this.txtEmail = new Alvilix.Controls.Vista.VistaTextBox();
            this.lblDemoConstraint = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.rbtEmail = new Alvilix.Controls.ImageRadioButton(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.rbtInternet = new Alvilix.Controls.ImageRadioButton(this.components);
            this.lblNotLicensed = new System.Windows.Forms.Label();
            this.txtRequestKey = new System.Windows.Forms.TextBox();
            this.lblLicenseKeyHeader = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.toolTipBalloon = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            this.gradientPanelBackground.SuspendLayout();
            this.grbLicenseProvider.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxHelp
            // 
            resources.ApplyResources(this.pictureBoxHelp, "pictureBoxHelp");
            this.pictureBoxHelp.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxHelp.Image = global::Alvilix.MivaLiaClient.Properties.Resources.help;
            this.pictureBoxHelp.Name = "pictureBoxHelp";
            this.pictureBoxHelp.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxHelp, resources.GetString("pictureBoxHelp.ToolTip"));
            this.pictureBoxHelp.Click += new System.EventHandler(this.pictureBoxHelp_Click);
            // 
            // gradientPanelBackground
            // 
            this.gradientPanelBackground.Controls.Add(this.txtLicenseKey);
            this.gradientPanelBackground.Controls.Add(this.btnOK);
            this.gradientPanelBackground.Controls.Add(this.grbLicenseProvider);
            this.gradientPanelBackground.Controls.Add(this.lblNotLicensed);
            this.gradientPanelBackground.Controls.Add(this.txtRequestKey);
            this.gradientPanelBackground.Controls.Add(this.lblLicenseKeyHeader);
            this.gradientPanelBackground.Controls.Add(this.label3);
            resources.ApplyResources(this.gradientPanelBackground, "gradientPanelBackground");
            this.gradientPanelBackground.GradientAngle = 90F;
            this.gradientPanelBackground.GradientEndColor = System.Drawing.Color.White;
            this.gradientPanelBackground.GradientStartColor = System.Drawing.Color.SteelBlue;
            this.gradientPanelBackground.Name = "gradientPanelBackground";
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.txtLicenseKey, "txtLicenseKey");
            this.txtLicenseKey.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLicenseKey.Lines = new string[0];
            this.txtLicenseKey.MaxLenght = 32767;
            this.txtLicenseKey.Multiline = false;
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.PasswordChar = '\0';
            this.txtLicenseKey.ReadOnly = false;
            this.txtLicenseKey.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLicenseKey.TextAreaBackground = System.Drawing.Color.White;
            this.txtLicenseKey.TextString = "";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColor = System.Drawing.Color.LightSteelBlue;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grbLicenseProvider
            // 
            this.grbLicenseProvider.BackColor = System.Drawing.Color.Transparent;
            this.grbLicenseProvider.Controls.Add(this.label1);
            this.grbLicenseProvider.Controls.Add(this.lblDemoInformations);
            this.grbLicenseProvider.Controls.Add(this.btnGetDemoLicense);
            this.grbLicenseProvider.Controls.Add(this.pictureBoxHelp);
            this.grbLicenseProvider.Controls.Add(this.btnSendEmail);
            this.grbLicenseProvider.Controls.Add(this.label10);
            this.grbLicenseProvider.Controls.Add(this.label9);
            this.grbLicenseProvider.Controls.Add(this.txtPhone);
            this.grbLicenseProvider.Controls.Add(this.label8);
            this.grbLicenseProvider.Controls.Add(this.label7);
            this.grbLicenseProvider.Controls.Add(this.txtContactPerson);
            this.grbLicenseProvider.Controls.Add(this.txtIC);
            this.grbLicenseProvider.Controls.Add(this.ddlLicenseType);
            this.grbLicenseProvider.Controls.Add(this.lblLicenseGUID);
            this.grbLicenseProvider.Controls.Add(this.txtLicenseGUID);
            this.grbLicenseProvider.Controls.Add(this.txtLicensedTo);
            this.grbLicenseProvider.Controls.Add(this.txtEmail);
            this.grbLicenseProvider.Controls.Add(this.lblDemoConstraint);
            this.grbLicenseProvider.Controls.Add(this.label6);
            this.grbLicenseProvider.Controls.Add(this.label5);
            this.grbLicenseProvider.Controls.Add(this.label4);
            this.grbLicenseProvider.Controls.Add(this.lblEmail);
            this.grbLicenseProvider.Controls.Add(this.rbtEmail);
            this.grbLicenseProvider.Controls.Add(this.label2);
            this.grbLicenseProvider.Controls.Add(this.rbtInternet);
            resources.ApplyResources(this.grbLicenseProvider, "grbLicenseProvider");
            this.grbLicenseProvider.ForeColor = System.Drawing.Color.White;
            this.grbLicenseProvider.Name = "grbLicenseProvider";
            this.grbLicenseProvider.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.SteelBlue;
            this.label1.Name = "label1";
            // 
            // lblDemoInformations
            // 
            resources.ApplyResources(this.lblDemoInformations, "lblDemoInformations");
            this.lblDemoInformations.BackColor = System.Drawing.Color.Transparent;
            this.lblDemoInformations.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblDemoInformations.Name = "lblDemoInformations";
            // 
            // btnGetDemoLicense
            // 
            this.btnGetDemoLicense.BackColor = System.Drawing.Color.Transparent;
            this.btnGetDemoLicense.ButtonColor = System.Drawing.Color.LightSteelBlue;
            resources.ApplyResources(this.btnGetDemoLicense, "btnGetDemoLicense");
            this.btnGetDemoLicense.Name = "btnGetDemoLicense";
            this.btnGetDemoLicense.Click += new System.EventHandler(this.btnGetDemoLicense_Click);
            // 
            // btnSendEmail
            // 
            this.btnSendEmail.BackColor = System.Drawing.Color.Transparent;
            this.btnSendEmail.ButtonColor = System.Drawing.Color.LightSteelBlue;
            resources.ApplyResources(this.btnSendEmail, "btnSendEmail");
            this.btnSendEmail.Name = "btnSendEmail";
            this.btnSendEmail.Click += new System.EventHandler(this.btnSendEmail_Click);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Name = "label9";
            // 
            // txtPhone
            // 
            this.txtPhone.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.txtPhone, "txtPhone");
            this.txtPhone.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPhone.Lines = new string[0];
            this.txtPhone.MaxLenght = 11;
            this.txtPhone.Multiline = false;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.PasswordChar = '\0';
            this.txtPhone.ReadOnly = false;
            this.txtPhone.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPhone.TextAreaBackground = System.Drawing.Color.White;
            this.txtPhone.TextString = "";
            this.txtPhone.TextChanged += new System.EventHandler(this.txtPhone_TextChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Name = "label7";
            // 
            // txtContactPerson
            // 
            this.txtContactPerson.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.txtContactPerson, "txtContactPerson");
            this.txtContactPerson.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtContactPerson.Lines = new string[0];
            this.txtContactPerson.MaxLenght = 100;
            this.txtContactPerson.Multiline = false;
            this.txtContactPerson.Name = "txtContactPerson";
            this.txtContactPerson.PasswordChar = '\0';
            this.txtContactPerson.ReadOnly = false;
            this.txtContactPerson.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtContactPerson.TextAreaBackground = System.Drawing.Color.White;
            this.txtContactPerson.TextString = "";
            this.txtContactPerson.TextChanged += new System.EventHandler(this.txtContactPerson_TextChanged);
            // 
            // txtIC
            // 
            this.txtIC.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.txtIC, "txtIC");
            this.txtIC.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtIC.Lines = new string[0];
            this.txtIC.MaxLenght = 32767;
            this.txtIC.Multiline = false;
            this.txtIC.Name = "txtIC";
            this.txtIC.PasswordChar = '\0';
            this.txtIC.ReadOnly = false;
            this.txtIC.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtIC.TextAreaBackground = System.Drawing.Color.White;
            this.txtIC.TextString = "";
            this.txtIC.TextChanged += new System.EventHandler(this.txtIC_TextChanged);
            // 
            // ddlLicenseType
            // 
            this.ddlLicenseType.BackColor = System.Drawing.Color.White;
            this.ddlLicenseType.ComboBoxColor = System.Drawing.Color.LightSkyBlue;
            this.ddlLicenseType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ddlLicenseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlLicenseType.FocusColor = System.Drawing.Color.LightSteelBlue;
            resources.ApplyResources(this.ddlLicenseType, "ddlLicenseType");
            this.ddlLicenseType.FormattingEnabled = true;
            this.ddlLicenseType.ImageList = null;
            this.ddlLicenseType.Name = "ddlLicenseType";
            this.ddlLicenseType.SelectedIndexChanged += new System.EventHandler(this.ddlLicenseType_SelectedIndexChanged);
            // 
            // lblLicenseGUID
            // 
            resources.ApplyResources(this.lblLicenseGUID, "lblLicenseGUID");
            this.lblLicenseGUID.BackColor = System.Drawing.Color.Transparent;
            this.lblLicenseGUID.ForeColor = System.Drawing.Color.Red;
            this.lblLicenseGUID.Name = "lblLicenseGUID";
            // 
            // txtLicenseGUID
            // 
            this.txtLicenseGUID.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.txtLicenseGUID, "txtLicenseGUID");
            this.txtLicenseGUID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLicenseGUID.Lines = new string[0];
            this.txtLicenseGUID.MaxLenght = 32767;
            this.txtLicenseGUID.Multiline = false;
            this.txtLicenseGUID.Name = "txtLicenseGUID";
            this.txtLicenseGUID.PasswordChar = '\0';
            this.txtLicenseGUID.ReadOnly = false;
            this.txtLicenseGUID.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLicenseGUID.TextAreaBackground = System.Drawing.Color.White;
            this.txtLicenseGUID.TextString = "";
            this.txtLicenseGUID.TextChanged += new System.EventHandler(this.txtLicenseGUID_TextChanged);
            // 
            // txtLicensedTo
            // 
            this.txtLicensedTo.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.txtLicensedTo, "txtLicensedTo");
            this.txtLicensedTo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLicensedTo.Lines = new string[0];
            this.txtLicensedTo.MaxLenght = 32767;
            this.txtLicensedTo.Multiline = false;
            this.txtLicensedTo.Name = "txtLicensedTo";
            this.txtLicensedTo.PasswordChar = '\0';
            this.txtLicensedTo.ReadOnly = false;
            this.txtLicensedTo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLicensedTo.TextAreaBackground = System.Drawing.Color.White;
            this.txtLicensedTo.TextString = "";
            this.txtLicensedTo.TextChanged += new System.EventHandler(this.txtLicensedTo_TextChanged);
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtEmail.Lines = new string[] {
        "@"};
            this.txtEmail.MaxLenght = 100;
            this.txtEmail.Multiline = false;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.PasswordChar = '\0';
            this.txtEmail.ReadOnly = false;
            this.txtEmail.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmail.TextAreaBackground = System.Drawing.Color.White;
            this.txtEmail.TextString = "@";
            this.txtEmail.TextChanged += new System.EventHandler(this.txtEmail_TextChanged);
            // 
            // lblDemoConstraint
            // 
            resources.ApplyResources(this.lblDemoConstraint, "lblDemoConstraint");
            this.lblDemoConstraint.BackColor = System.Drawing.Color.Transparent;
            this.lblDemoConstraint.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblDemoConstraint.Name = "lblDemoConstraint";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            // 
            // lblEmail
            // 
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.BackColor = System.Drawing.Color.Transparent;
            this.lblEmail.ForeColor = System.Drawing.Color.White;
            this.lblEmail.Name = "lblEmail";
            // 
            // rbtEmail
            // 
            resources.ApplyResources(this.rbtEmail, "rbtEmail");
            this.rbtEmail.BackColor = System.Drawing.Color.Transparent;
            this.rbtEmail.ForeColor = System.Drawing.Color.SteelBlue;
            this.rbtEmail.Images = global::Alvilix.MivaLiaClient.Properties.Resources.mac_radiobutton;
            this.rbtEmail.Name = "rbtEmail";
            this.rbtEmail.UseVisualStyleBackColor = false;
            this.rbtEmail.CheckedChanged += new System.EventHandler(this.rbtEmail_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.SteelBlue;
            this.label2.Name = "label2";
            // 
            // rbtInternet
            // 
            resources.ApplyResources(this.rbtInternet, "rbtInternet");
            this.rbtInternet.BackColor = System.Drawing.Color.Transparent;
            this.rbtInternet.ForeColor = System.Drawing.Color.SteelBlue;
            this.rbtInternet.Images = global::Alvilix.MivaLiaClient.Properties.Resources.mac_radiobutton;
            this.rbtInternet.Name = "rbtInternet";
            this.rbtInternet.UseVisualStyleBackColor = false;
            this.rbtInternet.CheckedChanged += new System.EventHandler(this.rbtInternet_CheckedChanged);
            // 
            // lblNotLicensed
            // 
            this.lblNotLicensed.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblNotLicensed, "lblNotLicensed");
            this.lblNotLicensed.ForeColor = System.Drawing.Color.Maroon;
            this.lblNotLicensed.Name = "lblNotLicensed";
            // 
            // txtRequestKey
            // 
            this.txtRequestKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtRequestKey, "txtRequestKey");
            this.txtRequestKey.Name = "txtRequestKey";
            this.txtRequestKey.ReadOnly = true;
            // 
            // lblLicenseKeyHeader
            // 
            resources.ApplyResources(this.lblLicenseKeyHeader, "lblLicenseKeyHeader");
            this.lblLicenseKeyHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblLicenseKeyHeader.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblLicenseKeyHeader.Name = "lblLicenseKeyHeader";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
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
            // FormLicense
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gradientPanelBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLicense";
            this.Load += new System.EventHandler(this.FormLicense_Load);
            this.Shown += new System.EventHandler(this.FormLicense_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            this.gradientPanelBackground.ResumeLayout(false);
            this.gradientPanelBackground.PerformLayout();
            this.grbLicenseProvider.ResumeLayout(false);
            this.grbLicenseProvider.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Alvilix.Controls.GradientPanel gradientPanelBackground;
        private Alvilix.Controls.Vista.VistaButton btnOK;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblNotLicensed;
        private System.Windows.Forms.TextBox txtRequestKey;
        private System.Windows.Forms.GroupBox grbLicenseProvider;
        private Alvilix.Controls.ImageRadioButton rbtEmail;
        private System.Windows.Forms.Label label2;
        private Alvilix.Controls.ImageRadioButton rbtInternet;
        private Alvilix.Controls.Vista.VistaTextBox txtEmail;
        private Alvilix.Controls.Vista.VistaTextBox txtLicensedTo;
        private Alvilix.Controls.Vista.VistaTextBox txtLicenseGUID;
        private Alvilix.Controls.Vista.VistaComboBox ddlLicenseType;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblLicenseGUID;
        private System.Windows.Forms.PictureBox pictureBoxHelp;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lblDemoConstraint;
        private System.Windows.Forms.Label label9;
        private Controls.Vista.VistaTextBox txtPhone;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private Controls.Vista.VistaTextBox txtContactPerson;
        private Controls.Vista.VistaTextBox txtIC;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolTip toolTipBalloon;
        private Controls.Vista.VistaTextBox txtLicenseKey;
        private System.Windows.Forms.Label lblDemoInformations;
        private Controls.Vista.VistaButton btnGetDemoLicense;
        private Controls.Vista.VistaButton btnSendEmail;
        private System.Windows.Forms.Label lblLicenseKeyHeader;
        private System.Windows.Forms.Label label1;
    }
}
